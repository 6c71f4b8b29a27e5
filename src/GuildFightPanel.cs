/*
 * Runs the guild fight screen: it maps slots of basePanel's view and label arrays to named parts,
 * shows kill announcements and fills a statistics table. Kill announcements share the single
 * fxLabel. showMultiKillFX queues a KillFxInfo in killFxInfos while the label is showing, and
 * OnUpdate hands the next queued entry to the label once it has been hidden again. showFirstBlood
 * writes to the label directly without queuing. Statistics are read from GuildModel's attakeRoles
 * each time the statistic view is opened.
 */
using UnityEngine;
using com.lorlatra.battlemodule;
using System.Collections.Generic;
using System.Linq;

public class GuildFightPanel : PanelUnit {
    /// <summary>
    /// Pending kill announcements, first in first out: entries are appended at the end and taken
    /// from index 0 in OnUpdate.
    /// </summary>
    public List<KillFxInfo> killFxInfos = new List<KillFxInfo>();

    /// <summary>
    /// The left side is view[1] and the right side is view[0], the reverse of their index order.
    /// </summary>
    public UnityEngine.GameObject leftView
    {
        get { return basePanel.view[1]; }
    }
    public UnityEngine.GameObject rightView
    {
        get { return basePanel.view[0]; }
    }

    public UnityEngine.GameObject jobAntiView
    {
        get { return basePanel.view[2]; }
    }

    public UnityEngine.GameObject statisticView
    {
        get { return basePanel.view[3]; }
    }

    public UILabel fxLabel
    {
        get { return basePanel.label[1]; }
    }

    public TimeWarch timeWarch
    {
        // The TimeWarch component sits on label[0] and is looked up again on every access.
        get { return basePanel.label[0].GetComponent<TimeWarch>(); }
    }
    public GuildFightLittleMap littleMap
    {
        get { return basePanel.view[4].GetComponent<GuildFightLittleMap>(); }
    }

	/// <summary>
	/// Every button gets the same handler; BtnClick tells them apart by GameObject name.
	/// </summary>
	public override void InitWidget(){
        foreach (var btnObj in basePanel.btns)
        {
            UIEventListener.Get(btnObj).onClick += BtnClick;
        }
	}
    public override void OnEnable()
    {
        initView();
    }
    #region Update
    public override void OnUpdate()
    {
        // At most one queued entry is shown per frame, and only once GuildResWarFightFX has hidden
        // the label after its delay. info is set before SetActive(true) because the effect reads
        // it in its OnEnable.
        if (killFxInfos.Count > 0 && !fxLabel.gameObject.activeSelf)
        {
            fxLabel.GetComponent<GuildResWarFightFX>().info = killFxInfos[0];
            fxLabel.gameObject.SetActive(true);
            killFxInfos.RemoveAt(0);
        }
    }
    #endregion
    public void initView()
    {
        leftView.GetComponent<GuildFightSideView>().initView();
        rightView.GetComponent<GuildFightSideView>().initView();
    }
    public void showAlreadyLoad(int curNum, int totleNum)
    {
       
    }
    public void startTime(int endTime)
    {
        // The countdown is the end time minus the current server time, e.g. an end time of 1000
        // with server time 940 gives 60; a past end time gives a negative value.
        int cd = endTime - GameTools.GetServerTimeToCliend();

        timeWarch.SetIntervalTime(cd);
    }
    public void showFirstBlood(GuildFightHeroModel soulModel)
    {
        attakeRoleInfo role = Singleton<GuildModel>.Instance.attakeRoles[soulModel.roleId];
        KillFxInfo fxInfo = new KillFxInfo();
        fxInfo.str = GameTools.GetErrCodeText(2173);
        fxInfo.roleName = role.roleName;
        // audioName is the role's current kill count as text; the effect loads the kill sound by
        // this name.
        fxInfo.audioName = role.curAttakeNum.ToString();
        fxInfo.soulId = soulModel.heroVo.id;

        fxLabel.GetComponent<GuildResWarFightFX>().info = fxInfo;
        fxLabel.gameObject.SetActive(true);
    }
    public void showMultiKillFX(GuildFightHeroModel soulModel)
    {
        attakeRoleInfo role = Singleton<GuildModel>.Instance.attakeRoles[soulModel.roleId];
        // The kill count is capped at 8 before it is cast to GuildKillAudioType, e.g. 11 becomes
        // 8; the default branch uses the same text as Legendary.
        int audioIndex = role.curAttakeNum > 8 ? 8 : role.curAttakeNum;
        string str = string.Empty;
        switch ((GuildKillAudioType)audioIndex)
        {
            case GuildKillAudioType.DoubleKill:
                str = GameTools.GetErrCodeText(2174);
                break;
            case GuildKillAudioType.TripleKill:
                str = GameTools.GetErrCodeText(2175);
                break;
            case GuildKillAudioType.QuadrupleKill:
                str = GameTools.GetErrCodeText(2176);
                break;
            case GuildKillAudioType.PentaKIll:
                str = GameTools.GetErrCodeText(2177);
                break;
            case GuildKillAudioType.Rampage:
                str = GameTools.GetErrCodeText(2178);
                break;
            case GuildKillAudioType.Unstoppable:
                str = GameTools.GetErrCodeText(2179);
                break;
            case GuildKillAudioType.Legendary:
                str = GameTools.GetErrCodeText(2180);
                break;
            default:
                str = GameTools.GetErrCodeText(2180);
                break;
        }
        KillFxInfo fxInfo = new KillFxInfo();
        fxInfo.str = str;
        fxInfo.roleName = role.roleName;
        // Unlike showFirstBlood, the sound name here uses the capped count.
        fxInfo.audioName = audioIndex.ToString();
        fxInfo.soulId = soulModel.heroVo.id;

        // If an announcement is already on screen, this one waits in the queue for OnUpdate.
        if (fxLabel.gameObject.activeSelf)
        {
            killFxInfos.Add(fxInfo);
        }
        else
        {
            fxLabel.GetComponent<GuildResWarFightFX>().info = fxInfo;
            fxLabel.gameObject.SetActive(true);
        }

    }

    public void updataStatisticView() {
        // All cells are hidden first so rows left over from an earlier, longer list do not stay
        // visible.
        foreach (var cell in basePanel.cell) {
            cell.SetActive(false);
        }

        List<attakeRoleInfo> list = Singleton<GuildModel>.Instance.attakeRoles.Values.ToList<attakeRoleInfo>();
        // One cell per role, in the dictionary's value order; basePanel.cell needs at least as
        // many entries as there are roles.
        for (int index = 0; index < list.Count; index++) {
            basePanel.cell[index].SetActive(true);
            basePanel.cell[index].transform.Find("roleName").GetComponent<UILabel>().text = list[index].roleName;
            basePanel.cell[index].transform.Find("killNum").GetComponent<UILabel>().text = list[index].totleKillNum.ToString();
            basePanel.cell[index].transform.Find("continuityKillNum").GetComponent<UILabel>().text = list[index].maxMultiKill.ToString();
            basePanel.cell[index].transform.Find("crystalNum").GetComponent<UILabel>().text = list[index].totleDestroy.ToString();
        }
    }


    public virtual void BtnClick(GameObject obj)
    {
        switch (obj.name)
        {
            case "jobAntiBtn":
                break;
            case "statisticBtn":
                // Toggles the view; the data is refreshed only when it is opened.
                if (statisticView.activeSelf)
                {
                    statisticView.SetActive(false);
                }
                else {
                    updataStatisticView();
                    statisticView.SetActive(true);
                }
                break;
        }
    }



}
