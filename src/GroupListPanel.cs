/*
 * Panel that shows one child panel at a time. Enabling opens default_panelId and broadcasts this
 * panel's id. Disabling closes the open child.
 */
using DG.Tweening;
using UnityEngine;

//*******分组子界面
//**************切换次面板

public class GroupListPanel : PanelUnit
{
    public PANEL_ID default_panelId;    //初始化开启的面板
    public PanelUnit curOpenPanelUnit = null;

    public override void InitWidget()
    {
       
    }
    public override void RealseWidget()
    {
        
    }
   

    public override void OnEnable()
    {
        ShowSub(default_panelId);
        //通知当前分组父面板有该打开
        Messenger.Broadcast<PANEL_ID>(NotiConst.gameView_panel_show_signal, this.panelId);
    }

    public  override void OnDisable()
    {
        GameTools.ClosePanelID(curOpenPanelUnit.panelId);
        curOpenPanelUnit = null;
    }

    /// <summary>
    /// 根据传入的panelId替换子面板
    /// </summary>
    /// <param name="newPanaleId"></param>
    public virtual void ShowSub(PANEL_ID newPanaleId)
    {
        // Asking for the child already open does nothing, so OnSubChanged fires only on a real
        // switch or the first open.
        if (curOpenPanelUnit != null && curOpenPanelUnit.panelId == newPanaleId)
            return;//之前已经打开了该面板则不跳转；

        if (curOpenPanelUnit != null)
        {
            GameTools.ClosePanelID(curOpenPanelUnit.panelId);
            curOpenPanelUnit = null;
        }

        // The previous child is closed first, so only one child is tracked at a time.
        curOpenPanelUnit = GameTools.OpenPanelID(newPanaleId, null);

        OnSubChanged();
    }

   

    public virtual void OnSubChanged()
    {}
}
