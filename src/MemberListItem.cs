/*
 * Each row of a guild member list shows one UnionMemberUnit, passed to InitModel as curargs.
 * InitView fills the name, level, zhanli, donate, online-state and job labels. The caozuo button
 * hands the member to the guild model and opens the member-operate panel, and Click opens the
 * member-info panel. The Send*JobMessage methods send a job-change request for this member, using
 * code 1, 2 or 0.
 */
using Core;
using UnityEngine;



public class MemberListItem : DragItemPanel
{
    public com.torlebex.xxjn.proto.UnionMemberUnit model;
    public UILabel nameLab;
    public UILabel levelLab;
    public UILabel zhanliLab;
    public UILabel jobLab;
    public UILabel donateLab;
    public UILabel onlineStateLab;
    public UIButton caozuoBtn;

    void Start()
    {
      
    }

    public override void InitModel(object curargs)
    {
        // curargs must be a UnionMemberUnit, or this cast throws InvalidCastException.
        model = (com.torlebex.xxjn.proto.UnionMemberUnit)curargs;
        UIEventListener.Get(caozuoBtn.gameObject).onClick += BtnClick;

        InitView();
    }

    protected void BtnClick(GameObject goObj)
    {
        switch (goObj.name)
        {
            case "caozuo":
                {
                    // The member is stored in the shared guild model before the panel opens, so
                    // the operate panel can read which member it acts on.
                    GameMain.Instance.dataPool.mGuildManager.mGuildModel.memberUnit = model;
                    GameTools.OpenPanelID(PANEL_ID.Guild_Member_Operate_panel);
                }
                break;
        }

    }

    public void Click(GameObject goObj)
    {
        // The info panel is found in the current scene's panel table. Its memberInfo is set only
        // when that entry is a GuildMemberInfoPanel, but the panel is opened either way.
        GuildMemberInfoPanel panel0 = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Guild_Member_Info_Panel] as GuildMemberInfoPanel;
        if ( panel0 != null )
        {
            panel0.memberInfo = model;
        }

        GameTools.OpenPanelID(PANEL_ID.Guild_Member_Info_Panel);
    }

    public void InitView()
    {
        nameLab.text = model.name + string.Empty;
        levelLab.text = model.level + string.Empty;
        zhanliLab.text = model.battle_power + string.Empty;
        donateLab.text = model.donate + "";

        // An offline_time of 0 shows text 4009, and any other value, for example 1, shows 3083.
        int tempErrorCode = model.offline_time == 0 ? 4009 : 3083;



        onlineStateLab.text = GameTools.GetErrCodeText(tempErrorCode);

        jobLab.text = GameMain.Instance.dataPool.getGuildJobName(model.job);
        // The button is switched on first so that a reused row does not keep the hidden state from
        // an earlier member.
        caozuoBtn.gameObject.SetActive(true);
        // 自己不能操作 自己
        if (model.id == Singleton<DataPool>.Instance.acountInfo.rolerId)
        {
            caozuoBtn.gameObject.SetActive(false);
        }

    }


    /// <summary>
    /// The argument is ignored. Only model.id and the job code 1 are sent.
    /// </summary>
    public void SendUpJobMessage(object obj)
    {
        GGameMsgProcess.GetInstance().sendChangeMemberJobMessage(model.id, 1);
    }


    public void SendDownJobMessage(object obj)
    {
        GGameMsgProcess.GetInstance().sendChangeMemberJobMessage(model.id, 2);
    }

    public void SendExitMessage(object obj)
    {
        GGameMsgProcess.GetInstance().sendChangeMemberJobMessage(model.id, 0);
    }
}
