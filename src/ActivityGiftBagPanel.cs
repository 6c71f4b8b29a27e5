/*
 * Shows the payment gift-bag tabs, opens one child panel for the selected tab, and closes itself
 * when no tab is left visible. On enable it subscribes to red-dot updates and requests all payment
 * activity states. SetPaymentActivityPanelViewBtn is then expected to be called to decide which
 * tabs show. The field panel holds the one open child, so ChangeIndex, ClosePanel and the close
 * button each close it before opening another child or closing the host.
 */
using UnityEngine;
using System.Collections.Generic;
using Core;

public class ActivityGiftBagPanel : MonoBehaviour
{
    public SelectGroup group;
    private PanelUnit panel;
    public GameObject btnClose;

    public SelectBtn[] btns;

    public GameObject[] rubys;

    /// <summary>
    /// Filled from actPaymentStateList; only index 1 is read here.
    /// </summary>
    private List<bool> list = new List<bool>();  // 礼包是否开启

    void Awake()
    {
        UIEventListener.Get(btnClose).onClick = BtnClick;
        GameMain.Instance.evt.AddListener(NotiConst.CLOSEPANEL, ClosePanel);
    }

    void OnEnable()
    {
        // The subscription is removed in OnDisable, so a hidden panel gets no red-dot callbacks.
        // The direct UpdateRubys call refreshes the dot without waiting for the next event.
        GameMain.Instance.dataPool.updataReddot += UpdateRubys;
        GGameMsgProcess.GetInstance().SendGetAllPaymentActStatePack();
        UpdateRubys(null);
    }
    void OnDisable()
    {
        GameMain.Instance.dataPool.updataReddot -= UpdateRubys;
    }
    public void UpdateRubys(object obj)
    {
        if (rubys[0] != null)
        {
            // Only the first-recharge dot is driven here.
            rubys[0].SetActive(GameTools.GetRubyView(RubyType.FIRST_RECHARGE));
        }
    }
    /// <summary>
    /// 设置充值活动面板是否能见
    /// </summary>
    public void SetPaymentActivityPanelViewBtn()
    {
        if (group.selects != null)
        {
            for (int i = 0; i < group.selects.Length; i++)
            {
                group.selects[i].gameObject.SetActive(false);
            }
            // 数据处理---列表中的数据对应界面中butten可见a

            list = Singleton<DataPool>.Instance.mActiveManager.actPaymentStateList;
            // Tab 1 follows the server flag. Tab 0 follows the account data below: it is hidden
            // only when is_first_recharge and first_recharge_gift are both true.
            group.selects[1].gameObject.SetActive(list[1]);
            if (GameMain.Instance.dataPool.acountInfo.is_first_recharge) 
            {
                if (GameMain.Instance.dataPool.acountInfo.first_recharge_gift)
                {
                    group.selects[0].gameObject.SetActive(false);
                }
                else
                {
                    group.selects[0].gameObject.SetActive(true);
                }
            }
            else
            { 
                group.selects[0].gameObject.SetActive(true);
            }
            int index;
            // Selects the first visible tab. Group indices and ChangeIndex ids are one-based, so
            // slot 0 maps to id 1 and slot 1 to id 2.
            for (index = 0; index < group.selects.Length; index++)
            {
                if (group.selects[index].gameObject.activeSelf)
                {
                    group.SetIndex(index + 1);
                    group.callBack = new CallBackWithInt(ChangeIndex);
                    ChangeIndex(index + 1);
                    break;
                }

            }
            //全部关闭时.自动关闭本管理界面
            if (index == group.selects.Length)
            {
                // When the loop finds no visible tab, index ends equal to the length, and the
                // whole host closes.
                BtnClick(null);
            }


        }

        // Runs even when selects is null. Reposition lays out the grid at once, and repositionNow
        // asks NGUI to do it again on its next update.
        UIGrid grid = group.GetComponent<UIGrid>();
        if (grid != null)
        {
            grid.Reposition();
            grid.repositionNow = true;
            NGUITools.SetDirty(grid.gameObject);
        }
    }

    public void ClosePanel(object obj)     //PANEL_ID.Activity_Payment_Panel
    {
        if (panel != null)
        {
            // Clearing the field after closing keeps a later ChangeIndex from closing a stale id.
            GameTools.ClosePanelIDManage(panel.panelId);
            panel = null;
        }
        GameTools.ClosePanelIDManage(PANEL_ID.Activity_Payment_Panel);
    }

    //选中钻石礼包界面
    private void ChangeIndex(int id)
    {
        // The field keeps the closed child until it is overwritten. Ids other than 1 or 2 open
        // nothing.
        if (panel != null)
        {
            GameTools.ClosePanelIDManage(panel.panelId);
        }
        PANEL_ID pandId = PANEL_ID.Activity_Payment_Panel;
        switch (id)
        {
            case 1:
                pandId = PANEL_ID.Actpayment_First_Recharge_Gift;
                panel = GameTools.OpenPanelIDManage(pandId, null);
                break;
            case 2:
                pandId = PANEL_ID.Actpayment_Over_Recharge_Gift;
                panel = GameTools.OpenPanelIDManage(pandId, null);
                break;
        }
    }
    private void BtnClick(GameObject goObj)
    {
        if (panel != null)
        {
            GameTools.ClosePanelIDManage(panel.panelId);
            panel = null;
        }
        GameTools.ClosePanelIDManage(PANEL_ID.Activity_Payment_Panel);
    }
    void OnDestroy()
    {
        // Pairs with the AddListener in Awake, so the destroyed component is no longer called.
        GameMain.Instance.evt.RemoveListener(NotiConst.CLOSEPANEL, ClosePanel);
    }
}
