/*
 * Skill announcement popup. Enabling it fills the caster icon and labels from its fields and waits
 * for the sk animation to finish for the first time. After that, the BG_ panel slides in and the
 * popup disables itself after delayTime seconds.
 */
using UnityEngine;

public class SoulSkillTip : MonoBehaviour
{
    [HideInInspector]
    public string invokerName;
    public int invokerId;
    public string skillName;
    public bool isShipSkill;
    public float delayTime = 2;

    /// <summary>
    /// The fields must be set before the object is enabled, because they are read here.
    /// </summary>
    void OnEnable()
    {
        transform.Find("sk").GetComponent<UI2DSpriteAnimation>().firstFinishSignal += setTweenPositionAct;
        transform.Find("BG_").gameObject.SetActive(false);
        if (isShipSkill)
        {
            GameTools.ShowMotherShipPicIcon(transform.Find("BG_/jiniangICon").GetComponent<UI2DSprite>(), invokerId);
        }
        else
        {
            GameTools.ShowSoulQIcon(transform.Find("BG_/jiniangICon").GetComponent<UI2DSprite>(), invokerId);
        }
        transform.Find("BG_/NAme_label").GetComponent<UILabel>().text = invokerName;
        transform.Find("BG_/SKILL_name").GetComponent<UILabel>().text = skillName;

    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }

    public void setTweenPositionAct()
    {
        // Unsubscribing here keeps the next enable from adding a second handler.
        transform.Find("sk").GetComponent<UI2DSpriteAnimation>().firstFinishSignal -= setTweenPositionAct;
        transform.Find("BG_").gameObject.SetActive(true);
        transform.Find("BG_").GetComponent<TweenPosition>().ResetToBeginning();
        transform.Find("BG_").GetComponent<TweenPosition>().PlayForward();
        // Hide is called by name after delayTime seconds, which is 2 by default.
        Invoke("Hide", delayTime);
    }
}
