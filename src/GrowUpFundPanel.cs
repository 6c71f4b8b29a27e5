/*
 * Shows the growth-fund offer. Start hooks the buy button and asks the server for fund status.
 * InitView, given that status, toggles the bought and unbought widgets and spawns one grid entry
 * per config row. A nonzero cost_rmb in the status counts as bought: before that every row is
 * listed as NO_BUY, and after it rows are grouped by claim state using the per-entry role_buy
 * flags and the role's level. BtnClick starts a platform payment priced from the first config row,
 * or, on the no-pay debug platform, sends a recharge packet directly and asks for the status
 * again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Core;
using static UI;

public class GrowUpFundPanel : MonoBehaviour
{
    public UILabel btnLab;
    public UIButton buyBtn;
    public GameObject alreadyActive;
    public UIGrid grid;
    /// <summary>
    /// Read by showRewardTip; nothing in this class assigns it.
    /// </summary>
    public CfgActGrowUpFundVo currentVo;
    /// <summary>
    /// Holds the last status passed to InitView; the grouping loop reads role_buy from it.
    /// </summary>
    public com.torlebex.xxjn.proto.GetGrowUpFundStatusResponse unit;
    public UILabel labHKShowOnly;

    private void OnEnable()
    {

    }
	void Start () { 
        // Uses += so that handlers already attached to the button are kept rather than replaced.
        UIEventListener.Get(buyBtn.gameObject).onClick += BtnClick;
        GGameMsgProcess.GetInstance().SendGetGrowUpFundStatesPacket();
	}
    public void OnDisable()
    {

    }
    public void InitView(com.torlebex.xxjn.proto.GetGrowUpFundStatusResponse res)
    {

        // The label is visible only on the two listed platform types and hidden on every other
        // one.
        labHKShowOnly.gameObject.SetActive( GameMain.Instance.platform_type == PLATFORM_TYPE.PLATFORM_R2 || GameMain.Instance.platform_type == PLATFORM_TYPE.PLT_R2G_IOS);
        unit = res;
        List<CfgActGrowUpFundVo> growUpFundVoList = GameMain.Instance.staticDataPool.configActGrowUpFundPool.GetList();

        // Button text is message 2020 with its placeholder replaced by the price of the first
        // config row, so the config list must hold at least one row.
        btnLab.text = GameTools.GetReplaceStriing((GameTools.GetErrCodeText(2020)),growUpFundVoList[0].rmb.ToString());
        // Any nonzero cost_rmb counts as bought, and the buy button is swapped for the
        // alreadyActive marker.
        if (unit.cost_rmb != 0)
        {
            alreadyActive.SetActive(true);
            buyBtn.gameObject.SetActive(false);
        }
        else
        {
            alreadyActive.SetActive(false);
            buyBtn.gameObject.SetActive(true);
        }


        // Three buckets fix the display order. ItemList takes unbought rows or claimable rows,
        // itemList1 takes rows above the role's level, and itemList2 takes rows already claimed;
        // the last two are appended at the end.
        ArrayList ItemList = new ArrayList();
        ArrayList itemList1 = new ArrayList();
        ArrayList itemList2 = new ArrayList();
        foreach (CfgActGrowUpFundVo vo in growUpFundVoList)
        {
            // Before purchase, every config row is shown as NO_BUY in config order and role_buy is
            // ignored.
            if (res.cost_rmb == 0)
            {
                GrowUpFundInfo.GrowUpFundState growUpFundState = GrowUpFundInfo.GrowUpFundState.NO_BUY;

                GrowUpFundInfo info0 = new GrowUpFundInfo();
                info0.vo = vo;
                info0.state = growUpFundState;
                ItemList.Add(info0);
            }
            else
            {
                // Only the first role_buy entry with a matching entry_id is used, because of the
                // break; a config row with no matching entry gets no grid item at all.
                foreach (com.torlebex.xxjn.proto.RoleBuy buyState in unit.role_buy)
                {
                    if (vo.id == buyState.entry_id)
                    {
                        if (buyState.buy == true)
                        {
                            GrowUpFundInfo.GrowUpFundState growUpFundState = GrowUpFundInfo.GrowUpFundState.BUY_ALREADY_GET;
                            GrowUpFundInfo info1 = new GrowUpFundInfo();
                            info1.vo = vo;
                            info1.state = growUpFundState;
                            itemList2.Add(info1);
                        }
                        else
                        {
                            // The level gate is inclusive: with vo.level 30, a level-30 role can
                            // claim and a level-29 role cannot yet.
                            if (GameMain.Instance.dataPool.roleInfo.level >= vo.level)
                            {
                                GrowUpFundInfo.GrowUpFundState growUpFundState = GrowUpFundInfo.GrowUpFundState.BUY_CAN_GET_NO_GET;
                                GrowUpFundInfo info2 = new GrowUpFundInfo();
                                info2.vo = vo;
                                info2.state = growUpFundState;
                                ItemList.Add(info2);
                            }
                            else
                            {
                                GrowUpFundInfo.GrowUpFundState growUpFundState = GrowUpFundInfo.GrowUpFundState.BUY_CANNOT_GET;
                                GrowUpFundInfo info3 = new GrowUpFundInfo();
                                info3.vo = vo;
                                info3.state = growUpFundState;
                                itemList1.Add(info3);
                            }

                        }
                        break;
                    }
                }
            }


        }

        // Appending after the claimable rows gives the final order claimable, locked by level,
        // claimed, with each group keeping config order.
        foreach (object i in itemList1)
        { ItemList.Add(i);}
        foreach (object i in itemList2)
        { ItemList.Add(i); }

        string _path = DragItem.growUpFund;
        // The coroutine runs on GameMain's instance, so its lifetime follows that object rather
        // than this panel.
        GameMain.Instance.StartCoroutine(NGUITools.SpawnDragItems(grid, ItemList, _path));
    }

    /// <summary>
    /// Builds a diamond-only reward from currentVo and hands it to the scene manager's command
    /// panel.
    /// </summary>
    public void showRewardTip()
    {

        com.torlebex.xxjn.proto.CommonReward reward = new com.torlebex.xxjn.proto.CommonReward();
        reward.diamond = currentVo.diamond;
        Singleton<SceneMgr>.Instance.CreateCommandPanel(reward);

    }

    private void BtnClick(GameObject goObj)
    {

        // Dispatches on the clicked object's name, so only an object named exactly buyBtn starts a
        // purchase.
        switch (goObj.name)
        {
            case "buyBtn":
                {
                    // Real payment path: pay_info is filled field by field before the platform
                    // call, and the price and store ids always come from the first config row.
                    if (PlatformManager.platform_type != PLATFORM_TYPE.PLT_DEBUG_NOPAY)
                    {
                        PlatformManager.pay_info.type = PAY_TYPE.PAY_ACT_GROWJJ;
                        PlatformManager.pay_info.amount = GameMain.Instance.staticDataPool.configActGrowUpFundPool._datapool[0].rmb;
                        PlatformManager.pay_info.roleId = GameMain.Instance.dataPool.acountInfo.rolerId;
                        PlatformManager.pay_info.roleName = Singleton<DataPool>.Instance.roleInfo.nickname;
                        PlatformManager.pay_info.grade = Singleton<DataPool>.Instance.roleInfo.level;
                        PlatformManager.pay_info.rechargeId = 1;
                        PlatformManager.pay_info.productName = GameTools.GetErrCodeText(2192);
                        PlatformManager.pay_info.productDesc = GameTools.GetErrCodeText(2193);
                        PlatformManager.pay_info.googleId = GameMain.Instance.staticDataPool.configActGrowUpFundPool._datapool[0].googleId;
                        PlatformManager.pay_info.adjustTrackToken = GameMain.Instance.staticDataPool.configActGrowUpFundPool._datapool[0].adjustTrackToken;
                        PlatformManager.pay_info.ios_id = GameMain.Instance.staticDataPool.configActGrowUpFundPool._datapool[0].ios_id;
                        PlatformManager.pay_info.samsung_id = GameMain.Instance.staticDataPool.configActGrowUpFundPool._datapool[0].samsung_id;

                        // These two platform types go to the wallet pay panel, added under the
                        // current scene, instead of PlatformManager.pay().
                        if (PlatformManager.platform_type == PLATFORM_TYPE.PLATFORM_XINMATAI || GameMain.Instance.platform_type == PLATFORM_TYPE.PLT_RENLEVEL_IOS)
                        {
                            (PlatformManager.platform as XinMaTaiPlatform).payType = XinMaTaiPlatform.PayType.wallet;
                            Singleton<SceneMgr>.Instance.current.gameObject.AddChildInitialize("UI/VIPPanel/RENLEVELPay");
                        }
                        else
                        {
                            PlatformManager.pay();
                        }
                    }
                    else
                    {
                        // Debug no-pay path: a recharge packet with fixed id 1 and order id "1",
                        // tagged with the value of const config 39, is sent straight to the
                        // server.
                        BuyRechargePacket packet = new BuyRechargePacket();
                        packet.data.id = 1;
                        packet.data.orderId = "1";
                        CfgConstVo constVo = GameMain.Instance.staticDataPool.configConstPool.GetCfgConstVo(39);
                        packet.data.payment_act_id = constVo.value;
                        GameMain.Instance.Send(packet);

                        // Requests the fund status again right after the packet, without waiting
                        // for a reply to it.
                        GGameMsgProcess.GetInstance().SendGetGrowUpFundStatesPacket();
                    }

                }
                break;
            default:
                break;
        }
    }
}
