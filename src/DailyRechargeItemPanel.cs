/*
 * Draws one row of the daily recharge list, spawned by DailyRechargePanel. InitModel casts its
 * argument to dailyRechargeInfo, and InitView writes the tier cost with text code 2027, picks the
 * visible button from the claim state and shows the tier's reward in the row's own grid. Pressing
 * get passes the tier to the list panel and requests the reward. Pressing go-recharge broadcasts
 * message 2000000 with false.
 */
using Core;
using com.torlebex.xxjn.proto;
using UnityEngine;

public class DailyRechargeItemPanel : DragItemPanel
{

    public dailyRechargeInfo model;
    public UILabel nameLab;
    public UILabel numLab;

    public GameObject goCharge;
    public GameObject get;
    public GameObject alreadyGet;

    public UIGrid grid;

    void Start()
    {
        // The += adds to any handler already on these objects rather than replacing it.
        UIEventListener.Get(goCharge).onClick += BtnClick;
        UIEventListener.Get(get).onClick += BtnClick;
    }

    public override void InitModel(object curargs)
    {
        model = (dailyRechargeInfo)curargs;
        InitView();
    }



    public void BtnClick(GameObject goObj)
    {
        switch (goObj.name)
        {

        
            
            case "goRechargeBtn":
                Messenger.Broadcast<bool>(2000000, false);
                break;
            case "getBtn":
                // Writing currentVo on the ChargeAct_Daily_Recharge panel first lets that panel's
                // showRewardTip show this tier's reward.
                Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeAct_Daily_Recharge].mRoot.GetComponent<DailyRechargePanel>().currentVo = model.unit;
                GGameMsgProcess.GetInstance().SendGetDailyRechargeRewardPacket(model.unit.id);
                break;
            case "":
                break;
        }
    }

    public void InitView()
    {
        nameLab.text = GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2027), model.unit.rmb_cost.ToString()) ;

        // The shortfall is the cost minus the amount already recharged, floored at 0. A cost of 30
        // with 12 recharged shows 18 through text code 2028.
        float neeedCharge = (model.unit.rmb_cost - model.alreadyCharge > 0) ? model.unit.rmb_cost - model.alreadyCharge : 0;

        // Each state leaves exactly one of the three buttons active. The number label is written
        // only for a tier still out of reach and is hidden in the other two states.
        switch (model.state)
        {
            //还未达到领取条件(显示还差多少元达到)
            case dailyRechargeInfo.DailyRechargeState.CANNOT_GET:
                numLab.text = GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2028), neeedCharge.ToString());
                goCharge.SetActive(true);
                get.SetActive(false);
                alreadyGet.SetActive(false);
                break;
            //达到可领取但是没有领取
            case dailyRechargeInfo.DailyRechargeState.CAN_GET_NO_GET:
                numLab.gameObject.SetActive(false);
                goCharge.SetActive(false);
                get.SetActive(true);
                alreadyGet.SetActive(false);
                break;
            //已经领取
            case dailyRechargeInfo.DailyRechargeState.ALREADY_GET:
                numLab.gameObject.SetActive(false);
                goCharge.SetActive(false);
                get.SetActive(false);
                alreadyGet.SetActive(true);
                break;
        }

        showRewardList();
    }

    /// <summary>
    /// Builds gold, diamond and up to four type 0 item drops, skipping ids of 0 and showing
    /// negative counts as 0, then draws them into the row grid.
    /// </summary>
    public void showRewardList()
    {

        CommonReward reward = new CommonReward();
        reward.gold = model.unit.gold;
        reward.diamond = model.unit.diamond;
        if (model.unit.item_1 != 0)
            reward.item.Add(new ItemDrop()
            {
                type = 0,
                itemId = model.unit.item_1,
                num = model.unit.item_num_1 >= 0 ? model.unit.item_num_1 : 0,
            });
        if (model.unit.item_2 != 0)
            reward.item.Add(new ItemDrop()
            {
                type = 0,
                itemId = model.unit.item_2,
                num = model.unit.item_num_2 >= 0 ? model.unit.item_num_2 : 0,
            });
        if (model.unit.item_3 != 0)
            reward.item.Add(new ItemDrop()
            {
                type = 0,
                itemId = model.unit.item_3,
                num = model.unit.item_num_3 >= 0 ? model.unit.item_num_3 : 0,
            });
        if (model.unit.item_4 != 0)
             reward.item.Add(new ItemDrop()
            {
                type = 0,
                itemId = model.unit.item_4,
                num = model.unit.item_num_4 >= 0 ? model.unit.item_num_4 : 0,
            });

        NGUITools.ShowCommonReward(grid, reward);
    }

}
