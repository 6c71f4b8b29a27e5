/*
 * Shows the limited arena event. Start hides every rank and multiplier label, and InitView fills
 * and shows one label pair per response entry plus a countdown to the event end. The button opens
 * the arena only once the role reaches the configured level.
 */
using UnityEngine;
using Core;

public class LimitCompetitionPanel : MonoBehaviour {

    public GameObject btnGoToArena;
    [Header("从小到大排序")]
    public UILabel[] labRankNum;
    [Header("从小到大排序")]
    public UILabel[] labMultipleNum;
    public TimeWarch timeWarch;

    void Start()
    {
        for (int i = 0; i < labRankNum.Length; i++)
        {
            labRankNum[i].gameObject.SetActive(false);
        }
        for (int i = 0; i < labMultipleNum.Length; i++)
        {
            labMultipleNum[i].gameObject.SetActive(false);
        }
        UIEventListener.Get(btnGoToArena).onClick = BtnClickCallBack;
    }
    void BtnClickCallBack(GameObject go)
    {
        // Below the configured opening level, the player gets that const's description as a tip
        // instead of the arena.
        CfgConstVo configConstVo = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.JINGJICHANG_OPEN_LEVEL);

        if (Singleton<DataPool>.Instance.roleInfo.level < configConstVo.value)
        {

            Singleton<SceneMgr>.Instance.CreateTip(configConstVo.desc);
        }
        else
        {
            GameTools.OpenPanelIDManage(PANEL_ID.MainScene_ArenaPanel);
        }
    }

    public void InitView(com.torlebex.xxjn.proto.GetActArenaResponse res)
    {
        // Entry i fills the i-th rank label and the i-th multiplier label.
        for (int i = 0; i < res.unit.Count; i++)
        {
            labRankNum[i].text = GameTools.GetErrCodeText(3219, res.unit[i].start.ToString(), res.unit[i].end.ToString());
            // The rate is shown as a whole percent with truncation: 1.5 gives 150 and 0.125 gives
            // 12.
            labMultipleNum[i].text = GameTools.GetErrCodeText(3220, ((int)(res.unit[i].rate * 100)).ToString());

            labRankNum[i].gameObject.SetActive(true);
            labMultipleNum[i].gameObject.SetActive(true);
        }
        // Seconds left are res.end minus the current server time.
        timeWarch.SetIntervalTime(res.end - GameTools.GetServerTimeToCliend(), null, "", GameTools.GetErrCodeText(3221));
    }


}
