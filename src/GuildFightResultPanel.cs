/*
 * Shows the end-of-war results from the PushWarEnd message in data: one cell per soul, the MVP's
 * kills, crystals and donations, the player's own figures and the crystal and gold rewards. data
 * must be assigned before the panel is enabled, because OnEnable fills the view at once. Clicking
 * any button moves the current guild fight manager to its reallyEnd state.
 */
using UnityEngine;

public class GuildFightResultPanel : PanelUnit {

    public UIGrid soulGrid
    {
        get { return basePanel.grid[0]; }
    }
    public UILabel mvpName
    {
        get { return basePanel.label[0]; }
    }

    public UILabel mvpKillsNum
    {
        get { return basePanel.label[1]; }
    }

    public UILabel mvpDestroyNum
    {
        get { return basePanel.label[2]; }
    }

    public UILabel myKillsNum
    {
        get { return basePanel.label[3]; }
    }

    public UILabel myDestroyNum
    {
        get { return basePanel.label[4]; }
    }
    public UILabel getCrystalNum
    {
        get { return basePanel.label[5]; }
    }
    public UILabel getGoldNum
    {
        get { return basePanel.label[6]; }
    }

    public UILabel mvpDonateNum
    {
        get { return basePanel.label[7]; }
    }

    public UILabel myDonateNum
    {
        get { return basePanel.label[8]; }
    }

    /// <summary>
    /// Read by initView on every enable.
    /// </summary>
    public com.torlebex.xxjn.proto.PushWarEnd data;

    public override void InitWidget()
    {
        foreach (var btnObj in basePanel.btns)
        {
            UIEventListener.Get(btnObj).onClick += BtnClick;
        }
    }
    public override void OnEnable()
    {
        initView();
    }

    public void initView()
    {
        // Activates one cell per soul; basePanel.cell needs at least as many entries as
        // data.souls, and cells past the count are left as they were.
        for (int index = 0; index < data.souls.Count; index++)
        {
            basePanel.cell[index].SetActive(true);
            basePanel.cell[index].GetComponent<GuildResWarResultSoulItem>().InitView(data.souls[index]);
        }
        mvpName.text = data.best_role_name;
        mvpKillsNum.text = data.best_role_kill.ToString();
        mvpDestroyNum.text = data.best_role_crystal.ToString();
        myKillsNum.text = data.self_kill.ToString();
        myDestroyNum.text = data.self_crystal.ToString();
        getCrystalNum.text = data.reward_crystal.ToString();
        getGoldNum.text = data.reward_gold.ToString();
        mvpDonateNum.text = data.best_role_donate.ToString();
        myDonateNum.text = data.self_donate.ToString();
    }

    #region BtnClick
    /// <summary>
    /// Every button does the same thing, whichever one was clicked.
    /// </summary>
    public virtual void BtnClick(GameObject obj)
    {
        com.lorlatra.battlemodule.CurGuildFightManager.current.SwitchState(com.lorlatra.battlemodule.GuildFightCurLevelState.reallyEnd);
    }
    #endregion
}
