 
/// <summary>
/// Defines the client-to-server message classes, one per game request, each a BasePacket subclass
/// with no methods beyond its constructor. Each class pairs a request object from the
/// com.torlebex.xxjn.proto namespace, held in a public data field, with one PKT_C2S code that the
/// constructor writes into the inherited pktType. A caller creates the packet, fills in the fields
/// of data, and then hands the packet on. Several classes carry the same request type and differ
/// only in that code, so the code, not the payload type, tells the requests apart. No class keeps
/// any other state, and none depends on another class or on a call order.
/// </summary>
public class RefactorPacket : BasePacket
{
    /// <summary>
    /// The field initializer creates the request, so each new packet starts with its own empty
    /// RefactorRequest and no other instance shares it. Set its fields before the packet is handed
    /// on; data stays non-null unless someone assigns over this public field.
    /// </summary>
    public com.torlebex.xxjn.proto.RefactorRequest data = new com.torlebex.xxjn.proto.RefactorRequest();
    /// <summary>
    /// C# runs field initializers before the base constructor and runs this body after it. This
    /// assignment therefore replaces any pktType value that BasePacket's constructor may set. The
    /// enum member is cast to int because the packet stores the numeric code.
    /// </summary>
    public RefactorPacket() { pktType = (int)PKT_C2S.C2S_SOUL_REFACTOR;}
}
public class RefactorResetPacket : BasePacket
{
    /// <summary>
    /// Same pattern as RefactorPacket, but with its own request type, so the reset payload has its
    /// own fields rather than reusing RefactorRequest.
    /// </summary>
    public com.torlebex.xxjn.proto.RefactorResetRequest data = new com.torlebex.xxjn.proto.RefactorResetRequest();
    /// <summary>
    /// C2S_SOUL_REFACTOR_RESET is a separate code from C2S_SOUL_REFACTOR, so the two refactor
    /// requests are told apart by code even though their class names are alike.
    /// </summary>
    public RefactorResetPacket() { pktType = (int)PKT_C2S.C2S_SOUL_REFACTOR_RESET;}
}
public class UpSoulLvPacket : BasePacket
{
    public com.torlebex.xxjn.proto.UpSoulLvRequest data = new com.torlebex.xxjn.proto.UpSoulLvRequest();
    /// <summary>
    /// The enum member is spelled C2S_LvUP_SOUL in mixed case, while the ship-skill packet below
    /// uses C2S_LVUP_SHIP_SKILL. Any new reference must match each spelling exactly.
    /// </summary>
    public UpSoulLvPacket() { pktType = (int)PKT_C2S.C2S_LvUP_SOUL;}
}
public class RemouldSoulPacket : BasePacket
{
    public com.torlebex.xxjn.proto.RemouldSoulRequest data = new com.torlebex.xxjn.proto.RemouldSoulRequest();
    /// <summary>
    /// Like every class here, the constructor sets only the type code; all request content lives in
    /// data.
    /// </summary>
    public RemouldSoulPacket() { pktType = (int)PKT_C2S.C2S_REMOULD_SOUL;}
}
public class FashionSoulPacket : BasePacket
{
    public com.torlebex.xxjn.proto.FashionSoulRequest data = new com.torlebex.xxjn.proto.FashionSoulRequest();
    /// <summary>
    /// Only the PKT_C2S code and the request type tell this packet from its neighbours; the class
    /// adds no fields of its own.
    /// </summary>
    public FashionSoulPacket() { pktType = (int)PKT_C2S.C2S_FASHION_SOUL;}
}
public class CreateSoulPacket : BasePacket
{
    public com.torlebex.xxjn.proto.CreateSoulRequest data = new com.torlebex.xxjn.proto.CreateSoulRequest();
    /// <summary>
    /// Create a fresh CreateSoulPacket for each request, because data belongs to the instance and
    /// keeps whatever was last written to it.
    /// </summary>
    public CreateSoulPacket() { pktType = (int)PKT_C2S.C2S_CREATE_SOUL;}
}
public class SoulSkillUpPacket : BasePacket
{
    public com.torlebex.xxjn.proto.SoulSkillUpRequest data = new com.torlebex.xxjn.proto.SoulSkillUpRequest();
    /// <summary>
    /// Soul skill upgrades use C2S_SOUL_SKILL_UP, a separate code from the carnival soul-skill
    /// packets near the end of the file.
    /// </summary>
    public SoulSkillUpPacket() { pktType = (int)PKT_C2S.C2S_SOUL_SKILL_UP;}
}
public class UpShipSkillPacket : BasePacket
{
    public com.torlebex.xxjn.proto.UpShipSkillRequest data = new com.torlebex.xxjn.proto.UpShipSkillRequest();
    /// <summary>
    /// This is the ship-skill counterpart of UpSoulLvPacket, with its own request type and the
    /// upper-case C2S_LVUP_SHIP_SKILL code.
    /// </summary>
    public UpShipSkillPacket() { pktType = (int)PKT_C2S.C2S_LVUP_SHIP_SKILL;}
}
/// <summary>
/// The class name has no Packet suffix, unlike most classes here. Search by this exact name when
/// looking for where slot unlocking is sent.
/// </summary>
public class UnLockShipSkillSlot : BasePacket
{
    /// <summary>
    /// The request type calls the slot a "Field" (UnlockShipSkillFieldRequest), while the class and
    /// the enum member say "Slot". All three refer to the same message.
    /// </summary>
    public com.torlebex.xxjn.proto.UnlockShipSkillFieldRequest data = new com.torlebex.xxjn.proto.UnlockShipSkillFieldRequest();
    public UnLockShipSkillSlot() { pktType = (int)PKT_C2S.C2S_UNLOCK_SHIP_SKILL_SLOT;}
}
public class CreateShipPacket : BasePacket
{
    public com.torlebex.xxjn.proto.CreateShipRequest data = new com.torlebex.xxjn.proto.CreateShipRequest();
    /// <summary>
    /// C2S_CREATE_SHIP is distinct from C2S_CREATE_SOUL, so ship and soul creation stay separate
    /// messages even though their classes have the same shape.
    /// </summary>
    public CreateShipPacket() { pktType = (int)PKT_C2S.C2S_CREATE_SHIP;}
}
public class UseShipskillPacket : BasePacket
{
    public com.torlebex.xxjn.proto.UseShipskillRequest data = new com.torlebex.xxjn.proto.UseShipskillRequest();
    /// <summary>
    /// The class and the enum member both write "Shipskill" as one word, unlike the "ShipSkill"
    /// spelling in the packets above.
    /// </summary>
    public UseShipskillPacket() { pktType = (int)PKT_C2S.C2S_USE_SHIPSKILL;}
}
public class UpgradeShipPacket : BasePacket
{
    public com.torlebex.xxjn.proto.UpgradeShipRequest data = new com.torlebex.xxjn.proto.UpgradeShipRequest();
    public UpgradeShipPacket() { pktType = (int)PKT_C2S.C2S_UPGRADE_SHIP;}
}
public class RepairShipDurablePacket : BasePacket
{
    public com.torlebex.xxjn.proto.RepairShipDurableRequest data = new com.torlebex.xxjn.proto.RepairShipDurableRequest();
    /// <summary>
    /// The repair request travels under C2S_REPAIR_SHIP_DURABLE; the constructor sets nothing else.
    /// </summary>
    public RepairShipDurablePacket() { pktType = (int)PKT_C2S.C2S_REPAIR_SHIP_DURABLE;}
}
 	
/// <summary>
/// Equipping and making ship equipment use separate request types, each under its own code.
/// </summary>
public class DressShipEquipPacket : BasePacket
{
    public com.torlebex.xxjn.proto.DressShipEquipRequest data = new com.torlebex.xxjn.proto.DressShipEquipRequest();
    public DressShipEquipPacket() { pktType = (int)PKT_C2S.C2S_DRESS_SHIP_EQUIP;}
}
 
/// <summary>
/// This class has no access modifier, so C# makes it internal: code outside this assembly cannot
/// create it, unlike the public classes around it.
/// </summary>
class MakeShipEquipPacket : BasePacket
{
    public com.torlebex.xxjn.proto.MakeShipEquipRequest data = new com.torlebex.xxjn.proto.MakeShipEquipRequest();
    /// <summary>
    /// The constructor is public, but it can be reached only where the internal class is visible.
    /// </summary>
    public MakeShipEquipPacket() { pktType = (int)PKT_C2S.C2S_MAKE_SHIP_EQUIP;}
}
public class SignInPacket : BasePacket
{
   	public com.torlebex.xxjn.proto.SignInRequest data = new com.torlebex.xxjn.proto.SignInRequest();
   	/// <summary>
   	/// Sign-in takes a single SignInRequest; any sign-in details go in data, not in the packet
   	/// itself.
   	/// </summary>
   	public SignInPacket() { pktType = (int)PKT_C2S.C2S_SIGN_IN;}
}
 
public class GetBlackStorePacket : BasePacket
{
	public com.torlebex.xxjn.proto.GetBlackStoreRequest data = new com.torlebex.xxjn.proto.GetBlackStoreRequest();
	/// <summary>
	/// The black-store packets come as a get/buy pair, each with its own request type and its own
	/// code.
	/// </summary>
	public GetBlackStorePacket() { pktType = (int)PKT_C2S.C2S_GET_BLACK_STORE;}
}
public class BuyBlackStorePacket : BasePacket
{
	public com.torlebex.xxjn.proto.BuyBlackStoreRequest data = new com.torlebex.xxjn.proto.BuyBlackStoreRequest();
	/// <summary>
	/// C2S_BUY_BLACK_STORE is separate from C2S_GET_BLACK_STORE, so buying and fetching the store
	/// never share a code.
	/// </summary>
	public BuyBlackStorePacket() { pktType = (int)PKT_C2S.C2S_BUY_BLACK_STORE;}
}
 
public class BuyGrowFundPacket : BasePacket
{
	public com.torlebex.xxjn.proto.BuyGrowFundRequest data = new com.torlebex.xxjn.proto.BuyGrowFundRequest();
	/// <summary>
	/// The enum member is spelled C2S_BUY_GROWUP_GUND, and the receive packet below uses
	/// C2S_REC_GROWUP_GUND. Match these spellings exactly; they are different codes from
	/// C2S_GET_GROW_UP_FUND, used further down.
	/// </summary>
	public BuyGrowFundPacket() { pktType = (int)PKT_C2S.C2S_BUY_GROWUP_GUND;}
}
public class RecGrowFundPacket : BasePacket
{
	public com.torlebex.xxjn.proto.RecGrowFundRequest data = new com.torlebex.xxjn.proto.RecGrowFundRequest();
	/// <summary>
	/// Receiving from the fund uses RecGrowFundRequest; the later GetGrowUpFundPacket uses a
	/// different request type and a different code.
	/// </summary>
	public RecGrowFundPacket() { pktType = (int)PKT_C2S.C2S_REC_GROWUP_GUND;}
}
 
public class RecGrowLevelPacket : BasePacket
{
	public com.torlebex.xxjn.proto.RecGrowLevelRequest data = new com.torlebex.xxjn.proto.RecGrowLevelRequest();
	/// <summary>
	/// Level awards have their own code, C2S_REC_GROW_LEVEL_AWARDS, apart from the two fund codes
	/// above.
	/// </summary>
	public RecGrowLevelPacket() { pktType = (int)PKT_C2S.C2S_REC_GROW_LEVEL_AWARDS;}
}
 
public class RecMonthCardPacket : BasePacket
{
	public com.torlebex.xxjn.proto.RecMonthCardRequest data = new com.torlebex.xxjn.proto.RecMonthCardRequest();
	public RecMonthCardPacket() { pktType = (int)PKT_C2S.C2S_REC_MONTH_CARD;}
}
 
public class GetFreeEnergyPacket : BasePacket
{
	public com.torlebex.xxjn.proto.GetFreeEnergyRequest data = new com.torlebex.xxjn.proto.GetFreeEnergyRequest();
	/// <summary>
	/// Getting and receiving free energy are two messages with separate request types and codes,
	/// C2S_GET_FREE_ENERGY and C2S_REC_FREE_ENERGY.
	/// </summary>
	public GetFreeEnergyPacket() { pktType = (int)PKT_C2S.C2S_GET_FREE_ENERGY;}
}
public class RecFreeEnergyPacket : BasePacket
{
	public com.torlebex.xxjn.proto.RecFreeEnergyRequest data = new com.torlebex.xxjn.proto.RecFreeEnergyRequest();
	public RecFreeEnergyPacket() { pktType = (int)PKT_C2S.C2S_REC_FREE_ENERGY;}
}
 
/// <summary>
/// The class says "Store", but it carries BuyVipGiftRequest under C2S_BUY_VIP_GIFT. Go by the
/// request type and the code when tracing this message.
/// </summary>
public class BuyVipStorePacket : BasePacket
{
   	public com.torlebex.xxjn.proto.BuyVipGiftRequest data = new com.torlebex.xxjn.proto.BuyVipGiftRequest();
   	public BuyVipStorePacket() { pktType = (int)PKT_C2S.C2S_BUY_VIP_GIFT;}
}
 
public class GetTowerStorePacket : BasePacket
{
	public com.torlebex.xxjn.proto.GetTowerStoreRequest data = new com.torlebex.xxjn.proto.GetTowerStoreRequest();
   	/// <summary>
   	/// Each store family follows the same get-then-buy pairing, with one code for fetching the
   	/// store and another for buying from it.
   	/// </summary>
   	public GetTowerStorePacket() { pktType = (int)PKT_C2S.C2S_GET_TOWER_STORE;}
}
 
public class BuyTowerStorePacket : BasePacket
{
    public com.torlebex.xxjn.proto.BuyTowerStoreRequest data = new com.torlebex.xxjn.proto.BuyTowerStoreRequest();
    public BuyTowerStorePacket() { pktType = (int)PKT_C2S.C2S_BUY_TOWER_STORE;}
}
 
public class GetGundamMetalStorePacket : BasePacket
{
    /// <summary>
    /// The class name says GundamMetal, but the payload is GetMarsStoreRequest and the code is
    /// C2S_GET_MARS_STORE. The buy packet further down keeps the same mapping.
    /// </summary>
    public com.torlebex.xxjn.proto.GetMarsStoreRequest data = new com.torlebex.xxjn.proto.GetMarsStoreRequest();
    public GetGundamMetalStorePacket() { pktType = (int)PKT_C2S.C2S_GET_MARS_STORE;}
}
 
public class GetFistStorePacket : BasePacket
{
    public com.torlebex.xxjn.proto.GetFistStoreRequest data = new com.torlebex.xxjn.proto.GetFistStoreRequest();
    public GetFistStorePacket() { pktType = (int)PKT_C2S.C2S_GET_FIST_STORE;}
}
 
public class BuyFistStorePacket : BasePacket
{
    public com.torlebex.xxjn.proto.BuyFistStoreRequest data = new com.torlebex.xxjn.proto.BuyFistStoreRequest();
    /// <summary>
    /// The fist-store buy packet sends its own request type, BuyFistStoreRequest, under
    /// C2S_BUY_FIST_STORE.
    /// </summary>
    public BuyFistStorePacket() { pktType = (int)PKT_C2S.C2S_BUY_FIST_STORE;}
}
 
public class GetGuildStorePacket : BasePacket
{
    /// <summary>
    /// The class says Guild, while the request type and the code say Union. The buy packet below
    /// follows the same naming.
    /// </summary>
    public com.torlebex.xxjn.proto.GetUnionStoreRequest data = new com.torlebex.xxjn.proto.GetUnionStoreRequest();
    public GetGuildStorePacket() { pktType = (int)PKT_C2S.C2S_GET_UNION_STORE;}
}
 
public class BuyGuildStorePacket : BasePacket
{
    public com.torlebex.xxjn.proto.BuyUnionStoreRequest data = new com.torlebex.xxjn.proto.BuyUnionStoreRequest();
    public BuyGuildStorePacket() { pktType = (int)PKT_C2S.C2S_BUY_UNION_STORE;}
}
 
public class ResetUnionEmblemPacket : BasePacket
{
    public com.torlebex.xxjn.proto.ResetUnionEmblemRequest data = new com.torlebex.xxjn.proto.ResetUnionEmblemRequest();
    /// <summary>
    /// Emblem reset shares the Union naming of the guild-store packets, but it has its own request
    /// type and code.
    /// </summary>
    public ResetUnionEmblemPacket() { pktType = (int)PKT_C2S.C2S_RESET_UNION_EMBLEM;}
}
 
public class BuyGundamMetalStorePacket : BasePacket
{
    /// <summary>
    /// This packet pairs with GetGundamMetalStorePacket: both the request type and the code use the
    /// Mars name.
    /// </summary>
    public com.torlebex.xxjn.proto.BuyMarsStoreRequest data = new com.torlebex.xxjn.proto.BuyMarsStoreRequest();
    public BuyGundamMetalStorePacket() { pktType = (int)PKT_C2S.C2S_BUY_MARS_STORE;}
}
 
public class GetMailListPacket : BasePacket
{
   	public com.torlebex.xxjn.proto.GetMailListRequest data = new com.torlebex.xxjn.proto.GetMailListRequest();
   	/// <summary>
   	/// The mail packets cover listing, reading, taking rewards and removing mail. Each carries its
   	/// own request type under its own code.
   	/// </summary>
   	public GetMailListPacket() { pktType = (int)PKT_C2S.C2S_GET_MAILS;}
}
 
public class ReadMailPacket : BasePacket
{
   	public com.torlebex.xxjn.proto.ReadMailRequest data = new com.torlebex.xxjn.proto.ReadMailRequest();
   	public ReadMailPacket() { pktType = (int)PKT_C2S.C2S_READ_MAIL;}
}
 
public class RecMailRewardPacket : BasePacket
{
   	public com.torlebex.xxjn.proto.RecMailRewardRequest data = new com.torlebex.xxjn.proto.RecMailRewardRequest();
   	/// <summary>
   	/// C2S_REC_MAIL_REWARD is separate from C2S_READ_MAIL, so reading a mail and taking its reward
   	/// are sent as two messages.
   	/// </summary>
   	public RecMailRewardPacket() { pktType = (int)PKT_C2S.C2S_REC_MAIL_REWARD;}
}
public class RemoveNoRewardMailPacket : BasePacket
{
   	public com.torlebex.xxjn.proto.RemoveNoRewardMailRequest data = new com.torlebex.xxjn.proto.RemoveNoRewardMailRequest();
   	/// <summary>
   	/// This removal request has its own code, C2S_REMOVE_MAIL_NOREWARD, distinct from the reward
   	/// code above.
   	/// </summary>
   	public RemoveNoRewardMailPacket() { pktType = (int)PKT_C2S.C2S_REMOVE_MAIL_NOREWARD;}
}
 
public class GetTaskListPacket : BasePacket
{
   	public com.torlebex.xxjn.proto.GetTaskListRequest data = new com.torlebex.xxjn.proto.GetTaskListRequest();
   	public GetTaskListPacket() { pktType = (int)PKT_C2S.C2S_GET_TASKS;}
}
 
public class RecTaskPacket : BasePacket
{
   	public com.torlebex.xxjn.proto.RecTaskRequest data = new com.torlebex.xxjn.proto.RecTaskRequest();
   	/// <summary>
   	/// The enum member is spelled C2S_REC_TAKS_REWARD. Use that exact spelling wherever this code
   	/// is referenced.
   	/// </summary>
   	public RecTaskPacket() { pktType = (int)PKT_C2S.C2S_REC_TAKS_REWARD;}
}
 
public class GetTopnPacket : BasePacket
{
   	public com.torlebex.xxjn.proto.GetTopnRequest data = new com.torlebex.xxjn.proto.GetTopnRequest();
   	/// <summary>
   	/// A general top-N request, separate from the union rank packets that follow, which carry their
   	/// own request types.
   	/// </summary>
   	public GetTopnPacket() { pktType = (int)PKT_C2S.C2S_GET_TOPN;}
}
 
public class GetGuildLevelRankPacket : BasePacket
{
    public com.torlebex.xxjn.proto.UnionLevelRankRequest data = new com.torlebex.xxjn.proto.UnionLevelRankRequest();
    /// <summary>
    /// The guild level rank is sent as UnionLevelRankRequest under C2S_UNION_LEVEL_RANK.
    /// </summary>
    public GetGuildLevelRankPacket() { pktType = (int)PKT_C2S.C2S_UNION_LEVEL_RANK;}
}
 
public class GetGuildRankCrystalPacket : BasePacket
{
    public com.torlebex.xxjn.proto.UnionStealCrystalRankRequest data = new com.torlebex.xxjn.proto.UnionStealCrystalRankRequest();
    /// <summary>
    /// The crystal rank packet also uses Union naming in its request type and code, despite the
    /// Guild class name.
    /// </summary>
    public GetGuildRankCrystalPacket() { pktType = (int)PKT_C2S.C2S_UNION_STEAL_CRYSTAL_RANK;}
}
 
public class BuyRechargePacket : BasePacket
{
   	public com.torlebex.xxjn.proto.BuyRechargeRequest data = new com.torlebex.xxjn.proto.BuyRechargeRequest();
   	/// <summary>
   	/// The enum member is spelled C2S_BUY_RECHAGE; match it exactly.
   	/// </summary>
   	public BuyRechargePacket() { pktType = (int)PKT_C2S.C2S_BUY_RECHAGE;}
}
 
public class GetVIPFirstPacket : BasePacket
{
   	public com.torlebex.xxjn.proto.GetVIPFirstRequest data = new com.torlebex.xxjn.proto.GetVIPFirstRequest();
   	/// <summary>
   	/// The class says GetVIPFirst, while the code is C2S_REC_VIP_FIRST_GIFT and the request type is
   	/// GetVIPFirstRequest.
   	/// </summary>
   	public GetVIPFirstPacket() { pktType = (int)PKT_C2S.C2S_REC_VIP_FIRST_GIFT;}
}
 
public class GetUCSignPacket : BasePacket
{
   	public com.torlebex.xxjn.proto.GetUcSignRequest data = new com.torlebex.xxjn.proto.GetUcSignRequest();
   	/// <summary>
   	/// The payment-related packets from here to the online gift each carry a request type specific
   	/// to one payment channel. Only the PKT_C2S code tells the server which channel's handler
   	/// applies.
   	/// </summary>
   	public GetUCSignPacket() { pktType = (int)PKT_C2S.C2S_GET_UC_SIGN;}
}
 
public class QQRechargeRequestPacket : BasePacket
{
    public com.torlebex.xxjn.proto.QQRechargeRequest data = new com.torlebex.xxjn.proto.QQRechargeRequest();
   	/// <summary>
   	/// The class name ends in RequestPacket, while the request type has the same stem without
   	/// Packet, so the class and its data have different names.
   	/// </summary>
   	public QQRechargeRequestPacket() { pktType = (int)PKT_C2S.C2S_QQ_PAY_SIGN;}
}
public class GetVivoSignPacket : BasePacket
{
   	public com.torlebex.xxjn.proto.GetVivoSignRequest data = new com.torlebex.xxjn.proto.GetVivoSignRequest();
   	public GetVivoSignPacket() { pktType = (int)PKT_C2S.C2S_GET_VIVO_SIGN;}
}
 
public class AmCreateOrderPacket : BasePacket
{
   	public com.torlebex.xxjn.proto.AmCreateOrderRequest data = new com.torlebex.xxjn.proto.AmCreateOrderRequest();
   	/// <summary>
   	/// The order-creation request goes out under C2S_AM_CREATE_ORDER; its payload is
   	/// AmCreateOrderRequest.
   	/// </summary>
   	public AmCreateOrderPacket() { pktType = (int)PKT_C2S.C2S_AM_CREATE_ORDER;}
}
 
public class MHRRechargeEntryPacket : BasePacket
{
   	public com.torlebex.xxjn.proto.MHRRechargeEntryRequest data = new com.torlebex.xxjn.proto.MHRRechargeEntryRequest();
   	/// <summary>
   	/// This channel's request travels under C2S_MHR_PAY_ENTRY.
   	/// </summary>
   	public MHRRechargeEntryPacket() { pktType = (int)PKT_C2S.C2S_MHR_PAY_ENTRY;}
}
 
public class RENLEVELRechargePacket : BasePacket
{
   	/// <summary>
   	/// The class name RENLEVELRechargePacket does not match its payload. The payload is a Google
   	/// Play pay-info request, sent under C2S_GOOGLE_INFO_VERIFY.
   	/// </summary>
   	public com.torlebex.xxjn.proto.XinmataiGooglePlayPayInfoRequest data = new com.torlebex.xxjn.proto.XinmataiGooglePlayPayInfoRequest();
   	public RENLEVELRechargePacket() { pktType = (int)PKT_C2S.C2S_GOOGLE_INFO_VERIFY;}
}
 
public class SamSungRechargePacket : BasePacket
{
   	public com.torlebex.xxjn.proto.SamsungVerifyRequest data = new com.torlebex.xxjn.proto.SamsungVerifyRequest();
   	/// <summary>
   	/// The verify request for this channel uses C2S_SAMSUNG_INFO_VERIFY, a code separate from the
   	/// Google one above.
   	/// </summary>
   	public SamSungRechargePacket() { pktType = (int)PKT_C2S.C2S_SAMSUNG_INFO_VERIFY;}
}
 
public class OnlineGiftPacket : BasePacket
{
   	public com.torlebex.xxjn.proto.RecOnlineGiftRequest data = new com.torlebex.xxjn.proto.RecOnlineGiftRequest();
   	/// <summary>
   	/// Online gift collection uses RecOnlineGiftRequest under C2S_REC_ONLINE_GIFT.
   	/// </summary>
   	public OnlineGiftPacket() { pktType = (int)PKT_C2S.C2S_REC_ONLINE_GIFT;}
}
 
public class GetAllActStatePacket : BasePacket
{
   	public com.torlebex.xxjn.proto.GetAllActStateRequest data = new com.torlebex.xxjn.proto.GetAllActStateRequest();
   	/// <summary>
   	/// The enum member is spelled C2S_GET_ALL_ACT_STATS, with STATS rather than STATES.
   	/// </summary>
   	public GetAllActStatePacket() { pktType = (int)PKT_C2S.C2S_GET_ALL_ACT_STATS;}
}
 
public class GetTimeExchangePacket : BasePacket
{
   	public com.torlebex.xxjn.proto.GetTimeExchangeRequest data = new com.torlebex.xxjn.proto.GetTimeExchangeRequest();
   	/// <summary>
   	/// The time-limited exchange and buy activities each come in pairs: one code to fetch the
   	/// activity and one to claim an item.
   	/// </summary>
   	public GetTimeExchangePacket() { pktType = (int)PKT_C2S.C2S_GET_TIME_EXCHANGE;}
}
 
public class GetTimeExchangeItemPacket : BasePacket
{
   	public com.torlebex.xxjn.proto.TimeExchangeItemRequest data = new com.torlebex.xxjn.proto.TimeExchangeItemRequest();
   	/// <summary>
   	/// The item request type, TimeExchangeItemRequest, has no Get prefix, while the class and the
   	/// code do.
   	/// </summary>
   	public GetTimeExchangeItemPacket() { pktType = (int)PKT_C2S.C2S_GET_TIME_EXCHANGE_ITEM;}
}
 
public class GetTimeBuyPacket : BasePacket
{
   	public com.torlebex.xxjn.proto.GetTimeBuyRequest data = new com.torlebex.xxjn.proto.GetTimeBuyRequest();
   	public GetTimeBuyPacket() { pktType = (int)PKT_C2S.C2S_GET_TIME_BUY;}
}
 
public class GetTimeBuyItemPacket : BasePacket
{
   	public com.torlebex.xxjn.proto.TimeBuyItemRequest data = new com.torlebex.xxjn.proto.TimeBuyItemRequest();
   	/// <summary>
   	/// This mirrors GetTimeExchangeItemPacket, sending TimeBuyItemRequest under
   	/// C2S_GET_TIME_BUY_ITEM.
   	/// </summary>
   	public GetTimeBuyItemPacket() { pktType = (int)PKT_C2S.C2S_GET_TIME_BUY_ITEM;}
}
 
public class GetExpenseGiftPacket : BasePacket
{
   	/// <summary>
   	/// The class says Expense, while the request type and the code say Cost.
   	/// </summary>
   	public com.torlebex.xxjn.proto.GetCostGiftRequest data = new com.torlebex.xxjn.proto.GetCostGiftRequest();
   	public GetExpenseGiftPacket() { pktType = (int)PKT_C2S.C2S_GET_COSTGIFT;}
}

public class GetExpenseGiftItemPacket : BasePacket
{
   	public com.torlebex.xxjn.proto.CostGiftItemRequest data = new com.torlebex.xxjn.proto.CostGiftItemRequest();
   	/// <summary>
   	/// This is the item claim for the cost gift, sent under C2S_GET_COSTGIFT_ITEM.
   	/// </summary>
   	public GetExpenseGiftItemPacket() { pktType = (int)PKT_C2S.C2S_GET_COSTGIFT_ITEM;}
}

public class GetActBuildPacket : BasePacket
{
   	public com.torlebex.xxjn.proto.GetActBuildRequest data = new com.torlebex.xxjn.proto.GetActBuildRequest();
   	/// <summary>
   	/// The activity build request is sent under C2S_GET_ACT_BUILD.
   	/// </summary>
   	public GetActBuildPacket() { pktType = (int)PKT_C2S.C2S_GET_ACT_BUILD;}
}

public class GetAllPaymentActStatePacket : BasePacket
{
    public com.torlebex.xxjn.proto.GetPaymentActStateRequest data = new com.torlebex.xxjn.proto.GetPaymentActStateRequest();
   	/// <summary>
   	/// Payment activity state has its own code, C2S_GET_ALL_PAY_ACT_STATS, separate from the
   	/// general activity state above.
   	/// </summary>
   	public GetAllPaymentActStatePacket() { pktType = (int)PKT_C2S.C2S_GET_ALL_PAY_ACT_STATS;}
}

public class GetDailyRechargeGiftPacket : BasePacket
{
    public com.torlebex.xxjn.proto.GetDailyRechargeGiftRequest data = new com.torlebex.xxjn.proto.GetDailyRechargeGiftRequest();
   	/// <summary>
   	/// The code ends in _STATS, although the request type is named GetDailyRechargeGiftRequest.
   	/// </summary>
   	public GetDailyRechargeGiftPacket() { pktType = (int)PKT_C2S.C2S_GET_DAILY_RECHARGE_GIFT_STATS;}
}

public class GetActPaymentFirstRechargeGiftPacket : BasePacket
{
   	public com.torlebex.xxjn.proto.FirstRechargeGiftRequest data = new com.torlebex.xxjn.proto.FirstRechargeGiftRequest();
   	/// <summary>
   	/// The first-recharge gift request is sent under C2S_GET_FIRST_RECHARGE_GIFT.
   	/// </summary>
   	public GetActPaymentFirstRechargeGiftPacket() { pktType = (int)PKT_C2S.C2S_GET_FIRST_RECHARGE_GIFT;}
}

public class GetActPaymentGetOverRechargeGiftPacket : BasePacket
{
    public com.torlebex.xxjn.proto.GetOverflowGiftStatusRequest data = new com.torlebex.xxjn.proto.GetOverflowGiftStatusRequest();
    /// <summary>
    /// The overflow-gift state request and the claim below use separate request types and separate
    /// codes, _STATE and plain.
    /// </summary>
    public GetActPaymentGetOverRechargeGiftPacket() { pktType = (int)PKT_C2S.C2S_GET_OVERFLOW_GIFT_STATE;}
}

public class GetActPaymentOverRechargeGiftPacket : BasePacket
{
    public com.torlebex.xxjn.proto.OverflowGiftRequest data = new com.torlebex.xxjn.proto.OverflowGiftRequest();
    /// <summary>
    /// The claim counterpart of the state packet above, carrying OverflowGiftRequest.
    /// </summary>
    public GetActPaymentOverRechargeGiftPacket() { pktType = (int)PKT_C2S.C2S_GET_OVERFLOW_GIFT;}
}

public class GetAllChargeActivityPacket : BasePacket
{
    public com.torlebex.xxjn.proto.GetRechargeActStateRequest data = new com.torlebex.xxjn.proto.GetRechargeActStateRequest();
    /// <summary>
    /// The class says ChargeActivity, while the code refers to payment award stats and the request
    /// to recharge activity state.
    /// </summary>
    public GetAllChargeActivityPacket() { pktType = (int)PKT_C2S.C2S_GET_ACT_PAYMENT_AWARD_STATS;}
}

public class GetWeekMonthCardState : BasePacket
{
    public com.torlebex.xxjn.proto.GetWeekMonthStatusRequest data = new com.torlebex.xxjn.proto.GetWeekMonthStatusRequest();
    /// <summary>
    /// The week/month card packets are a state-and-award pair. Both classes lack the Packet suffix.
    /// </summary>
    public GetWeekMonthCardState() { pktType = (int)PKT_C2S.C2S_GET_ACT_PAYMENT_WEEK_MONTH_STATS;}
}

public class GetWeekMonthCardReward : BasePacket
{
    public com.torlebex.xxjn.proto.WeekMonthRequest data = new com.torlebex.xxjn.proto.WeekMonthRequest();
    /// <summary>
    /// The award code differs from the state code only in its _AWARD ending.
    /// </summary>
    public GetWeekMonthCardReward() { pktType = (int)PKT_C2S.C2S_GET_ACT_PAYMENT_WEEK_MONTH_AWARD;}
}

public class GetVIPRechargeGiftStatesPacket : BasePacket
{
    public com.torlebex.xxjn.proto.GetVIPRechargeGiftStatusRequest data = new com.torlebex.xxjn.proto.GetVIPRechargeGiftStatusRequest();
    /// <summary>
    /// The VIP recharge gift state and claim packets carry different request types under their own
    /// codes.
    /// </summary>
    public GetVIPRechargeGiftStatesPacket() { pktType = (int)PKT_C2S.C2S_GET_VIP_RECHARGE_GIFT_STATS;}
}

public class GetVipRechargeGiftPacket : BasePacket
{
    public com.torlebex.xxjn.proto.VipRechargeGiftRequest data = new com.torlebex.xxjn.proto.VipRechargeGiftRequest();
    public GetVipRechargeGiftPacket() { pktType = (int)PKT_C2S.C2S_GET_VIP_RECHARGE_GIFT;}
}

public class GetGrowUpFundStatesPacket : BasePacket
{
    public com.torlebex.xxjn.proto.GetGrowUpFundStatusRequest data = new com.torlebex.xxjn.proto.GetGrowUpFundStatusRequest();
    /// <summary>
    /// The grow-up fund state uses C2S_GET_GROW_UP_FUND_STATS, apart from the GUND codes near the
    /// top of the file.
    /// </summary>
    public GetGrowUpFundStatesPacket() { pktType = (int)PKT_C2S.C2S_GET_GROW_UP_FUND_STATS;}
}

public class GetGrowUpFundPacket : BasePacket
{
    public com.torlebex.xxjn.proto.GrowUpFundRequest data = new com.torlebex.xxjn.proto.GrowUpFundRequest();
    /// <summary>
    /// Claiming from this fund uses GrowUpFundRequest, a different type from BuyGrowFundRequest and
    /// RecGrowFundRequest.
    /// </summary>
    public GetGrowUpFundPacket() { pktType = (int)PKT_C2S.C2S_GET_GROW_UP_FUND;}
}

public class GetLuckPackageStatusPacket : BasePacket
{
    public com.torlebex.xxjn.proto.GetLuckPackageStatusRequest data = new com.torlebex.xxjn.proto.GetLuckPackageStatusRequest();
    /// <summary>
    /// The luck package has a status packet plus two claim packets, one for diamonds and one for
    /// the package, each with its own code.
    /// </summary>
    public GetLuckPackageStatusPacket() { pktType = (int)PKT_C2S.C2S_GET_LUCK_PACKAGE_STATS;}
}

public class GetLuckDiamondPacket : BasePacket
{
    public com.torlebex.xxjn.proto.LuckDiamondRequest data = new com.torlebex.xxjn.proto.LuckDiamondRequest();
    public GetLuckDiamondPacket() { pktType = (int)PKT_C2S.C2S_GET_LUCK_DIAMOND;}
}

public class GetLuckPackagePacket : BasePacket
{
    public com.torlebex.xxjn.proto.LuckPackageRequest data = new com.torlebex.xxjn.proto.LuckPackageRequest();
    public GetLuckPackagePacket() { pktType = (int)PKT_C2S.C2S_GET_LUCK_PACKAGE;}
}

public class GetRechargeGiftPacket : BasePacket
{
    /// <summary>
    /// GetRechargeGiftPacket and GetRechargeGiftDiamondPacket both carry GetRechargeGiftRequest.
    /// Only the code, with or without _DIAMOND, tells the two variants apart.
    /// </summary>
    public com.torlebex.xxjn.proto.GetRechargeGiftRequest data = new com.torlebex.xxjn.proto.GetRechargeGiftRequest();
   	public GetRechargeGiftPacket() { pktType = (int)PKT_C2S.C2S_GET_RECHARGE_GIFT_STATS;}
}

public class GetRechargeGiftDiamondPacket : BasePacket
{
    public com.torlebex.xxjn.proto.GetRechargeGiftRequest data = new com.torlebex.xxjn.proto.GetRechargeGiftRequest();
    /// <summary>
    /// Any change to GetRechargeGiftRequest affects both this packet and the non-diamond one, since
    /// they share the type.
    /// </summary>
    public GetRechargeGiftDiamondPacket() { pktType = (int)PKT_C2S.C2S_GET_RECHARGE_GIFT_STATS_DIAMOND;}
}

public class GetRechargeGiftItemPacket : BasePacket
{
    public com.torlebex.xxjn.proto.RechargeGiftItemRequest data = new com.torlebex.xxjn.proto.RechargeGiftItemRequest();
    /// <summary>
    /// The item packets follow the same scheme: RechargeGiftItemRequest is shared, and the _DIAMOND
    /// code marks the diamond variant.
    /// </summary>
    public GetRechargeGiftItemPacket() { pktType = (int)PKT_C2S.C2S_GET_RECHARGE_GIFT;}
}

public class GetRechargeGiftItemDiamondPacket : BasePacket
{
    public com.torlebex.xxjn.proto.RechargeGiftItemRequest data = new com.torlebex.xxjn.proto.RechargeGiftItemRequest();
    /// <summary>
    /// Only the constructor's code differs from GetRechargeGiftItemPacket.
    /// </summary>
    public GetRechargeGiftItemDiamondPacket() { pktType = (int)PKT_C2S.C2S_GET_RECHARGE_GIFT_DIAMOND;}
}

public class GetDailyRechargeStatePacket : BasePacket
{
    /// <summary>
    /// Both daily total state packets carry GetDailyTotalRechargeGiftResponse as their payload, and
    /// only the code separates the diamond variant.
    /// </summary>
    public com.torlebex.xxjn.proto.GetDailyTotalRechargeGiftResponse data = new com.torlebex.xxjn.proto.GetDailyTotalRechargeGiftResponse();
   	public GetDailyRechargeStatePacket() { pktType = (int)PKT_C2S.C2S_GET_DAILY_TOTAL_RECHARGE_GIFT_STATS;}
}

public class GetDailyRechargeStateDiamondPacket : BasePacket
{
    public com.torlebex.xxjn.proto.GetDailyTotalRechargeGiftResponse data = new com.torlebex.xxjn.proto.GetDailyTotalRechargeGiftResponse();
   	/// <summary>
   	/// This code ends in _STATS_DIAMOND, while the plain state packet's code ends in _STATS.
   	/// </summary>
   	public GetDailyRechargeStateDiamondPacket() { pktType = (int)PKT_C2S.C2S_GET_DAILY_TOTAL_RECHARGE_GIFT_STATS_DIAMOND;}
}

public class GetDailyRechargeRewardPacket : BasePacket
{
    public com.torlebex.xxjn.proto.DailyRechargeGiftRequest data = new com.torlebex.xxjn.proto.DailyRechargeGiftRequest();
    /// <summary>
    /// The daily total reward packets share DailyRechargeGiftRequest. The _DIAMOND suffix on the
    /// code marks the second variant.
    /// </summary>
    public GetDailyRechargeRewardPacket() { pktType = (int)PKT_C2S.C2S_GET_DAILY_TOTAL_RECHARGE_GIFT;}
}

public class GetDailyRechargeRewardDiamondPacket : BasePacket
{
    public com.torlebex.xxjn.proto.DailyRechargeGiftRequest data = new com.torlebex.xxjn.proto.DailyRechargeGiftRequest();
   	public GetDailyRechargeRewardDiamondPacket() { pktType = (int)PKT_C2S.C2S_GET_DAILY_TOTAL_RECHARGE_GIFT_DIAMOND;}
}

public class Get_Carnival_Role_Level_Packet : BasePacket
{
    public com.torlebex.xxjn.proto.CarnivalRoleLevelRequest data = new com.torlebex.xxjn.proto.CarnivalRoleLevelRequest();
    /// <summary>
    /// Each carnival topic has a state packet with a code ending in _STATS and a reward packet with
    /// a code ending in _AWARD, and each packet of the pair has its own request type.
    /// </summary>
    public Get_Carnival_Role_Level_Packet() { pktType = (int)PKT_C2S.C2S_GET_ROLE_LEVEL_STATS;}
}

public class Get_Carnival_Role_Level_Reward_Packet : BasePacket
{
    public com.torlebex.xxjn.proto.CarnivalRoleLevelRewardRequest data = new com.torlebex.xxjn.proto.CarnivalRoleLevelRewardRequest();
    /// <summary>
    /// This is the reward side of the role-level pair, sent under C2S_GET_ROLE_LEVEL_AWARD.
    /// </summary>
    public Get_Carnival_Role_Level_Reward_Packet() { pktType = (int)PKT_C2S.C2S_GET_ROLE_LEVEL_AWARD;}
}

public class Get_Carnival_Ectype_Pass_Packet : BasePacket
{
    public com.torlebex.xxjn.proto.CarnivalEctypePassRequest data = new com.torlebex.xxjn.proto.CarnivalEctypePassRequest();
    /// <summary>
    /// Normal and hard ectype passes are separate pairs, with codes ECTYPE_PASS and
    /// HARD_ECTYPE_PASS.
    /// </summary>
    public Get_Carnival_Ectype_Pass_Packet() { pktType = (int)PKT_C2S.C2S_GET_ECTYPE_PASS_STATS;}
}

public class Get_Carnival_Ectype_Pass_Reward_Packet : BasePacket
{
    public com.torlebex.xxjn.proto.CarnivalEctypePassRewardRequest data = new com.torlebex.xxjn.proto.CarnivalEctypePassRewardRequest();
    public Get_Carnival_Ectype_Pass_Reward_Packet() { pktType = (int)PKT_C2S.C2S_GET_ECTYPE_PASS_AWARD;}
}

public class Get_Carnival_Hard_Ectype_Pass_Packet : BasePacket
{
    public com.torlebex.xxjn.proto.CarnivalHardEctypePassRequest data = new com.torlebex.xxjn.proto.CarnivalHardEctypePassRequest();
    /// <summary>
    /// This is the hard-mode state packet; its reward counterpart follows directly.
    /// </summary>
    public Get_Carnival_Hard_Ectype_Pass_Packet() { pktType = (int)PKT_C2S.C2S_GET_HARD_ECTYPE_PASS_STATS;}
}

public class Get_Carnival_Hard_Ectype_Pass_Reward_Packet : BasePacket
{
    public com.torlebex.xxjn.proto.CarnivalHardEctypePassRewardRequest data = new com.torlebex.xxjn.proto.CarnivalHardEctypePassRewardRequest();
    public Get_Carnival_Hard_Ectype_Pass_Reward_Packet() { pktType = (int)PKT_C2S.C2S_GET_HARD_ECTYPE_PASS_AWARD;}
}

public class Get_Carnival_Soul_Skill_Packet : BasePacket
{
    /// <summary>
    /// Although the class says Soul_Skill, the payload is CarnivalSoulSkillUnlockRequest, and the
    /// matching reward uses the UnlockReward type.
    /// </summary>
    public com.torlebex.xxjn.proto.CarnivalSoulSkillUnlockRequest data = new com.torlebex.xxjn.proto.CarnivalSoulSkillUnlockRequest();
    public Get_Carnival_Soul_Skill_Packet() { pktType = (int)PKT_C2S.C2S_GET_SOUL_SKILL_STATS;}
}

public class Get_Carnival_Soul_Skill_Reward_Packet : BasePacket
{
    public com.torlebex.xxjn.proto.CarnivalSoulSkillUnlockRewardRequest data = new com.torlebex.xxjn.proto.CarnivalSoulSkillUnlockRewardRequest();
    public Get_Carnival_Soul_Skill_Reward_Packet() { pktType = (int)PKT_C2S.C2S_GET_SOUL_SKILL_AWARD;}
}

public class Get_Carnival_Soul_Skill_UP_Packet : BasePacket
{
    public com.torlebex.xxjn.proto.CarnivalSoulSkillUpRequest data = new com.torlebex.xxjn.proto.CarnivalSoulSkillUpRequest();
    /// <summary>
    /// The skill-up pair is separate from the unlock pair above; its codes contain SOUL_SKILL_UP.
    /// </summary>
    public Get_Carnival_Soul_Skill_UP_Packet() { pktType = (int)PKT_C2S.C2S_GET_SOUL_SKILL_UP_STATS;}
}

public class Get_Carnival_Soul_Skill_UP_Reward_Packet : BasePacket
{
    /// <summary>
    /// The request type name repeats Request inside it (CarnivalSoulSkillUpRequestRewardRequest);
    /// use the name exactly as written.
    /// </summary>
    public com.torlebex.xxjn.proto.CarnivalSoulSkillUpRequestRewardRequest data = new com.torlebex.xxjn.proto.CarnivalSoulSkillUpRequestRewardRequest();
    public Get_Carnival_Soul_Skill_UP_Reward_Packet() { pktType = (int)PKT_C2S.C2S_GET_SOUL_SKILL_UP_AWARD;}
}

public class Get_Carnival_Soul_Quality_Packet : BasePacket
{
    public com.torlebex.xxjn.proto.CarnivalSoulQualityRequest data = new com.torlebex.xxjn.proto.CarnivalSoulQualityRequest();
    /// <summary>
    /// The soul quality state and reward packets use the SOUL_QUALITY codes.
    /// </summary>
    public Get_Carnival_Soul_Quality_Packet() { pktType = (int)PKT_C2S.C2S_GET_SOUL_QUALITY_STATS;}
}

public class Get_Carnival_Soul_Quality_Reward_Packet : BasePacket
{
    public com.torlebex.xxjn.proto.CarnivalSoulQualityRewardRequest data = new com.torlebex.xxjn.proto.CarnivalSoulQualityRewardRequest();
    public Get_Carnival_Soul_Quality_Reward_Packet() { pktType = (int)PKT_C2S.C2S_GET_SOUL_QUALITY_AWARD;}
}

public class Get_Carnival_Equip_Quality_Packet : BasePacket
{
    public com.torlebex.xxjn.proto.CarnivalEquipQualityRequest data = new com.torlebex.xxjn.proto.CarnivalEquipQualityRequest();
    /// <summary>
    /// Equipment quality has its own pair, apart from equipment strength below.
    /// </summary>
    public Get_Carnival_Equip_Quality_Packet() { pktType = (int)PKT_C2S.C2S_GET_EQUIP_QUALITY_STATS;}
}

public class Get_Carnival_Equip_Quality_Reward_Packet : BasePacket
{
    public com.torlebex.xxjn.proto.CarnivalEquipQualityRewardRequest data = new com.torlebex.xxjn.proto.CarnivalEquipQualityRewardRequest();
    public Get_Carnival_Equip_Quality_Reward_Packet() { pktType = (int)PKT_C2S.C2S_GET_EQUIP_QUALITY_AWARD;}
}

public class Get_Carnival_Equip_Strength_Packet : BasePacket
{
    public com.torlebex.xxjn.proto.CarnivalEquipStrengthRequest data = new com.torlebex.xxjn.proto.CarnivalEquipStrengthRequest();
    /// <summary>
    /// The class says Strength, while the codes say INTENSIFY.
    /// </summary>
    public Get_Carnival_Equip_Strength_Packet() { pktType = (int)PKT_C2S.C2S_GET_EQUIP_INTENSIFY_STATS;}
}

public class Get_Carnival_Equip_Strength_Reward_Packet : BasePacket
{
    public com.torlebex.xxjn.proto.CarnivalEquipStrengthRewardRequest data = new com.torlebex.xxjn.proto.CarnivalEquipStrengthRewardRequest();
    public Get_Carnival_Equip_Strength_Reward_Packet() { pktType = (int)PKT_C2S.C2S_GET_EQUIP_INTENSIFY_AWARD;}
}

public class Get_Carnival_Strength_Material_Packet : BasePacket
{
    public com.torlebex.xxjn.proto.CarnivalGetStrengthMaterialRequest data = new com.torlebex.xxjn.proto.CarnivalGetStrengthMaterialRequest();
    /// <summary>
    /// The material pair uses MATERIAL codes without the word Strength, which appears only in the
    /// class and request names.
    /// </summary>
    public Get_Carnival_Strength_Material_Packet() { pktType = (int)PKT_C2S.C2S_GET_MATERIAL_STATS;}
}

public class Get_Carnival_Strength_Material_Reward_Packet : BasePacket
{
    public com.torlebex.xxjn.proto.CarnivalGetStrengthMaterialRewardRequest data = new com.torlebex.xxjn.proto.CarnivalGetStrengthMaterialRewardRequest();
    public Get_Carnival_Strength_Material_Reward_Packet() { pktType = (int)PKT_C2S.C2S_GET_MATERIAL_AWARD;}
}

public class Get_Carnival_Arena_Atk_Num_Packet : BasePacket
{
    public com.torlebex.xxjn.proto.CarnivalArenaAtkNumRequest data = new com.torlebex.xxjn.proto.CarnivalArenaAtkNumRequest();
    /// <summary>
    /// The arena attack-count, win-count and top-rank topics each form their own state/award pair.
    /// </summary>
    public Get_Carnival_Arena_Atk_Num_Packet() { pktType = (int)PKT_C2S.C2S_GET_ARENA_ATK_STATS;}
}

public class Get_Carnival_Arena_Atk_Num_Reward_Packet : BasePacket
{
    public com.torlebex.xxjn.proto.CarnivalArenaAtkNumRewardRequest data = new com.torlebex.xxjn.proto.CarnivalArenaAtkNumRewardRequest();
    public Get_Carnival_Arena_Atk_Num_Reward_Packet() { pktType = (int)PKT_C2S.C2S_GET_ARENA_ATK_AWARD;}
}

public class Get_Carnival_Arena_Win_Num_Packet : BasePacket
{
    public com.torlebex.xxjn.proto.CarnivalArenaWinNumRequest data = new com.torlebex.xxjn.proto.CarnivalArenaWinNumRequest();
    /// <summary>
    /// The win-count state code is C2S_GET_ARENA_WIN_STATS.
    /// </summary>
    public Get_Carnival_Arena_Win_Num_Packet() { pktType = (int)PKT_C2S.C2S_GET_ARENA_WIN_STATS;}
}

public class Get_Carnival_Arena_Win_Num_Reward_Packet : BasePacket
{
    public com.torlebex.xxjn.proto.CarnivalArenaWinNumRewardRequest data = new com.torlebex.xxjn.proto.CarnivalArenaWinNumRewardRequest();
    public Get_Carnival_Arena_Win_Num_Reward_Packet() { pktType = (int)PKT_C2S.C2S_GET_ARENA_WIN_AWARD;}
}
public class Get_Carnival_Arena_Top_Rank_Packet : BasePacket
{
    public com.torlebex.xxjn.proto.CarnivalArenaTopRankRequest data = new com.torlebex.xxjn.proto.CarnivalArenaTopRankRequest();
    /// <summary>
    /// The class says Top_Rank, while the codes say ARENA_RANKING.
    /// </summary>
    public Get_Carnival_Arena_Top_Rank_Packet() { pktType = (int)PKT_C2S.C2S_GET_ARENA_RANKING_STATS;}
}

public class Get_Carnival_Arena_Top_Rank_Reward_Packet : BasePacket
{
    public com.torlebex.xxjn.proto.CarnivalArenaTopRankRewardRequest data = new com.torlebex.xxjn.proto.CarnivalArenaTopRankRewardRequest();
    public Get_Carnival_Arena_Top_Rank_Reward_Packet() { pktType = (int)PKT_C2S.C2S_GET_ARENA_RANKING_AWARD;}
}
public class Get_Carnival_Tower_Win_Packet : BasePacket
{
    public com.torlebex.xxjn.proto.CarnivalTowerWinRequest data = new com.torlebex.xxjn.proto.CarnivalTowerWinRequest();
    /// <summary>
    /// The class says Tower_Win, while the codes say TOWER_APTITUDE.
    /// </summary>
    public Get_Carnival_Tower_Win_Packet() { pktType = (int)PKT_C2S.C2S_GET_TOWER_APTITUDE_STATS;}
}

public class Get_Carnival_Tower_Win_Reward_Packet : BasePacket
{
    public com.torlebex.xxjn.proto.CarnivalTowerWinRewardRequest data = new com.torlebex.xxjn.proto.CarnivalTowerWinRewardRequest();
    public Get_Carnival_Tower_Win_Reward_Packet() { pktType = (int)PKT_C2S.C2S_GET_TOWER_APTITUDE_AWARD;}
}
public class Get_Carnival_Expedition_Packet : BasePacket
{
    public com.torlebex.xxjn.proto.CarnivalExpeditionRequest data = new com.torlebex.xxjn.proto.CarnivalExpeditionRequest();
    /// <summary>
    /// Expedition state is sent as CarnivalExpeditionRequest under C2S_GET_EXPEDITION_STATS, with
    /// the same constructor pattern as every class above.
    /// </summary>
    public Get_Carnival_Expedition_Packet() { pktType = (int)PKT_C2S.C2S_GET_EXPEDITION_STATS;}
}
