/*
 * Builds client-to-server request packets for payments, timed and recharge activities, the
 * carnival tabs, the world boss, guilds, soul battle state and expeditions, and passes each one to
 * GameMain.Instance.Send. Every method creates a fresh packet, copies its arguments or a few
 * values from client state into the packet's data fields, and sends it. None of them returns a
 * value or waits for a reply. The class is reached through GetInstance, which lazily creates one
 * shared object, and it holds no other state. A few methods check client state first, such as the
 * boss activity phase, the role's union_job, a level range or an empty name, and then either send
 * nothing or show a tip through SceneMgr.
 */
using System.Collections.Generic;
using System.Net.Sockets;
using net;

namespace Core
{
	/// <summary>消息处理</summary>
	public partial class GGameMsgProcess : GTCPMsgProcess
	{
		/// <summary>
		/// Shared instance returned by GetInstance. It stays null until the first call creates it,
		/// and nothing in this class resets it.
		/// </summary>
		private static GGameMsgProcess _instance;

		/// <summary>
		/// Does no setup. Each send method builds and fills its own packet, so an instance carries
		/// no per-request state.
		/// </summary>
		public GGameMsgProcess()
		{
			
		}

		/// <summary>
		/// Lazy accessor. The first call finds _instance null and creates it, and every later call
		/// returns that same object, so all callers share one processor.
		/// </summary>
		public static GGameMsgProcess GetInstance()
		{
			if (_instance == null)
			{
				_instance = new GGameMsgProcess();
			}
			return _instance;
		}

		// UC充值
		public void SendGetUCSignPacket(string role_id, string role_name, string grade, string callback_info,
			string amount, string server_id, string notify_url)
		{
			// Callback info, amount and notify URL are copied onto the signing request as strings.
			// Amount is not parsed or formatted here, so the caller's text is exactly what the
			// server receives.
			GetUCSignPacket pack = new GetUCSignPacket();
			pack.data.callback_info = callback_info;
			pack.data.amount = amount;
			pack.data.notify_url = notify_url;
			// Send is the way out for every request in this class. Each call constructs a new
			// packet, so two quick calls send two independent requests; nothing is merged or
			// deduplicated here.
			GameMain.Instance.Send(pack);
		}

		/// <summary>QQ充值</summary>
		public void SendQQRechargePacket(string platform, int entry_id, int payment_act_id, string openid, string openkey, string pf, string pfkey)
		{
			// Each of the seven arguments is copied to the data field of the same name with no
			// checks, so null strings or zero ids are sent as given.
			QQRechargeRequestPacket pack = new QQRechargeRequestPacket();
			pack.data.platform = platform;
			pack.data.entry_id = entry_id;
			pack.data.payment_act_id = payment_act_id;
			pack.data.openid = openid;
			pack.data.openkey = openkey;
			pack.data.pf = pf;
			pack.data.pfkey = pfkey;
			GameMain.Instance.Send(pack);
		}

		/// <summary>VIVO充值</summary>
		public void SendGetVivoSignPacket(string role_id, string cpOrderId, string extInfo, string notifyUrl,
			string orderAmount, string orderDesc, string orderTitle)
		{
			// All seven arguments are copied one-to-one. orderAmount, like the other values,
			// travels as the caller's string without validation.
			GetVivoSignPacket pack = new GetVivoSignPacket();
			pack.data.role_id = role_id;
			pack.data.cpOrderId = cpOrderId;
			pack.data.extInfo = extInfo;
			pack.data.notifyUrl = notifyUrl;
			pack.data.orderAmount = orderAmount;
			pack.data.orderDesc = orderDesc;
			pack.data.orderTitle = orderTitle;
			GameMain.Instance.Send(pack);
		}

		/// <summary>魅族充值</summary>
		public void SendGetVivoSignPacket(string user_id, string subject, string ext_info)
		{
			// This three-argument overload shares its name with the seven-argument one above but
			// builds an order-creation packet instead. The compiler picks the overload from the
			// argument list, so changing either signature can move callers from one request type
			// to the other.
			AmCreateOrderPacket pack = new AmCreateOrderPacket();
			pack.data.user_id = user_id;
			pack.data.subject = subject;
			pack.data.ext_info = ext_info;
			GameMain.Instance.Send(pack);
		}

		/// <summary>360充值</summary>
		public void SendMHRRechargeEntry(int act_id, int entry_id, string channel, string buyer_id)
		{
			MHRRechargeEntryPacket pack = new MHRRechargeEntryPacket();
			// act_id and entry_id are sent unchecked as ints, and buyer_id lands in the field
			// named buyer rather than a field of its own name.
			pack.data.act_id = act_id;
			pack.data.entry_id = entry_id;
			pack.data.channel = channel;
			pack.data.buyer = buyer_id;
			GameMain.Instance.Send(pack);
		}

		/// <summary>SamSung充值</summary>
		public void SendSamSungRechargeEntry(string purchasedId)
		{
			SamSungRechargePacket pack = new SamSungRechargePacket();
			// The purchase id becomes the packet's id field and is the only value this request
			// carries.
			pack.data.id = purchasedId;
			GameMain.Instance.Send(pack);
		}

		/// <summary>
		/// 获取所有活动状态
		/// </summary>
		public void SendGetAllActivityPack()
		{
			// Query requests like this one carry no fields, so the packet type alone identifies
			// what is asked.
			GetAllActStatePacket packet = new GetAllActStatePacket();
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 获取等级奖励
		/// </summary>
		public void SendActLevelRewardMessage()
		{

		}

		/// <summary>
		/// 获取限时兑换信息
		/// </summary>
		public void SendTimeExchangeMessage()
		{
			// Query for the time-exchange list. The setter below names a single entry of it by id.
			GetTimeExchangePacket packet = new GetTimeExchangePacket();
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 设置限时兑换物品
		/// </summary>
		/// <param name="itemId"></param>
		public void SendTimeExchangeItemMessage(int itemId)
		{
			GetTimeExchangeItemPacket packet = new GetTimeExchangeItemPacket();
			// The chosen item id goes into entry_id, the same field the later set and claim
			// requests use to name one activity entry.
			packet.data.entry_id = itemId;
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 获取限时特卖信息
		/// </summary>
		public void SendTimeBuyMessage()
		{
			GetTimeBuyPacket packet = new GetTimeBuyPacket();
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 设置限时特卖物品
		/// </summary>
		/// <param name="itemId"></param>
		public void SendTimeBuyItemMessage(int itemId)
		{
			GetTimeBuyItemPacket packet = new GetTimeBuyItemPacket();
			// Same shape as the time-exchange setter: the id passed in is written to entry_id
			// unchecked, so 0 or a negative id is sent as is.
			packet.data.entry_id = itemId;
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 获取消费奖励
		/// </summary>
		public void SendExpenseGiftMessage()
		{
			GetExpenseGiftPacket packet = new GetExpenseGiftPacket();
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 设置消费奖励物品
		/// </summary>
		public void SendExpenseGiftItemMessage(int itemId)
		{
			GetExpenseGiftItemPacket packet = new GetExpenseGiftItemPacket();
			// The expense-gift entry id also travels in entry_id.
			packet.data.entry_id = itemId;
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 建筑同比
		/// </summary>
		public void SendActBuildMessage(int actId)
		{
			GetActBuildPacket packet = new GetActBuildPacket();
			// Unlike the entry setters, this request names a whole activity through act_id rather
			// than an entry.
			packet.data.act_id = actId;
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 限时竞技
		/// </summary>
		public void SendActLimitArenaMessage()
		{
			// Carries no fields; calling it again sends another identical query.
			GetActArenaPacket packet = new GetActArenaPacket();
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 限时兑换信息
		/// </summary>
		public void SendActExclusiveExchangeMessage()
		{
			GetExclusiveExchangePacket packet = new GetExclusiveExchangePacket();
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 设置限时兑换奖励
		/// </summary>
		public void SendExclusiveExchangeItemMessage(int itemId)
		{
			GetExclusiveExchangeItemPacket packet = new GetExclusiveExchangeItemPacket();
			// The exclusive-exchange entry is named through entry_id, matching the other activity
			// setters.
			packet.data.entry_id = itemId;
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 获取所有充值活动状态
		/// </summary>
		public void SendGetAllPaymentActStatePack()
		{
			// Asks for the state of all payment activities at once. The four requests below each
			// fetch one payment-activity variant on its own.
			GetAllPaymentActStatePacket packet = new GetAllPaymentActStatePacket();
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 获取限时充值活动-每次充值
		/// </summary>
		public void SendGetActPaymentDailyRechargeGift()
		{
			// Each of these payment-activity queries is a bare packet with no fields; the type
			// alone selects the variant.
			GetDailyRechargeGiftPacket packet = new GetDailyRechargeGiftPacket();
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 获取限时充值活动-首次充值
		/// </summary>
		public void SendGetActPaymentFirstRechargeGift()
		{
			GetActPaymentFirstRechargeGiftPacket packet = new GetActPaymentFirstRechargeGiftPacket();
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 限时充值活动-累积充值
		/// </summary>
		public void SendGetActPaymentGetOverRechargeGift()
		{
			GetActPaymentGetOverRechargeGiftPacket packet = new GetActPaymentGetOverRechargeGiftPacket();
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 限时充值活动-累积天数
		/// </summary>
		public void SendGetActPaymentOverRechargeGift()
		{
			GetActPaymentOverRechargeGiftPacket packet = new GetActPaymentOverRechargeGiftPacket();
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 获取首充7日奖励并首充翻倍信息
		/// </summary>
		public void SendActQiRiGiftStateMessage()
		{

		}

		/// <summary>
		/// 获取跨服竞技场龙珠信息
		/// </summary>
		/// <param name="type"></param>
		public void SendGetDialPacket(int type)
		{
			GetDialPacket packet = new GetDialPacket();
			// type selects which dial data to return. The int is sent as is, with no range check
			// here.
			packet.data.type = type;
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 抽一次龙珠
		/// </summary>
		public void SendDialPacket()
		{
			DialPacket packet = new DialPacket();
			// A draw carries no arguments. Nothing here tracks a draw in flight, so repeated calls
			// send repeated draw requests.
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 获取充值活动
		/// </summary>
		public void SendGetAllChargeActivityPacket()
		{
			// Fetches the charge activities with an empty packet.
			GetAllChargeActivityPacket sendPacket = new GetAllChargeActivityPacket();
			GameMain.Instance.Send(sendPacket);
		}

		/// <summary>
		/// 获取月卡和钻石卡信息
		/// </summary>
		public void SendGetWeekMonthCardState()
		{
			// Query for the card state. The claim method below names one card entry by id.
			GetWeekMonthCardState sendPacket = new GetWeekMonthCardState();
			GameMain.Instance.Send(sendPacket);
		}

		/// <summary>
		/// 领取月卡和钻石卡
		/// </summary>
		/// <param name="entryId"></param>
		public void SendGetWeekMonthCardReward(int entryId)
		{
			GetWeekMonthCardReward sendPacket = new GetWeekMonthCardReward();
			// entry_id picks which card reward to claim.
			sendPacket.data.entry_id = entryId;
			GameMain.Instance.Send(sendPacket);
		}

		/// <summary>
		/// 获取VIP直购礼包状态
		/// </summary>
		public void SendGetVIPRechargeGiftStatesPacket()
		{
			// Fetches the state of the VIP direct-purchase gifts. The next method claims one of
			// them by entry id.
			GetVIPRechargeGiftStatesPacket sendPacket = new GetVIPRechargeGiftStatesPacket();
			GameMain.Instance.Send(sendPacket);
		}

		/// <summary>
		/// 领取VIP直购礼包
		/// </summary>
		/// <param name="entryId"></param>
		public void SendGetVipRechargeGiftPacket(int entryId)
		{
			GetVipRechargeGiftPacket sendPacket = new GetVipRechargeGiftPacket();
			// The gift entry id is written unchecked into entry_id.
			sendPacket.data.entry_id = entryId;
			GameMain.Instance.Send(sendPacket);
		}

		/// <summary>
		/// 获取成长基金状态
		/// </summary>
		public void SendGetGrowUpFundStatesPacket()
		{
			GetGrowUpFundStatesPacket sendPacket = new GetGrowUpFundStatesPacket();
			// Growth-fund state query with no fields. Claims go through SendGetGrowUpFundPacket
			// with an entry id.
			GameMain.Instance.Send(sendPacket);
		}

		/// <summary>
		/// 领取成长基金
		/// </summary>
		/// <param name="entryId"></param>
		public void SendGetGrowUpFundPacket(int entryId)
		{
			GetGrowUpFundPacket sendPacket = new GetGrowUpFundPacket();
			// entry_id selects which growth-fund step to claim.
			sendPacket.data.entry_id = entryId;
			GameMain.Instance.Send(sendPacket);
		}

		/// <summary>
		/// 获取福利-幸运礼包状态信息
		/// </summary>
		public void SendGetLuckPackageStatusPacket()
		{
			GetLuckPackageStatusPacket sendPacket = new GetLuckPackageStatusPacket();
			// Status query for the lucky packages. The two methods below act on one entry each.
			GameMain.Instance.Send(sendPacket);
		}

		/// <summary>
		/// 幸运礼包钻石活动
		/// </summary>
		/// <param name="entryId"></param>
		public void SendGetLuckDiamondPacket(int entryId)
		{
			GetLuckDiamondPacket sendPacket = new GetLuckDiamondPacket();
			// The diamond and plain lucky-package requests are separate packet types but both
			// carry only entry_id.
			sendPacket.data.entry_id = entryId;
			GameMain.Instance.Send(sendPacket);
		}

		/// <summary>
		/// 幸运礼包活动
		/// </summary>
		/// <param name="entryId"></param>
		public void SendGetLuckPackagePacket(int entryId)
		{
			GetLuckPackagePacket sendPacket = new GetLuckPackagePacket();
			sendPacket.data.entry_id = entryId;
			GameMain.Instance.Send(sendPacket);
		}

		/// <summary>
		/// 充值赠送
		/// </summary>
		public void SendRechargeGiftMessage()
		{
			GetRechargeGiftPacket packet = new GetRechargeGiftPacket();
			// The plain recharge-gift query. The diamond variant below uses its own packet type.
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 充值赠送信息（直接获得钻石数量）
		/// </summary>
		public void SendRechargeGiftDiamondMessage()
		{
			GetRechargeGiftDiamondPacket packet = new GetRechargeGiftDiamondPacket();
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 领取奖励
		/// </summary>
		public void SendRechargeGiftItemMessage(int itemId)
		{
			GetRechargeGiftItemPacket packet = new GetRechargeGiftItemPacket();
			// The claimed reward is named through entry_id.
			packet.data.entry_id = itemId;
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 领取钻石奖励
		/// </summary>
		public void SendRechargeGiftItemDiamondMessage(int itemId)
		{
			GetRechargeGiftItemDiamondPacket packet = new GetRechargeGiftItemDiamondPacket();
			// The diamond claim uses a different packet type from the plain claim above but fills
			// the same entry_id field.
			packet.data.entry_id = itemId;
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 获取每日充值信息
		/// </summary>
		public void SendGetDailyRechargeStatePacket()
		{
			// The daily recharge state comes in a plain and a diamond form, each with its own
			// empty query packet.
			GetDailyRechargeStatePacket packet = new GetDailyRechargeStatePacket();
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 获取每日充值信息（组合为钻石）
		/// </summary>
		public void SendGetDailyRechargeStateDiamondPacket()
		{
			GetDailyRechargeStateDiamondPacket packet = new GetDailyRechargeStateDiamondPacket();
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 领取每日充值奖励
		/// </summary>
		public void SendGetDailyRechargeRewardPacket(int id)
		{
			GetDailyRechargeRewardPacket packet = new GetDailyRechargeRewardPacket();
			// The reward entry id is passed in as id and written to entry_id.
			packet.data.entry_id = id;
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 领取每日充值奖励（任务着直接转换为钻石）
		/// </summary>
		public void SendGetDailyRechargeRewardDiamondPacket(int id)
		{
			GetDailyRechargeRewardDiamondPacket packet = new GetDailyRechargeRewardDiamondPacket();
			// The diamond variant of the daily recharge claim. Only the packet type differs from
			// the plain claim.
			packet.data.entry_id = id;
			GameMain.Instance.Send(packet);
		}

		//=============================================嘉年华====================================================

		/// <summary>
		/// 向服务器获取嘉年华活动内容
		/// </summary>
		/// <param name="carnivalTitle"></param>
		public void SendCarnivalAll(ActCarnivalItemPanel.CarnivalTitleType carnivalTitle)
		{
			// Maps the selected carnival tab to its query request, one case per tab. Each case
			// only calls the matching Send_Get_Carnival_* method below, so a new tab needs both a
			// case here and its own send method.
			switch (carnivalTitle)
			{
				case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_RoleLevel://角色等级
					Send_Get_Carnival_Role_Level_Packet();
					break;
				case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_EctypePass://副本通关
					Send_Get_Carnival_Ectype_Pass_Packet();
					break;
				case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_HardEctypePass://副本难度
					Send_Get_Carnival_Hard_Ectype_Pass_Packet();
					break;
				case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_SoulSkillUnlock://技能解锁
					Send_Get_Carnival_Soul_Skill_Packet();
					break;
				case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_SoulSkillUp://技能升级
					Send_Get_Carnival_Soul_Skill_UP_Packet();
					break;
				case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_SoulQuality://战魂品质
					Send_Get_Carnival_Soul_Quality_Packet();
					break;
				case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_EquipQuality://装备品质
					Send_Get_Carnival_Equip_Quality_Packet();
					break;
				case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_EquipStrength://装备强化
					Send_Get_Carnival_Equip_Strength_Packet();
					break;
				case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_GetStrengthMaterial://强化材料
					Send_Get_Carnival_Strength_Material_Packet();
					break;
				case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_ArenaAtkNum://竞技场挑战
					Send_Get_Carnival_Arena_Atk_Num_Packet();
					break;
				case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_ArenaWinNum://竞技场胜利
					Send_Get_Carnival_Arena_Win_Num_Packet();
					break;
				case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_ArenaTopRank://竞技场名次
					Send_Get_Carnival_Arena_Top_Rank_Packet();
					break;
				case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_TowerWin://镇妖塔
					Send_Get_Carnival_Tower_Win_Packet();
					break;
				case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_Expedition://远征通天塔
					Send_Get_Carnival_Expedition_Packet();
					break;
				case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_ForcesWarWin://联盟争霸
					Send_Get_Carnival_Forces_War_Win_Packet();
					break;
				// Any tab value not listed here ends up in this branch and sends nothing, with no
				// tip or log.
				default:
					break;
			}
		}
		/// <summary>
		/// 请求嘉年华-角色等级
		/// </summary>
		public void Send_Get_Carnival_Role_Level_Packet()
		{
			// Carnival queries carry no fields. The packet type alone names the tab being asked
			// about.
			Get_Carnival_Role_Level_Packet packet = new Get_Carnival_Role_Level_Packet();
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 请求嘉年华-角色领取等级奖励
		/// </summary>
		public void Send_Get_Carnival_Role_Level_Reward_Packet(int id)
		{
			Get_Carnival_Role_Level_Reward_Packet packet = new Get_Carnival_Role_Level_Reward_Packet();
			// Carnival reward requests put the reward id in a field named id, not entry_id as the
			// activity requests above do.
			packet.data.id = id;
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 请求嘉年华-副本通关
		/// </summary>
		public void Send_Get_Carnival_Ectype_Pass_Packet()
		{
			// Query for the dungeon-clear tab. Its reward claim follows with an id.
			Get_Carnival_Ectype_Pass_Packet packet = new Get_Carnival_Ectype_Pass_Packet();
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 请求嘉年华-副本通关领取奖励
		/// </summary>
		public void Send_Get_Carnival_Ectype_Pass_Reward_Packet(int id)
		{
			Get_Carnival_Ectype_Pass_Reward_Packet packet = new Get_Carnival_Ectype_Pass_Reward_Packet();
			packet.data.id = id;
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 请求嘉年华-困难副本通关
		/// </summary>
		public void Send_Get_Carnival_Hard_Ectype_Pass_Packet()
		{
			// The hard-dungeon query and the reward method below use Hard_Ectype_Pass packet
			// types, which differ from the normal dungeon ones.
			Get_Carnival_Hard_Ectype_Pass_Packet packet = new Get_Carnival_Hard_Ectype_Pass_Packet();
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 获取嘉年华-困难副本奖励
		/// </summary>
		public void Send_Get_Carnival_Hard_Ectype_Reward_Packet(int id)
		{
			// The method name drops "Pass", but the packet it builds is
			// Get_Carnival_Hard_Ectype_Pass_Reward_Packet.
			Get_Carnival_Hard_Ectype_Pass_Reward_Packet packet = new Get_Carnival_Hard_Ectype_Pass_Reward_Packet();
			packet.data.id = id;
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 请求嘉年华-战魂解锁技能
		/// </summary>
		public void Send_Get_Carnival_Soul_Skill_Packet()
		{
			Get_Carnival_Soul_Skill_Packet packet = new Get_Carnival_Soul_Skill_Packet();
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 请求嘉年华-战魂技能解锁奖励
		/// </summary>
		public void Send_Get_Carnival_Soul_Skill_Reward_Packet(int id)
		{
			Get_Carnival_Soul_Skill_Reward_Packet packet = new Get_Carnival_Soul_Skill_Reward_Packet();
			packet.data.id = id;
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 请求嘉年华-战魂技能升级
		/// </summary>
		public void Send_Get_Carnival_Soul_Skill_UP_Packet()
		{
			// The skill-upgrade tab has its own query and reward packets, separate from the
			// skill-unlock ones above.
			Get_Carnival_Soul_Skill_UP_Packet packet = new Get_Carnival_Soul_Skill_UP_Packet();
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 请求嘉年华-战魂技能升级奖励
		/// </summary>
		public void Send_Get_Carnival_Soul_Skill_UP_Reward_Packet(int id)
		{
			Get_Carnival_Soul_Skill_UP_Reward_Packet packet = new Get_Carnival_Soul_Skill_UP_Reward_Packet();
			packet.data.id = id;
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 请求嘉年华-战魂品质
		/// </summary>
		public void Send_Get_Carnival_Soul_Quality_Packet()
		{
			Get_Carnival_Soul_Quality_Packet packet = new Get_Carnival_Soul_Quality_Packet();
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 获取嘉年华-战魂品质奖励
		/// </summary>
		public void Send_Get_Carnival_Soul_Quality_Reward_Packet(int id)
		{
			Get_Carnival_Soul_Quality_Reward_Packet packet = new Get_Carnival_Soul_Quality_Reward_Packet();
			packet.data.id = id;
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		///请求嘉年华-装备品质
		/// </summary>
		public void Send_Get_Carnival_Equip_Quality_Packet()
		{
			Get_Carnival_Equip_Quality_Packet packet = new Get_Carnival_Equip_Quality_Packet();
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 获取嘉年华-装备品质奖励
		/// </summary>
		public void Send_Get_Carnival_Equip_Quality_Reward_Packet(int id)
		{
			Get_Carnival_Equip_Quality_Reward_Packet packet = new Get_Carnival_Equip_Quality_Reward_Packet();
			packet.data.id = id;
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 请求嘉年华-装备强化等级
		/// </summary>
		public void Send_Get_Carnival_Equip_Strength_Packet()
		{
			Get_Carnival_Equip_Strength_Packet packet = new Get_Carnival_Equip_Strength_Packet();
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 请求嘉年华-装备强化奖励
		/// </summary>
		public void Send_Get_Carnival_Equip_Strength_Reward_Packet(int id)
		{
			Get_Carnival_Equip_Strength_Reward_Packet packet = new Get_Carnival_Equip_Strength_Reward_Packet();
			packet.data.id = id;
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 请求嘉年华-强化材料
		/// </summary>
		public void Send_Get_Carnival_Strength_Material_Packet()
		{
			// The strength-material tab follows the same query and reward-with-id pair as the
			// other tabs.
			Get_Carnival_Strength_Material_Packet packet = new Get_Carnival_Strength_Material_Packet();
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 请求嘉年华-强化奖励
		/// </summary>
		public void Send_Get_Carnival_Strength_Material_Reward_Packet(int id)
		{
			Get_Carnival_Strength_Material_Reward_Packet packet = new Get_Carnival_Strength_Material_Reward_Packet();
			packet.data.id = id;
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 请求嘉年华-竞技场挑战
		/// </summary>
		public void Send_Get_Carnival_Arena_Atk_Num_Packet()
		{
			Get_Carnival_Arena_Atk_Num_Packet packet = new Get_Carnival_Arena_Atk_Num_Packet();
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 获取嘉年华-竞技场挑战奖励
		/// </summary>
		public void Send_Get_Carnival_Arena_Atk_Num_Reward_Packet(int id)
		{
			Get_Carnival_Arena_Atk_Num_Reward_Packet packet = new Get_Carnival_Arena_Atk_Num_Reward_Packet();
			packet.data.id = id;
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 请求嘉年华-竞技场胜利
		/// </summary>
		public void Send_Get_Carnival_Arena_Win_Num_Packet()
		{
			Get_Carnival_Arena_Win_Num_Packet packet = new Get_Carnival_Arena_Win_Num_Packet();
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 获取嘉年华-竞技场胜利奖励
		/// </summary>
		public void Send_Get_Carnival_Arena_Win_Num_Reward_Packet(int id)
		{
			Get_Carnival_Arena_Win_Num_Reward_Packet packet = new Get_Carnival_Arena_Win_Num_Reward_Packet();
			packet.data.id = id;
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 请求嘉年华-竞技场名次
		/// </summary>
		public void Send_Get_Carnival_Arena_Top_Rank_Packet()
		{
			Get_Carnival_Arena_Top_Rank_Packet packet = new Get_Carnival_Arena_Top_Rank_Packet();
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 请求嘉年华-竞技场名次奖励
		/// </summary>
		public void Send_Get_Carnival_Arena_Top_Rank_Reward_Packet(int id)
		{
			Get_Carnival_Arena_Top_Rank_Reward_Packet packet = new Get_Carnival_Arena_Top_Rank_Reward_Packet();
			packet.data.id = id;
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 请求嘉年华-镇妖塔
		/// </summary>
		public void Send_Get_Carnival_Tower_Win_Packet()
		{
			// Tower query and reward follow the same pattern, with the reward id in id.
			Get_Carnival_Tower_Win_Packet packet = new Get_Carnival_Tower_Win_Packet();
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 获取嘉年华-镇妖塔奖励
		/// </summary>
		public void Send_Get_Carnival_Tower_Win_Reward_Packet(int id)
		{
			Get_Carnival_Tower_Win_Reward_Packet packet = new Get_Carnival_Tower_Win_Reward_Packet();
			packet.data.id = id;
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 请求嘉年华-远征
		/// </summary>
		public void Send_Get_Carnival_Expedition_Packet()
		{
			Get_Carnival_Expedition_Packet packet = new Get_Carnival_Expedition_Packet();
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 获取嘉年华-远征奖励
		/// </summary>
		public void Send_Get_Carnival_Expedition_Reward_Packet(int id)
		{
			Get_Carnival_Expedition_Reward_Packet packet = new Get_Carnival_Expedition_Reward_Packet();
			packet.data.id = id;
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 请求嘉年华-联盟争霸
		/// </summary>
		public void Send_Get_Carnival_Forces_War_Win_Packet()
		{
			Get_Carnival_Forces_War_Win_Packet packet = new Get_Carnival_Forces_War_Win_Packet();
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 获取嘉年华-联盟争霸奖励
		/// </summary>
		public void Send_Get_Carnival_Forces_War_Win_Reward_Packet(int id)
		{
			Get_Carnival_Forces_War_Win_Reward_Packet packet = new Get_Carnival_Forces_War_Win_Reward_Packet();
			packet.data.id = id;
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 请求嘉年华-最终冠军
		/// </summary>
		public void Send_Get_Carnival_Final_packet()
		{
			// The final-champion request has no case in SendCarnivalAll, so it is sent only when
			// called directly.
			Get_Carnival_Final_Packet packet = new Get_Carnival_Final_Packet();
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 获取嘉年华-最终冠军奖励
		/// </summary>
		public void Send_Get_Carnival_Final_Reward_packet(int id)
		{
			Get_Carnival_Final_Reward_Packet packet = new Get_Carnival_Final_Reward_Packet();
			packet.data.id = id;
			GameMain.Instance.Send(packet);
		}

		//=========================================世界BOSS===============================================
		public void SendMessageGetBossMain(BossMainType type)
		{
			BossGetBossMainPacket packet = new BossGetBossMainPacket();
			// The BossMainType value is cast to its underlying int, so renumbering that enum
			// changes what the server receives.
			packet.data.type = (int)type;
			GameMain.Instance.Send(packet);
		}

		public void SendPKMessage()
		{
			// Sends only while the boss activity is in its battle or prepare phase. In any other
			// phase the call returns without sending or telling the user.
			if (Singleton<ActivityModel>.Instance.curType == ActivityModel.BossActivityType.BossBattle ||
			  Singleton<ActivityModel>.Instance.curType == ActivityModel.BossActivityType.BossPrepare)
			{
				BossPeekPacket packet = new BossPeekPacket();
				// The peek type is read from the army manager at call time, so whatever value it
				// holds at this moment is sent.
				packet.data.type = (int)Singleton<DataPool>.Instance.armyMgr.myPeekType;
				// Formation and selected ship are read from the shared fight data at send time, so
				// the packet reflects the lineup as it stands when the call is made.
				com.lorlatra.battlemodule.PersistentModel persistentData = GameMain.Instance.dataPool.shareFightData.persistentData;
				packet.data.matrix = persistentData.matrix;
				// The selected mother ship id is sent as rsId.
				packet.data.rsId = persistentData._curSelectMotherShip;

				GameMain.Instance.Send(packet);
			}
		}

		public void SendPeekFinish()
		{
			// Has no phase check and is sent whenever called.
			BossPeekFinishPacket packet = new BossPeekFinishPacket();
			GameMain.Instance.Send(packet);
		}

		public void SendAccelerationReviveCd()
		{
			// Speeding up the revive cooldown is sent only in the battle phase. Unlike
			// SendPKMessage, the prepare phase is not accepted.
			if (Singleton<ActivityModel>.Instance.curType == ActivityModel.BossActivityType.BossBattle)
			{
				BossAccelerationReviveCdPacket packet = new BossAccelerationReviveCdPacket();
				GameMain.Instance.Send(packet);
			}
		}

		public void SendClearReviveCdMessage()
		{
			// Same battle-phase-only gate as SendAccelerationReviveCd. Outside that phase the call
			// does nothing.
			if (Singleton<ActivityModel>.Instance.curType == ActivityModel.BossActivityType.BossBattle)
			{
				BossClearReviveCdPacket packet = new BossClearReviveCdPacket();
				GameMain.Instance.Send(packet);
			}
		}

		public void SendBossExitMessage()
		{
			// Exit has no phase check and is sent whenever called.
			BossExitPacket packet = new BossExitPacket();
			GameMain.Instance.Send(packet);
		}

		public void SendLuckyDrawMessage()
		{
			// The prize draw and the prize receive request below are separate empty packets.
			// Neither is gated on the boss phase here.
			BossPickPrizePacket packet = new BossPickPrizePacket();
			GameMain.Instance.Send(packet);
		}

		public void SendInspirePacket()
		{
			BossInspirePacket packet = new BossInspirePacket();
			GameMain.Instance.Send(packet);
		}

		public void SendBossStateAndTime()
		{
			// Status and time query with no fields and no phase gate.
			BossStateAndTime packet = new BossStateAndTime();
			GameMain.Instance.Send(packet);
		}

		public void SendRetentionInfo()
		{
			BossRetentionInfo packet = new BossRetentionInfo();
			GameMain.Instance.Send(packet);
		}

		public void SendBossPickPrizeReceive()
		{
			BossPickPrizeReceive packet = new BossPickPrizeReceive();
			GameMain.Instance.Send(packet);
		}

		//=============================================行会（帮会）================================================
		/// <summary>
		/// 请求显示行会（帮会）列表
		/// </summary>
		public void SendMessageGetGuildList(int page)
		{
			GuildListPacket packet = new GuildListPacket();
			// page is sent unchecked, so zero or negative values reach the server as given.
			packet.data.page = page;
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 请求行会（帮会）数据
		/// </summary>
		public void SendMessageGetGuildInfo()
		{
			GuildInfoPacket packet = new GuildInfoPacket();
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 请求查询帮会申请列表
		/// </summary>
		public void SendMessageGetMessageList()
		{
			GuildMessagePacket packet = new GuildMessagePacket();
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 更新行会（帮会）标志
		/// </summary>
		public void SendResetUnionEmblem()
		{
			ResetUnionEmblemPacket packet = new ResetUnionEmblemPacket();
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 请求创建行会（帮会）
		/// </summary>
		public void SendCreateGuildMessage(string guildName, int emblemId)
		{
			GuildCreatePacket packet = new GuildCreatePacket();
			// Name and emblem id are sent without client-side checks on length or emptiness.
			packet.data.name = guildName;
			packet.data.emblem_id = emblemId;
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 请求显示行会成员列表
		/// </summary>
		public void SendMessageGetMemberList()
		{
			GuildMemberListPacket packet = new GuildMemberListPacket();
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 请求成员捐献
		/// </summary>
		public void SendMemberDonateMessage(int type)
		{
			GuildMemberDonatePacket packet = new GuildMemberDonatePacket();
			// type is passed straight through as the donation kind. No range check is done here.
			packet.data.type = type;
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 行会（帮会）改名
		/// </summary>
		/// <param name="newName"></param>
		public void SendChangeGuildNameMessage(string newName)
		{
			GuildChangeNamePacket packet = new GuildChangeNamePacket();
			// The new name is sent as given. Unlike guild search, an empty string is not filtered
			// here.
			packet.data.name = newName;
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 设置行会 公开 按人物最低等级限制
		/// </summary>
		/// <param name="limitLevel">最低限制等级</param>
		public void SendChangeJoinRulePacket(int limitLevel)
		{
			// Accepts 20 through 100 inclusive. For example, 20 and 100 are sent, while 19 or 101
			// send nothing and show the tip for error code 2072 instead.
			if (limitLevel >= 20 && limitLevel <= 100)
			{
				GuildChangeJoinRulePacket packet = new GuildChangeJoinRulePacket();
				packet.data.level = limitLevel;
				GameMain.Instance.Send(packet);
			}
			else
			{
				// GetErrCodeText turns the code into tip text. The tip is the only feedback for an
				// out-of-range level.
				Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(2072));
			}
		}

		/// <summary>
		/// 更改行会（帮会）公告
		/// </summary>
		public void SendChangeNoticeMessage(string newNotice)
		{
			GuildChangeNoticePacket packet = new GuildChangeNoticePacket();
			packet.data.notice = newNotice;
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 解散行会（帮会）
		/// </summary>
		public void SendDismisseMessage(int memberNum)
		{
			// Dissolving is attempted only when the role's union_job is 1. Any other value returns
			// silently with no tip.
			if (GameMain.Instance.dataPool.roleInfo.union_job == 1)
			{
				// memberNum counts the role itself, so 1 sends the request and 2 or more shows the
				// tip for code 2073. A count of 0 is not greater than 1 and also sends.
				if (memberNum > 1)//解散行会（帮会）时，不能有其他成员在行会（帮会）中，只有自己
				{
					Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(2073));
				}
				else
				{
					GuildDismissPacket packet = new GuildDismissPacket();
					GameMain.Instance.Send(packet);
				}
			}
		}

		/// <summary>
		/// 退出行会（帮会）
		/// </summary>
		public void SendExitMessage()
		{
			// Leaving is sent only when union_job is above 1. A role with union_job 1, which is
			// the value SendDismisseMessage requires, cannot leave this way, and values of 1 or
			// below send nothing.
			if (GameMain.Instance.dataPool.roleInfo.union_job > 1)
			{
				GuildExitPacket packet = new GuildExitPacket();
				GameMain.Instance.Send(packet);
			}
		}

		/// <summary>
		/// 请求申请行会（帮会）项
		/// </summary>
		public void SendApplyMessage(long unionId, bool apply, long messageId = 0)
		{
			GuildApplyPacket packet = new GuildApplyPacket();
			packet.data.union_id = unionId;
			// The same request type is used for both values of apply; only the is_apply flag tells
			// them apart.
			packet.data.is_apply = apply;
			// messageId 0, the default, leaves message_id at whatever the packet starts with. Any
			// other value, negatives included, is written.
			if (messageId != 0)
			{
				packet.data.message_id = messageId;
			}
			GameMain.Instance.Send(packet);
		}


		/// <summary>
		/// 请求处理行会（会长、副会长）同意加入或拒绝加入
		/// </summary>
		/// <param name="messageId"></param>
		/// <param name="isAgree"></param>
		public void SendHandApplyMessage(long messageId, bool isAgree)
		{
			GuildHandleApplyPacket packet = new GuildHandleApplyPacket();
			// Handles one application by its message id, with isAgree carried as is_agree.
			packet.data.message_id = messageId;
			packet.data.is_agree = isAgree;
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 行会会长对会员任职操作
		/// </summary>
		public void sendChangeMemberJobMessage(long memberId, int type)
		{
			GuildOperateMemberJobPacket packet = new GuildOperateMemberJobPacket();
			// The member's id goes into id and the operation code into operate. The codes are
			// passed straight through without checks.
			packet.data.id = memberId;
			packet.data.operate = type;
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 查询行会（帮会）通过行会（帮会）名字
		/// </summary>
		public void SendSearchGuildMessage(string guildName)
		{
			// Only an exact empty string is skipped. A null name is not equal to string.Empty, so
			// it passes the check, and names made only of spaces are sent too.
			if (guildName != string.Empty)
			{
				GuildSearchPacket packet = new GuildSearchPacket();
				// The search text goes into name_or_id without trimming.
				packet.data.name_or_id = guildName;
				GameMain.Instance.Send(packet);
			}
		}

		/// <summary>
		/// 请求获取随机行会
		/// </summary>
		public void SendMessageGetRandomGuildList()
		{
			GuildRandomListPacket packet = new GuildRandomListPacket();
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 通过名字，发送邀请加入行会（帮会）
		/// </summary>
		public void SendInviteMessage(string name)
		{
			// Invites go out only when union_job is 2 or less and the name is not exactly empty.
			// For example, union_job 3 or an empty name returns silently with no tip, while a null
			// name passes, as in guild search.
			if (GameMain.Instance.dataPool.roleInfo.union_job <= 2 && name != string.Empty)
			{
				GuildInvitePacket packet = new GuildInvitePacket();
				packet.data.name_or_id = name;
				GameMain.Instance.Send(packet);
			}
		}

		/// <summary>
		/// 请求获取行会等级排行榜
		/// </summary>
		public void SendGetGuildLevelRankPacket()
		{
			GetGuildLevelRankPacket packet = new GetGuildLevelRankPacket();
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 请求获取行会水晶排行榜，大元素类型排名以及上赛季领取状态
		/// </summary>
		public void SendGetGuildRankCrystalPacket()
		{
			GetGuildRankCrystalPacket packet = new GetGuildRankCrystalPacket();
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 请求获取行会防守信息
		/// </summary>
		public void SendGetDefenceSoulMessage(long guildId = -1)
		{
			GuildGetDefenceSoulRequestPacket packet = new GuildGetDefenceSoulRequestPacket();
			// Only a positive guildId is written. The default -1, or zero or any negative value,
			// leaves guild_id unset, so the request goes out without a guild id.
			if (guildId > 0)
			{
				packet.data.guild_id = guildId;
			}
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 请求添加防守战魂
		/// </summary>
		/// <param name="id"></param>
		public void SendAddDefenceSoulMessage(long id)
		{
			GuildAddDefenceSoulRequestPacket packet = new GuildAddDefenceSoulRequestPacket();
			// The soul's id is sent in pid, the same field the remove and reward requests below
			// use.
			packet.data.pid = id;
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 请求移除防守战魂
		/// </summary>
		/// <param name="id"></param>
		public void SendRemoveDefenceSoulMessage(long id)
		{
			GuildRemoveDefenceSoulRequestPacket packet = new GuildRemoveDefenceSoulRequestPacket();
			packet.data.pid = id;
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 请求领取防守奖励
		/// </summary>
		public void SendGetDefenceRewardMessage(long id)
		{
			GuildGetDefenceRewardRequestPacket packet = new GuildGetDefenceRewardRequestPacket();
			packet.data.pid = id;
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 请求获取资源战主界面数据
		/// </summary>
		public void SendGetResWarMainInfoMessage()
		{
			GuildGetResWarMainPanelPacket packet = new GuildGetResWarMainPanelPacket();
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 请求准备战斗
		/// </summary>
		public void SendReadyBattleMessage(long warId)
		{
			GuildReadyBattleRequestPacket packet = new GuildReadyBattleRequestPacket();
			// warId names the war. The join request below uses the same war_id field.
			packet.data.war_id = warId;
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 请求加入战斗
		/// </summary>
		public void SendJoinBattleMessage(long war_id)
		{
			GuildJoinBattleRequestPacket packet = new GuildJoinBattleRequestPacket();
			packet.data.war_id = war_id;
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 请求加入战斗并保存阵形
		/// </summary>
		public void SendJoinReadyBattleMessage(long war_id, List<com.lorlatra.battlemodule.PkData> soulList)
		{
			GuildJoinReadyWarRequestPacket packet = new GuildJoinReadyWarRequestPacket();
			packet.data.war_id = war_id;
			// A null or empty list skips the loop, so the request still goes out carrying only
			// war_id.
			if (soulList != null && soulList.Count > 0)
			{
				foreach (com.lorlatra.battlemodule.PkData soul in soulList)
				{
					// Entries whose dbID is -1 are left out, and the rest keep list order. For
					// example, souls with dbIDs 5, -1 and 9 give attack_soul_ids of 5 and 9.
					if (soul.dbID != -1)
					{
						packet.data.attack_soul_ids.Add(soul.dbID);
					}
				}
			}
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 请求离开战斗
		/// </summary>
		public void SendLeaveBattleMessage()
		{
			GuildLeaveBattleRequestPacket packet = new GuildLeaveBattleRequestPacket();
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 告知服务器准备开始战斗
		/// </summary>
		public void SendReadyStartWarMessage()
		{
			// The ready-start and client-loaded requests carry no fields. Nothing here enforces
			// the order in which callers send them.
			GuildReadyStartWarRequestPacket packet = new GuildReadyStartWarRequestPacket();
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 客户端准备就绪
		/// </summary>
		public void SendWarReadyMessage()
		{
			GuildClientLoadedRequestPacket packet = new GuildClientLoadedRequestPacket();
			GameMain.Instance.Send(packet);
		}

		/// <summary>
		/// 请求行会战布阵
		/// </summary>
		public void SendSetSoulInPosRequestMessage(int idx, long soul_pid)
		{
			GuildSetSoulInPosRequestPacket packet = new GuildSetSoulInPosRequestPacket();
			// idx picks the formation slot and soul_pid the soul placed in it. Neither value is
			// range-checked here.
			packet.data.pos_idx = idx;
			packet.data.soul_pid = soul_pid;
			GameMain.Instance.Send(packet);
		}

		//=======================================战魂===========================================
		/// <summary>
		/// 请求修改战魂出战状态
		/// </summary>
		/// <param name="soulId">战魂数据库Id</param>
		public void SendMessageChangeSoulBattleState(long soulId)
		{
			ChangeSoulBattleStatePacket packet = new ChangeSoulBattleStatePacket();
			// The packet carries only the soul's database id.
			packet.data.soulDbId = soulId;
			GameMain.Instance.Send(packet);
		}

		//==========================================远征==================================
		/// <summary>
		/// 开始远征
		/// </summary>
		/// <param name="expeditionId">远征表Id</param>
		/// <param name="shipId">战船数据库Id</param>
		public void SendMessageStartExpedition(int expeditionId, long shipId, long soulId1 = 0, long soulId2 = 0,
			long soulId3 = 0, long soulId4 = 0, long soulId5 = 0, long soulId6 = 0)
		{
			// Soul slots default to 0, and the ids are copied in argument order. For example, a
			// call naming two souls sends soulDbId3 through soulDbId6 as 0.
			StartExpeditionPacket packet = new StartExpeditionPacket();
			packet.data.expeditionId = expeditionId;
			packet.data.shipDbId = shipId;
			packet.data.soulDbId1 = soulId1;
			packet.data.soulDbId2 = soulId2;
			packet.data.soulDbId3 = soulId3;
			packet.data.soulDbId4 = soulId4;
			packet.data.soulDbId5 = soulId5;
			packet.data.soulDbId6 = soulId6;
			GameMain.Instance.Send(packet);
		}
	}
}
