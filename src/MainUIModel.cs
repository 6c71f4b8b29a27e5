/*
 * Holds main-screen activity state: whether the activity buttons show in thumbnail view, the
 * ActType codes, and one slot for each activity's data. The slots are typed as object and start
 * null, so readers must check for null and cast to the type they expect. The list of bool starts
 * empty rather than null.
 */
using System.Collections.Generic;
using com.torlebex.xxjn.proto;
public class MainUIModel
{
    public bool isActBtnZipView = false;//主界面是否为活动缩略视图

    //Old web view
    public enum ActType
    {
        /// <summary>
        /// Every member has an explicit value, so reordering members does not change any code; a
        /// new member needs a value not already in use.
        /// </summary>
        actNoneType = 0,
        actTimeExchangeType = 1,  //时限兑换
        actTimeBuyType = 2, //每日折扣
        actDailyTotalRechargeGiftType = 4, //每日累计奖励礼包
        actDailyRechargeGiftType = 5,  //充值礼包
        actCostGiftType = 6,    //每日消费礼包，活动后台无法配置
        actAllActStateYunYingType = 7,  //活动是否开启，运营后台
        actAllRechargeActStateType = 8, //充值74活动是否开启
        actPaymentActStateType = 9, //消费74活动是否开启 
        actBuildGoldType = 10,          //建造开启_铜钱 
        actBuildDiamondSoulType = 11,       //建造开启_钻石 
        actBuildDiamondEquipType = 12,    //建造开启_钻石 
        actBuildRateSoulType = 13,          //建造开关_SSR 
        actArena = 14,//竞技场开关
        actExclusiveExchange = 15,//专属兑换开启
        actSingleRecharge =  16,     //单笔充值开启
        actContinuousRecharge = 17,   //连续签到开启

        actSingleRechargeDiamond = 18,   //单日充值钻石形势
        actRechargeGiftTypeDiamond = 19,   //充值礼包钻石形势
        actDailyTotalRechargeGiftTypeDiamond = 20, //每日累计奖励礼包  钻石形势
    }

    /// <summary>
    /// Every ...Old slot below starts null and is filled from outside this class.
    /// </summary>
    public object actTimeExchangeOld = null;

    public object actTimeBuyOld = null;

    public object actDailyTotalRechargeGiftOld = null;

    public object actDailyRechargeGiftOld = null;

    public object actCostGiftOld = null;
    public object actBuildGoldOld = null;
    public object actBuildDiamondSoulOld = null;
    public object actBuildDiamondEquipOld = null;
    public object actBuildRateSoulOld = null;
    public object actArenaOld = null;
    //专属兑换活动
    public object actExclusiveExchangeOld = null;
    
    //--------------------------add 2015/12/25------------
    public object actSingleRechargeOld = null;
    public object actContinuousRechargeOld = null;
    //-----------------end
    public List<bool> actAllActStateYunYingListOld = new List<bool>();
    //get Proto
    /// <summary>
    /// 活动全部开启   运营后台
    /// </summary>
    public object actAllActStateYunYingOld = null;

    public object actAllRechargeActStateOld = null;
    public object actPaymentActStateOld = null;


    public object actRechargeGiftDiamondOld = null;//add 15/12/25

    public object actDailyTotalRechargeGiftDiamondOld = null;//add 15/12/25

    public object actSingleRechargeDiamondOld = null; //add 15/12/25
}
