/*
 * Declares request packets for carnival, welfare, login, sharing, rating, recharge and exchange
 * activities. Most classes pair a public data field holding a freshly built request message with a
 * constructor that stamps pktType, either from an Opcodes constant or a literal number. The field
 * initializer runs before the constructor body, so data is never null on a new instance and the
 * type code is set before any caller fills the message. The last two classes carry no data field
 * and set no type code.
 */
using com.torlebex.xxjn.proto;

// 嘉年华远征奖励
public class Get_Carnival_Expedition_Reward_Packet : BasePacket
{
    public CarnivalExpeditionRewardRequest data = new CarnivalExpeditionRewardRequest();
    public Get_Carnival_Expedition_Reward_Packet()
    {
        // As in the packets below, the constructor only assigns the inherited pktType. Operate
        // stays 0 and pktData stays null until a caller sets it or GetData builds an empty list.
        pktType = Opcodes.REQUEST_GET_CARNIVAL_EXPEDITION_REWARD;                    
    }
}

// 嘉年华登神长阶胜利次数
public class Get_Carnival_Forces_War_Win_Packet : BasePacket
{
    public CarnivalForcesWarWinRequest data = new CarnivalForcesWarWinRequest();
    public Get_Carnival_Forces_War_Win_Packet()
    {
        // The win-count query and the reward claim below use separate request types and opcodes.
        pktType = Opcodes.REQUEST_GET_CARNIVAL_FORCES_WAR_WIN;                    
    }
}

// 嘉年华登神长阶奖励
public class Get_Carnival_Forces_War_Win_Reward_Packet : BasePacket
{
    public CarnivalForcesWarWinRewardRequest data = new CarnivalForcesWarWinRewardRequest();
    public Get_Carnival_Forces_War_Win_Reward_Packet()
    {
        pktType = Opcodes.REQUEST_GET_CARNIVAL_FORCES_WAR_WIN_REWARD;                    
    }
}

// 嘉年华排行奖励
public class Get_Carnival_Final_Packet : BasePacket
{
    public CarnivalFinalRequest data = new CarnivalFinalRequest();
    public Get_Carnival_Final_Packet()
    {
        pktType = Opcodes.REQUEST_GET_CARNIVAL_FINAL;                    
    }
}

// 嘉年华排行奖励
public class Get_Carnival_Final_Reward_Packet : BasePacket
{
    /// <summary>
    /// Shares the ranking-reward label with Get_Carnival_Final_Packet above but has its own request
    /// type and opcode, so the two are not interchangeable.
    /// </summary>
    public CarnivalFinalRewardRequest data = new CarnivalFinalRewardRequest();
    public Get_Carnival_Final_Reward_Packet()
    {
        pktType = Opcodes.REQUEST_GET_CARNIVAL_FINAL_REWARD;                    
    }
}

// 福利活动首冲已领取列表
public class Get_FuLi_Act_State_Packet : BasePacket
{
    public GetFuLiActStateRequest data = new GetFuLiActStateRequest();
    public Get_FuLi_Act_State_Packet()
    {
        pktType = Opcodes.REQUEST_GET_FULI_ACTIVITY_STATE;                    
    }
}

// 领取等级礼包
public class Get_Level_Reward_Packet : BasePacket
{
    public GetLevelRewardRequest data = new GetLevelRewardRequest();
    public Get_Level_Reward_Packet()
    {
        // Pairs with Level_Reward_Packet below: both carry the same label but differ in request
        // type and opcode, so the class must be chosen by opcode, not by label.
        pktType = Opcodes.REQUEST_GETLEVELREWARD;                    
    }
}

// 领取等级礼包
public class Level_Reward_Packet : BasePacket
{
    public LevelRewardRequest data = new LevelRewardRequest();
    public Level_Reward_Packet()
    {
        pktType = Opcodes.REQUEST_LEVELREWARD;                    
    }
}

// 领取七日大礼包奖励
public class Get_SevenLand_Reward_Packet : BasePacket
{
    public GetSevenLandRewardRequest data = new GetSevenLandRewardRequest();
    public Get_SevenLand_Reward_Packet()
    {
        // Same split as the level gift: this class and SevenLand_Reward_Packet below share a label
        // but not a request type or opcode.
        pktType = Opcodes.REQUEST_GETSEVENLANDREWARD;                    
    }
}

// 领取七日大礼包奖励
public class SevenLand_Reward_Packet : BasePacket
{
    public SevenLandRewardRequest data = new SevenLandRewardRequest();
    public SevenLand_Reward_Packet()
    {
        pktType = Opcodes.REQUEST_SEVENLANDREWARD;                    
    }
}

// 获取登陆有礼信息
public class Get_Login_Reward_Info_Packet : BasePacket
{
    public GetLoginRewardInfoRequest data = new GetLoginRewardInfoRequest();
    public Get_Login_Reward_Info_Packet()
    {
        pktType = Opcodes.REQUEST_GET_LOGIN_REWARD_INFO;                    
    }
}

// 领取登陆奖励
public class Receive_Login_Reward_Packet : BasePacket
{
    public ReceiveLoginRewardRequest data = new ReceiveLoginRewardRequest();
    public Receive_Login_Reward_Packet()
    {
        pktType = Opcodes.REQUEST_RECEIVE_LOGIN_REWARD;                    
    }
}

// 领取facebook分享奖励
public class Facebook_Gift_Packet : BasePacket
{
    public FacebookGiftRequest data = new FacebookGiftRequest();
    public Facebook_Gift_Packet()
    {
        pktType = Opcodes.REQUEST_FACEBOOK_GIFT;                    
    }
}

// 获取FaceBook分享状态
public class Get_Facebook_Gift_Packet : BasePacket
{
    public GetFacebookGiftRequest data = new GetFacebookGiftRequest();
    public Get_Facebook_Gift_Packet()
    {
        // This Get variant and Facebook_Gift_Packet above differ only in request type and opcode.
        pktType = Opcodes.REQUEST_GET_FACEBOOK_GIFT;                    
    }
}

// fb分享礼包
public class XMTFBSharePacket : BasePacket
{
    public XinmataiFbShareRequest data = new XinmataiFbShareRequest();
    public XMTFBSharePacket()
    {
        pktType = Opcodes.REQUEST_RENLEVEL_FB_SHARE;
    }
}


// 五星好评状态
public class Get_Comment_Packet : BasePacket
{
    public GetCommentRequest data = new GetCommentRequest();
    public Get_Comment_Packet()
    {
        pktType = Opcodes.REQUEST_GET_COMMENT;                    
    }
}

// 领取五星好评奖励
public class Get_Comment_Gift_Packet : BasePacket
{
    public GetCommentGiftRequest data = new GetCommentGiftRequest();
    public Get_Comment_Gift_Packet()
    {
        pktType = Opcodes.REQUEST_GET_COMMENT_GIFT;                    
    }
}

// 成长基金的充值状态
public class GetActSingleRechargePacket : BasePacket
{
    public GetActSingleRechargeRequest data = new GetActSingleRechargeRequest();
    public GetActSingleRechargePacket()
    {
        // Both this class and GetActSingleRechargeDiamondPacket below build a
        // GetActSingleRechargeRequest. Only the literal code, 365 here and 379 there, tells the
        // two apart.
        pktType = 365;
    }
}

public class GetActSingleRechargeDiamondPacket : BasePacket
{
    public GetActSingleRechargeRequest data = new GetActSingleRechargeRequest();
    public GetActSingleRechargeDiamondPacket()
    {
        pktType = 379;
    }
}

// 成长基金领取奖励
public class GetActSingleRechargeRewardPacket : BasePacket
{
    public GetActSingleRechargeRewardRequest data = new GetActSingleRechargeRewardRequest();
    public GetActSingleRechargeRewardPacket()
    {
        // Same split as above: one GetActSingleRechargeRewardRequest payload type, sent under 366
        // here or 380 in the Diamond variant.
        pktType = 366;
    }
}

public class GetActSingleRechargeRewardDiamondPacket : BasePacket
{
    public GetActSingleRechargeRewardRequest data = new GetActSingleRechargeRewardRequest();
    public GetActSingleRechargeRewardDiamondPacket()
    {
        pktType = 380;
    }
}



// 持续充值信息
public class GetActContinuousRechargePacket : BasePacket
{
    public GetActContinuousRechargeRequest data = new GetActContinuousRechargeRequest();
    public GetActContinuousRechargePacket()
    {
        pktType = 368;
    }
}


// 领取持续充值奖励
public class GetActContinuousRechargeRewardPacket : BasePacket
{
    public GetActContinuousRechargeRwdRequest data = new GetActContinuousRechargeRwdRequest();
    public GetActContinuousRechargeRewardPacket()
    {
        // The reward claim uses a request type distinct from the info query above, with the next
        // literal code.
        pktType = 369;
    }
}

// 内测活动竞技场
public class GetActArenaPacket : BasePacket
{
    public GetActArenaRequest data = new GetActArenaRequest();
    public GetActArenaPacket()
    {
        pktType = Opcodes.REQUEST_GET_ACT_ARENA;
    }
}

// 获取每日兑换信息
public class GetExclusiveExchangePacket : BasePacket
{
    public GetExclusiveExchangeRequest data = new GetExclusiveExchangeRequest();
    public GetExclusiveExchangePacket()
    {
        pktType = Opcodes.REQUEST_GET_EXCLUSIVE_EXCHANGE;
    }
}

// 兑换活动的物品
public class GetExclusiveExchangeItemPacket : BasePacket
{
    public ExclusiveExchangeItemRequest data = new ExclusiveExchangeItemRequest();
    public GetExclusiveExchangeItemPacket()
    {
        pktType = Opcodes.REQUEST_EXCLUSIVE_EXCHANGE_ITEM;
    }
}

// 获取充值排行榜
public class GetActRechargeRankPacket : BasePacket
{
    public GetActRechargeRankRequest data = new GetActRechargeRankRequest();
    public GetActRechargeRankPacket()
    {
        // This class and the two below use the literal codes 373 to 375 instead of Opcodes
        // constants, so changing the numbering means editing them here.
        pktType = 373;
    }
}

// 领取充值赠送高达
public class GetActRechargeGiveGaoDaPacket : BasePacket
{
    public GetActRechargeGiveGaoDaRequest data = new GetActRechargeGiveGaoDaRequest();
    public GetActRechargeGiveGaoDaPacket()
    {
        pktType = 374;
    }
}

//领取活动：全身累计充值
public class GetActRechargeCumulativeServerPacket : BasePacket
{
    public GetActRechargeCumulativeServerRequest data = new GetActRechargeCumulativeServerRequest();
    public GetActRechargeCumulativeServerPacket()
    {
        pktType = 375;
    }
}

public class GetQiRiGiftStatePacket : BasePacket
{
    /// <summary>
    /// No data field and no pktType assignment, so pktType keeps the int default 0 and GetData
    /// returns a fresh empty list.
    /// </summary>
    public GetQiRiGiftStatePacket()
    {        
    }
}

public class GetLevelRewardPacket : BasePacket
{
    /// <summary>
    /// A separate class from Get_Level_Reward_Packet above, with the same empty shape as
    /// GetQiRiGiftStatePacket and pktType 0.
    /// </summary>
    public GetLevelRewardPacket()
    {
    }
}
