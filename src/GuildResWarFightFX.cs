/*
 * Plays one kill announcement each time its object is enabled: it fills the label text, role name
 * and role icon from info, plays the kill sound named by info.audioName, then hides itself after
 * delayTime seconds. info must be set before the object is activated. Hiding again lets
 * GuildFightPanel show its next queued announcement.
 */
using UnityEngine;

public class GuildResWarFightFX : MonoBehaviour
{
    [HideInInspector]
    public KillFxInfo info;

    public float delayTime = 2;

    [HideInInspector, Audio.EnumFlags]
    public Audio.AudioSourceRes.MyAudioType audioType = Audio.AudioSourceRes.MyAudioType.show;


    void OnEnable()
    {
        GetComponent<UILabel>().text = info.str;
        transform.Find("roleName").GetComponent<UILabel>().text = info.roleName;
        GameTools.ShowHeroSkillFlowLihui(transform.Find("roleName/roleIcon").GetComponent<UI2DSprite>(), info.soulId.ToString());
        AudioClip audio = Singleton<CurLevelResPool>.Instance.LoadMusicRes(NotiConst.musicType.kills, info.audioName);
        UnitySingleton<Audio.AudioManagerV2>.Instance.PlaySound(audio);
        // With the default delayTime of 2, Hide runs two seconds after the object is enabled.
        Invoke("Hide", delayTime);
    }

    public void OnDestroy()
    {
        if (audioType == Audio.AudioSourceRes.MyAudioType.show)
        {
        }
    }

    public void Hide()
    {
        this.gameObject.SetActive(false);
    }
}
