/*
 * Keeps the client-side copy of the player's account state and applies server cache updates to it.
 * mStart creates the hero, item, stage and expedition dictionaries and initializes the ship,
 * ship-skill and ship-equipment singletons. handleCache then consumes each CacheResponse, adding,
 * patching or removing records according to each unit's optType, mirroring role fields into both
 * roleInfo and RoleModel, and broadcasting change signals. After each response it advances a queue
 * of pending cache requests, either resending the head or sending the next one. The remaining
 * methods combine the cached dictionaries with static config tables to compute hero attributes,
 * upgrade eligibility, fragment counts, item lists, labels and an experience value.
 */
using UnityEngine;
using System.Collections.Generic;
using com.torlebex.xxjn.proto;
using JNDebugger;
using SimpleJSON;
using System;
using DG.Tweening;
using System.Linq;
using com.lorlatra.battlemodule;

/// <summary>
/// Several methods below read state through Singleton&lt;DataPool&gt;.Instance or
/// GameMain.Instance.dataPool rather than through this, so they see whichever instance those
/// return.
/// </summary>
public class DataPool : Singleton<DataPool>
{
	/// <summary>
	/// Each Singleton-backed field here captures the shared instance that exists when DataPool is
	/// constructed, so later reads through the field and through Singleton&lt;T&gt;.Instance reach
	/// the same object.
	/// </summary>
	public AccontModel ptAccountModel = Singleton<AccontModel>.Instance;
	
	public SelectServerData serverData = Singleton<SelectServerData>.Instance;
	
	/// <summary>
	/// Receives a copy of every role field that handleCache writes into roleInfo, so readers of
	/// RoleModel see the same values.
	/// </summary>
	public RoleModel roleModel = Singleton<RoleModel>.Instance;
	
	public int noteId;
	
	public string roleName;

	/// <summary>
	/// Pending cache requests, sent one at a time. handleCache matches each response against
	/// element 0 by type, keeps or drops it, and then sends whatever is at index 0.
	/// </summary>
	public List<CachePacket> cachePackerVec = new List<CachePacket> ();

	/// <summary>
	/// Invoked with null each time the reddot property setter runs; code that changes reddot.type
	/// directly does not invoke it.
	/// </summary>
	public Callback<object> updataReddot;
	
	/// <summary>
	/// Copy of the reddot type, refreshed whenever handleCache replaces or patches the reddot.
	/// </summary>
	public long reddotReminderValue;
	
	public LoginResponse loginVo = new LoginResponse();
	
	public BossArmyManager armyMgr = new BossArmyManager();

	public Roler acountInfo = new Roler();
		
	public ActiveManger mActiveManager = new ActiveManger();
	
	public GuildManager mGuildManager = new GuildManager();
	
	public ExpeditionManager mExpeditionManager = new ExpeditionManager();

	public MilitaryManager mMilitaryManager = Singleton<MilitaryManager>.Instance;

	public OnlineGiftModel onlineGiftModel = Singleton<OnlineGiftModel>.Instance;
	
	/// <summary>
	/// Time.realtimeSinceStartup at the moment serverTime was last set; GetServerTime adds the
	/// seconds elapsed since then.
	/// </summary>
	private float startServerTime;
	
	public int roleCreateTime;
	
	public long roleId;
	
	/// <summary>
	/// Last server timestamp taken from a CacheResponse whose tm is above zero.
	/// </summary>
	private int serverTime;
	
	/// <summary>
	/// Replaced outright by an add-type role unit and patched field by field by a modify-type one.
	/// </summary>
	public CacheRoler roleInfo = new CacheRoler();
	
	/// <summary>
	/// Heroes keyed by their database id (soul.id, not the config soulId); null until mStart runs.
	/// </summary>
	public Dictionary<long, CacheSoul> herosDic;
	
	/// <summary>
	/// Bag items keyed by item database id; null until mStart runs.
	/// </summary>
	public Dictionary<long, CacheItem> itemsDic;

	//主线引导
	public  int guideId = 1;
	//主线升级奖励
	public CommonReward roleLevelUpReward;

	/// <summary>
	/// Stages keyed by ectypeId; null until mStart runs.
	/// </summary>
	public Dictionary<int, CacheEctype> ectypeDic;

	/// <summary>
	/// Expeditions keyed by expeditionDbId; null until mStart runs.
	/// </summary>
	public Dictionary<long,CacheExpedition> expeditionDic;

	public MailModel mailModel = new MailModel();
	
	public LevelRewardModel levelRewardModel = new LevelRewardModel();
	
	public SevenLandrewardModel sevenLandRewardModel = new SevenLandrewardModel();

	public MainUIModel mainUiModel = new MainUIModel();

	public FocusOnGooglePlayModel focusOnGooglePlayModel = new FocusOnGooglePlayModel();
	
	//跑马灯信息
	public List<com.torlebex.xxjn.proto.Message> mListServerMessage = new List<com.torlebex.xxjn.proto.Message>();
	
	public ExpeditionModel expeditionModel = new ExpeditionModel();
	
	/// <summary>
	/// Backing field for reddot; mStart assigns it directly, so that reset does not fire
	/// updataReddot.
	/// </summary>
	private CacheReddot _reddot;

	//战斗需要的全局数据
	public GlobalShareFightData shareFightData = Singleton<GlobalShareFightData>.Instance;

	/// <summary>
	/// The setter logs the new type and then notifies updataReddot. The value must be non-null,
	/// because its type is read before the callback runs.
	/// </summary>
	public CacheReddot reddot {
		set {
			_reddot = value;
			Debugger.Log ("-------------------------------------" + _reddot.type.ToString ());
			if (updataReddot != null) {
				updataReddot (null);
			}
		}
		get {
			return _reddot;
		}
	}
	
	/// <summary>
	/// Parses acountInfo.chapterStarRec, which must hold a JSON array, and converts each element
	/// with AsInt. Numbers and numeric strings, such as the ones AddChapterBoxInfo writes, both
	/// come back as ints; for example [3,"7"] yields 3 and 7.
	/// </summary>
	public List<int> GetAllFuBenBoxProgress(){
		string s = GameMain.Instance.dataPool.acountInfo.chapterStarRec;
		JSONArray rewardList = JSON.Parse(s).AsArray;
		List<int> box_progress = new List<int>();
		foreach(JSONNode box in rewardList)
		{
			box_progress.Add(box.AsInt);
		}
		return box_progress;
	}

	/// <summary>
	/// Returns the list object held by acountInfo itself, so changes a caller makes to it show up
	/// there.
	/// </summary>
	public List<NotifyActivity> getAllActivity(){
		List<NotifyActivity> Activity = GameMain.Instance.dataPool.acountInfo.activity;
		return Activity;
	}
	
	/// <summary>
	/// Round-trips chapterStarRec through SimpleJSON: it parses the text, appends rewardId as a
	/// string element, and writes the serialized array back. Ids are not checked for duplicates, so
	/// adding the same id twice stores it twice.
	/// </summary>
	public void AddChapterBoxInfo(int rewardId){
		string s = GameMain.Instance.dataPool.acountInfo.chapterStarRec;
		
		JSONArray boxes = JSON.Parse(s).AsArray;
		boxes.Add(rewardId+string.Empty);
		string r = boxes.ToString();
		GameMain.Instance.dataPool.acountInfo.chapterStarRec = r;
		
	}

	/// <summary>
	/// Must run before handleCache, which indexes these dictionaries without null checks. It also
	/// initializes the ship, ship-skill and ship-equipment managers and resets the reddot. Calling
	/// it again discards every cached hero, item, stage and expedition.
	/// </summary>
	public void mStart(){
		herosDic = new Dictionary<long, CacheSoul>();
		Singleton<ShipMgr> .Instance.Init();
		Singleton<ShipSkillMgr>.Instance.Init();
		Singleton<ShipEquipPackage>.Instance.Init();
		itemsDic = new Dictionary<long, CacheItem>();
		ectypeDic = new Dictionary<int, CacheEctype>();
		expeditionDic  = new Dictionary<long, CacheExpedition>();
		_reddot = new CacheReddot();
	}
	
	/// <summary>
	/// Estimates the current server time in seconds from the last sync. For example, serverTime
	/// 1000 received at realtime 50.0 gives 1012 at realtime 62.7, because the elapsed 12.7 is
	/// truncated to 12. Before any sync the result is just the whole seconds since startup.
	/// </summary>
	public int GetServerTime(){
		return serverTime + (int)(Time.realtimeSinceStartup - startServerTime);
	}

	/// <summary>
	/// Applies one server cache response. Each CacheUnit has an optType: 1 adds new records, 2
	/// patches existing ones, 3 deletes them, and any other value is skipped. Every non-null
	/// section of a unit (role, soul, item, stage, expedition, ship, ship skill, ship equipment,
	/// reddot) is handled in turn, so a single unit can touch several stores.
	/// </summary>
	public void handleCache(CacheResponse vo){
		// A tm of zero leaves the clock as it is. Otherwise the timestamp and the local reference
		// point are reset together, which keeps GetServerTime consistent.
		if (vo.tm > 0) {
			serverTime = vo.tm;
			startServerTime = Time.realtimeSinceStartup;
		}
		foreach (CacheUnit cache in vo.cache) {
			if (cache.optType == 1) {
				if (cache.soul != null) {
					// Adding a hero whose id is already cached keeps the existing object and
					// ignores the incoming one.
					if(!herosDic.ContainsKey(cache.soul.id)){
						herosDic.Add(cache.soul.id, cache.soul);
						Debugger.Log ( " cache.soul.id "+cache.soul.id +" cache.soul.soulId "
						               +cache.soul.soulId+" cache.soul.quality "+cache.soul.quality);
					}
				}
				
				if (cache.item != null) {
					// Existing items are left untouched, and the bag add signal fires only when an
					// item is actually inserted.
					if(!itemsDic.ContainsKey(cache.item.id)){
						itemsDic.Add(cache.item.id, cache.item);
						//更新防守阵容碎片
						Messenger.Broadcast(NotiConst.gameModel_bagModel_addone_item_Signal);
					}
				}

				if (cache.ectype != null) {
					if(!ectypeDic.ContainsKey(cache.ectype.ectypeId)){
						ectypeDic.Add(cache.ectype.ectypeId, cache.ectype);
					}
				}

				if (cache.expedition != null) {
					if(!expeditionDic.ContainsKey(cache.expedition.expeditionDbId)){
						expeditionDic.Add(cache.expedition.expeditionDbId, cache.expedition);
					}
				}
				
				// An added role replaces roleInfo with the incoming object and copies every field
				// into roleModel. The optType 2 branch, by contrast, copies only the fields marked
				// as specified.
				if (cache.roler != null) {
					roleInfo = cache.roler;
					roleModel.nickname = cache.roler.nickname;
					roleModel.ex = cache.roler.exp;
					roleModel.level = cache.roler.level;
					roleModel.avatarId = cache.roler.avatarId;
					roleModel.vipLv = cache.roler.vipLv;
					
					roleModel.gold = cache.roler.gold;
					roleModel.diamond = cache.roler.diamond;
					roleModel.energy = cache.roler.energy;
					roleModel.elem = cache.roler.elem;
					roleModel.jade = cache.roler.jade;
					
					roleModel.vipExp = cache.roler.vipExp;
					roleModel.goldBuyNum = cache.roler.goldBuyNum;
					roleModel.energyBuyNum = cache.roler.energyBuyNum;
					roleModel.monthCardDays = cache.roler.monthCardDays;
					roleModel.monthCardRec = cache.roler.monthCardRec;
					roleModel.monthCardId = cache.roler.monthCardId;
					roleModel.headframe = cache.roler.headframe;
					
					roleModel.tower = cache.roler.tower;
					
					roleModel.arenaScore = cache.roler.arenaScore;
					
					roleModel.signInDays = cache.roler.signInDays;
					roleModel.signIned = cache.roler.signIned;

					roleModel.signInBuDays = cache.roler.signInBuDays;
					roleModel.signInTodayBuDaysYet = cache.roler.signInTodayBuDaysYet;
					roleModel.fashion = cache.roler.fashion;
					
					// The online reward id and its remaining seconds are passed together through
					// SetOnLineReward rather than assigned separately.
					roleModel.SetOnLineReward(cache.roler.onlineId,cache.roler.onlineLeftSecs);
					roleModel.gundamMetal = cache.roler.gundamMetal;
					roleModel.union_id = cache.roler.union_id;
					roleModel.union_job = cache.roler.union_job;
					roleModel.union_donate = cache.roler.union_donate;
					
					roleModel.union_last_gold_donate_time = cache.roler.union_last_gold_donate_time;
					roleModel.union_last_diamond_donate_time = cache.roler.union_last_diamond_donate_time;
					roleModel.union_money = cache.roler.union_money;
					roleModel.union_name = cache.roler.union_name;
					roleModel.battle_power = cache.roler.battle_power;
					roleModel.manuSingleNum = cache.roler.manuSingleNum;
					roleModel.manuTenNum = cache.roler.manuTenNum;
					
					roleModel.fist_money = cache.roler.fist_money;
					roleModel.fist_money_max = cache.roler.fist_money_max;
					
					roleModel.login_reward_next_receive_need_day = cache.roler.login_reward_next_receive_need_day;
					roleModel.login_reward_can_receive_id = cache.roler.login_reward_can_receive_id;

					roleModel.exchangeCodeState = cache.roler.exchange_code_is_open;
					roleModel.change_names = cache.roler.change_names;
					roleModel.is_facebook_gift = cache.roler.is_facebook_gift;
					roleModel.is_comment = cache.roler.is_comment;
					roleModel.event_double_drop_num = cache.roler.event_double_drop_num;

					roleModel.event_double_drop_today_buy_num = cache.roler.event_double_drop_today_buy_num;
					roleModel.is_active = cache.roler.is_active;

					Debugger.Log (" 当前 高达姆 合金 数量是 => "+ roleModel.gundamMetal);
					
					TalkingDataManager.setAccountName (roleInfo.nickname);
					TalkingDataManager.setAccountLevel (roleInfo.level);
				}
				
				if (cache.ship != null) {
					// A ship is built only when ShipMgr has no ship with this database id. The
					// config lookup must find a match, because the equip-slot builder below calls
					// into it for every slot.
					if (Singleton<ShipMgr>.Instance.GetByDBID (cache.ship.id) == null) {
						CfgShipVo config = Singleton<StaticDataPool>.Instance.configShipPool._datapool.Find (x => x.id == cache.ship.shipId);
						Ship ship = new Ship ();
						ship.dbId = cache.ship.id;
						ship.shipId = cache.ship.shipId;
						ship.onBattle = cache.ship.onBattle == 1 ? true : false;
						ship.onExpedition = cache.ship.onExpedition == 1 ? true : false;
						ship.durable = cache.ship.durable;
						ship.level = cache.ship.level;
						// Skill slots pair skillFieldUnlock with skillId by index: an unlock value
						// of 0 means locked and any other value means unlocked. skillId needs at
						// least as many entries as skillFieldUnlock. For example, unlock [1,0]
						// with skillId [55,0] gives an unlocked slot holding 55 and a locked slot
						// holding 0.
						ship.skill_slots = cache.ship.skillFieldUnlock.Select ((t, index) => {
							ShipSkillSlot shipSkillSlot = new ShipSkillSlot { isLock = t == 0 ? true : false, skillDbId = cache.ship.skillId [index] };
							return shipSkillSlot;	
						}).ToArray<ShipSkillSlot> ();
						// The equip slot lock state comes from the ship config, not from the
						// server. A GetEquipSlotState(index) of 0 locks the slot; any other value
						// unlocks it and is cast to ShipEquipType for the slot. The server
						// supplies only the equipped database id.
						ship.equip_slots = cache.ship.equipId.Select ((t, index) => {
							ShipEquipSlot shipEquipSlot = new ShipEquipSlot { shipEquipDbId = cache.ship.equipId [index] };
							int state = config.GetEquipSlotState (index);
							shipEquipSlot.isLock = state==0?true : false ;
							if(!shipEquipSlot.isLock){
								shipEquipSlot.shipEquipType = (ShipEquipType)state;
							}
							return shipEquipSlot;
						}).ToArray<ShipEquipSlot> ();
						Singleton<ShipMgr>.Instance.Add (cache.ship.id, ship);
					}
				}
				if (cache.shipskill != null) {
					// Ship skills are matched by database id directly in the skills list, and ids
					// already present are skipped.
					if (Singleton<ShipSkillMgr>.Instance.skills.Find (t => t.shipSkillDbId == cache.shipskill.id) == null) {
						Debugger.Log ("Add cache.shipskill.id" + cache.shipskill.id + " cache.shipskill.skillId " + cache.shipskill.skillId);
						Singleton<ShipSkillMgr>.Instance.skills.Add (new ShipSkill {
							shipSkillDbId = cache.shipskill.id,
							shipSkillId = cache.shipskill.skillId,
							skillLv = cache.shipskill.skillLv
						});
					}
				}
				if (cache.shipEquipItem != null) {
					// Ship equipment is added only when the package has nothing with this database
					// id.
					if (Singleton<ShipEquipPackage>.Instance.GetByDBID (cache.shipEquipItem.id) == null) {
						ShipEquip shipEquip = new ShipEquip ();
						shipEquip.shipEquipDbId = cache.shipEquipItem.id;
						shipEquip.shipEquipId = cache.shipEquipItem.itemId;
						shipEquip.ownerId = cache.shipEquipItem.ownerId;
						Singleton<ShipEquipPackage>.Instance.AddItem (shipEquip);
					}
				}

				if (cache.reddot != null) {
					// Reminder states are sampled before the new reddot is assigned and again
					// afterwards, and a notice is sent only for a reminder that goes from off to
					// on. For example, an energy reminder that is false before and true after
					// sends its notice; one that is true both times sends nothing, so repeated
					// pushes do not repeat the notice.
					bool isNotReddotManu = GameTools.GetRubyReminderView (RubyType.DIAMOND_MANU);
					bool isNotReddotEnergy = GameTools.GetRubyReminderView (RubyType.ENERGY);
					bool isNotReddotExpedition = GameTools.GetRubyReminderView (RubyType.EXPEDITION);
					// Assigns through the property setter, so updataReddot fires here.
					reddot = cache.reddot;
					reddotReminderValue = reddot.type;
					//判断是否首冲
					if(GameTools.GetRubyView(RubyType.FIRST_RECHARGE)){
						GameMain.Instance.dataPool.acountInfo.is_first_recharge = true;
						GameMain.Instance.dataPool.acountInfo.first_recharge_gift = false;
						GameMain.Instance.dataPool.acountInfo.is_overflow_gift = false;
					}

					// All three notices are skipped while GameDataManager has no game data,
					// because each call reads its enable setting from it.
					if (Singleton<GameDataManager>.Instance.gameData != null) {
						//收到免费建造推送
						if (!isNotReddotManu && GameTools.GetRubyReminderView (RubyType.DIAMOND_MANU)) {//收到免费建造推送
							PlatformManager.sendNotice (Singleton<GameDataManager>.Instance.gameData.bNoticeBuildFreeEnable, 51586);
						}
						//收到精力补充推送
						if (!isNotReddotEnergy && GameTools.GetRubyReminderView (RubyType.ENERGY)) {//收到精力补充推送
							PlatformManager.sendNotice (Singleton<GameDataManager>.Instance.gameData.bNoticeEnergySupplyEnable, 51587);
						}
						//收到远征完成推送
						if (!isNotReddotExpedition && GameTools.GetRubyReminderView (RubyType.EXPEDITION)) {//收到远征完成推送
							PlatformManager.sendNotice (Singleton<GameDataManager>.Instance.gameData.bNoticeExpeditionCompleteEnable, 51589);
						}
					}
				}

				//添加成就任务
				if (cache.taskCompleteTip != null) {
					// Achievement tips are raised only from add-type units.
					Singleton<SceneMgr>.Instance.CreateAchievementTip (cache.taskCompleteTip.type);
				}
				
			} else if (cache.optType == 2) {//修改值
				// Each role field is copied only when its Specified flag is set, and always into
				// both roleInfo and roleModel so the two stay in step.
				if (cache.roler != null) {
					if (cache.roler.nicknameSpecified) {
						roleInfo.nickname = cache.roler.nickname;
						roleModel.nickname = cache.roler.nickname;
						TalkingDataManager.setAccountName (roleInfo.nickname);
					}
					if (cache.roler.expSpecified) {
						roleInfo.exp = cache.roler.exp;
						roleModel.ex = cache.roler.exp;
					}      
					if (cache.roler.levelSpecified) {
						roleInfo.level = cache.roler.level;
						roleModel.level = cache.roler.level;

						TalkingDataManager.setAccountLevel (roleInfo.level);
						// Level is the only role field in this branch that broadcasts its own
						// signal.
						Messenger.Broadcast (NotiConst.gameModel_PlayInfo_Level_Signal);
					}

					if (cache.roler.avatarIdSpecified) {
						roleInfo.avatarId = cache.roler.avatarId;
						roleModel.avatarId = cache.roler.avatarId;
					}
					
					if (cache.roler.vipLvSpecified) {
						roleInfo.vipLv = cache.roler.vipLv;
						roleModel.vipLv = cache.roler.vipLv;
					}
					
					if (cache.roler.goldSpecified) {
						roleInfo.gold = cache.roler.gold;
						roleModel.gold = cache.roler.gold;
					}
					
					if (cache.roler.diamondSpecified) {
						// A drop in diamonds is reported as spending the difference; for example,
						// 500 to 320 reports 180. Increases are not reported. The comparison has
						// to come before the assignment below, which overwrites the old value.
						if(roleInfo.diamond > cache.roler.diamond){

							TalkingDataManager.OnCostDiamond(roleInfo.diamond - cache.roler.diamond);

						}
						roleInfo.diamond = cache.roler.diamond;
						roleModel.diamond = cache.roler.diamond;
					}
					if (cache.roler.energySpecified) {
						
						// The energy-full notice is sent only when energy crosses the display
						// limit for the current level. With a limit of 100, going from 95 to 100
						// or more sends it, while 100 to 120 or 60 to 90 does not. The old value
						// is read before roleInfo.energy is overwritten.
						if(cache.roler.energy > roleInfo.energy)
						{
							if(roleInfo.energy < Formula.GetCurShowEnergyLimit (roleInfo.level)){
								if(cache.roler.energy >= Formula.GetCurShowEnergyLimit (roleInfo.level)){
									
									if (Singleton<GameDataManager>.Instance.gameData != null)
									{
										PlatformManager.sendNotice(Singleton<GameDataManager>.Instance.gameData.bNoticeEnergyFullEnable, 51588);
									}
								}
							}
						}
						
						roleInfo.energy = cache.roler.energy;
						roleModel.energy = cache.roler.energy;
					}
					
					if (cache.roler.elemSpecified) {
						roleInfo.elem = cache.roler.elem;
						roleModel.elem = cache.roler.elem;
					}
					
					if (cache.roler.jadeSpecified) {
						roleInfo.jade = cache.roler.jade;
						roleModel.jade = cache.roler.jade;
					}
					
					if (cache.roler.vipExpSpecified) {
						roleInfo.vipExp = cache.roler.vipExp;
						roleModel.vipExp = cache.roler.vipExp;
					}
					if (cache.roler.goldBuyNumSpecified) {
						roleInfo.goldBuyNum = cache.roler.goldBuyNum;
						roleModel.goldBuyNum = cache.roler.goldBuyNum;
					}
					if (cache.roler.energyBuyNumSpecified) {
						roleInfo.energyBuyNum = cache.roler.energyBuyNum;
						roleModel.energyBuyNum = cache.roler.energyBuyNum;
					}
					if (cache.roler.monthCardDaysSpecified) {
						roleInfo.monthCardDays = cache.roler.monthCardDays;
						roleModel.monthCardDays = cache.roler.monthCardDays;
					}
					if (cache.roler.monthCardRecSpecified) {
						roleInfo.monthCardRec = cache.roler.monthCardRec;
						roleModel.monthCardRec = cache.roler.monthCardRec;
					}
					if (cache.roler.monthCardIdSpecified) {
						roleInfo.monthCardId = cache.roler.monthCardId;
						roleModel.monthCardId = cache.roler.monthCardId;
					}
					if (cache.roler.headframeSpecified) {
						roleInfo.headframe = cache.roler.headframe;
						roleModel.headframe = cache.roler.headframe;
					}
					// Tower has no Specified flag, so an update is recognized by a non-empty list;
					// an empty list leaves the current entries in place. Both lists are cleared
					// and refilled rather than reassigned, so anything already holding them sees
					// the new entries.
					if (cache.roler.tower != null && cache.roler.tower.Count>0) {
						Debugger.Log("....................... 更新 爬塔可挑战人员信息");
						//运行时 不能直接 替换LIST
						roleInfo.tower.Clear();
						roleInfo.tower.AddRange(cache.roler.tower);
						roleModel.tower.Clear();
						roleModel.tower.AddRange(cache.roler.tower);
					}
					if (cache.roler.arenaScoreSpecified) {
						roleInfo.arenaScore = cache.roler.arenaScore;
						roleModel.arenaScore = cache.roler.arenaScore;
					}
					if (cache.roler.signInDaysSpecified) {
						roleInfo.signInDays = cache.roler.signInDays;
						roleModel.signInDays = cache.roler.signInDays;
					}
					if (cache.roler.signInedSpecified) {
						roleInfo.signIned = cache.roler.signIned;
						roleModel.signIned = cache.roler.signIned;
					}
					if (cache.roler.signInBuDaysSpecified) {
						roleInfo.signInBuDays = cache.roler.signInBuDays;
						roleModel.signInBuDays = cache.roler.signInBuDays;
					}
					if (cache.roler.signInTodayBuDaysYetSpecified) {
						roleInfo.signInTodayBuDaysYet = cache.roler.signInTodayBuDaysYet;
						roleModel.signInTodayBuDaysYet = cache.roler.signInTodayBuDaysYet;
					}
					if (cache.roler.fashionSpecified) {
						roleInfo.fashion = cache.roler.fashion;
						roleModel.fashion = cache.roler.fashion;
					}
					if (cache.roler.onlineIdSpecified) {
						roleInfo.onlineId = cache.roler.onlineId;
						roleInfo.onlineLeftSecs = cache.roler.onlineLeftSecs;
						roleModel.SetOnLineReward(cache.roler.onlineId,cache.roler.onlineLeftSecs);
					}
					if (cache.roler.gundamMetalSpecified) {
						roleInfo.gundamMetal = cache.roler.gundamMetal;
						roleModel.gundamMetal = cache.roler.gundamMetal;
					}
					if (cache.roler.union_idSpecified) {
						roleInfo.union_id = cache.roler.union_id;
						roleModel.union_id = cache.roler.union_id;
					}
					if (cache.roler.union_jobSpecified) {
						roleInfo.union_job = cache.roler.union_job;
						roleModel.union_job = cache.roler.union_job;
					}
					if (cache.roler.union_donateSpecified) {
						roleInfo.union_donate = cache.roler.union_donate;
						roleModel.union_donate = cache.roler.union_donate;
					}
					if (cache.roler.union_last_gold_donate_timeSpecified) {
						roleInfo.union_last_gold_donate_time = cache.roler.union_last_gold_donate_time;
						roleModel.union_last_gold_donate_time = cache.roler.union_last_gold_donate_time;
					}
					if (cache.roler.union_last_diamond_donate_timeSpecified) {
						roleInfo.union_last_diamond_donate_time = cache.roler.union_last_diamond_donate_time;
						roleModel.union_last_diamond_donate_time = cache.roler.union_last_diamond_donate_time;
					}
					if (cache.roler.union_moneySpecified) {
						roleInfo.union_money = cache.roler.union_money;
						roleModel.union_money = cache.roler.union_money;
					}
					if (cache.roler.union_nameSpecified) {
						roleInfo.union_name = cache.roler.union_name;
						roleModel.union_name = cache.roler.union_name;
					}
					if(cache.roler.battle_powerSpecified){
						roleInfo.battle_power = cache.roler.battle_power;
						roleModel.battle_power = cache.roler.battle_power;
					}
					if(cache.roler.manuSingleNumSpecified){
						roleInfo.manuSingleNum = cache.roler.manuSingleNum;
						roleModel.manuSingleNum = cache.roler.manuSingleNum;
					}
					if(cache.roler.manuTenNumSpecified){
						roleInfo.manuTenNum = cache.roler.manuTenNum;
						roleModel.manuTenNum = cache.roler.manuTenNum;
					}
					if(cache.roler.fist_moneySpecified){
						roleInfo.fist_money = cache.roler.fist_money;
						roleModel.fist_money = cache.roler.fist_money;
					}
					if(cache.roler.fist_money_maxSpecified){
						roleInfo.fist_money_max = cache.roler.fist_money_max;
						roleModel.fist_money_max = cache.roler.fist_money_max;
					}
					if(cache.roler.login_reward_next_receive_need_daySpecified){
						roleInfo.login_reward_next_receive_need_day = cache.roler.login_reward_next_receive_need_day;
						roleModel.login_reward_next_receive_need_day = cache.roler.login_reward_next_receive_need_day;
					}
					if(cache.roler.login_reward_can_receive_idSpecified){
						roleInfo.login_reward_can_receive_id = cache.roler.login_reward_can_receive_id;
						roleModel.login_reward_can_receive_id = cache.roler.login_reward_can_receive_id;
					}
					if(cache.roler.change_namesSpecified){
						roleInfo.change_names = cache.roler.change_names;
						roleModel.change_names = cache.roler.change_names;
					}
					if(cache.roler.is_facebook_giftSpecified){
						roleInfo.is_facebook_gift = cache.roler.is_facebook_gift;
						roleModel.is_facebook_gift = cache.roler.is_facebook_gift;
					}
					if(cache.roler.is_commentSpecified){
						roleInfo.is_comment = cache.roler.is_comment;
						roleModel.is_comment = cache.roler.is_comment;
					}
					if(cache.roler.event_double_drop_numSpecified){
						roleInfo.event_double_drop_num = cache.roler.event_double_drop_num;
						roleModel.event_double_drop_num = cache.roler.event_double_drop_num;
					}
					if(cache.roler.event_double_drop_today_buy_numSpecified){
						roleInfo.event_double_drop_today_buy_num = cache.roler.event_double_drop_today_buy_num;
						roleModel.event_double_drop_today_buy_num = cache.roler.event_double_drop_today_buy_num;
					}
					if(cache.roler.is_activeSpecified){
						roleInfo.is_active = cache.roler.is_active;
						roleModel.is_active = cache.roler.is_active;
					}
					// Runs after the role block even when no field was specified.
					roleModel.Update();
				}
				
				if (cache.soul != null) {
					// The soul must already be in herosDic from an earlier add, otherwise the
					// indexer throws KeyNotFoundException. The cached object is changed in place,
					// so every holder of that reference sees the update.
					CacheSoul soul = herosDic [cache.soul.id];

					if (cache.soul.idSpecified) {
						soul.id = cache.soul.id;
					}
					
					if (cache.soul.soulIdSpecified) {
						soul.soulId = cache.soul.soulId;

					}
					if (cache.soul.levelSpecified) {
						soul.level = cache.soul.level;
					}
					
					if (cache.soul.expSpecified) {
						soul.exp = cache.soul.exp;
					}
					
					if (cache.soul.equipsSpecified) {
						soul.equips = cache.soul.equips;
					}
					if (cache.soul.remouldSpecified) {
						soul.remould = cache.soul.remould;
					}
					if (cache.soul.qualitySpecified) {
						soul.quality = cache.soul.quality;
					}
					if (cache.soul.deadsSpecified) {
						soul.deads = cache.soul.deads;
					}
					if (cache.soul.fashionSpecified) {
						soul.fashion = cache.soul.fashion;
					}
					if (cache.soul.skill_lv_1Specified) {
						Debugger.Log("handleCache cache.soul.skill_lv_1 "+cache.soul.skill_lv_1);
						soul.skill_lv_1 = cache.soul.skill_lv_1;
					}

					if (cache.soul.skill_lv_2Specified) {
						Debugger.Log("handleCache cache.soul.skill_lv_2 "+cache.soul.skill_lv_2);

						soul.skill_lv_2 = cache.soul.skill_lv_2;
					}
					if (cache.soul.skill_lv_3Specified) {
						Debugger.Log("handleCache cache.soul.skill_lv_3 "+cache.soul.skill_lv_3);

						soul.skill_lv_3 = cache.soul.skill_lv_3;
					}
					if (cache.soul.skill_lv_4Specified) {
						Debugger.Log("handleCache cache.soul.skill_lv_4 "+cache.soul.skill_lv_4);

						soul.skill_lv_4 = cache.soul.skill_lv_4;
					}
					if (cache.soul.skill_lv_5Specified) {
						Debugger.Log("handleCache cache.soul.skill_lv_5 "+cache.soul.skill_lv_5);

						soul.skill_lv_5 = cache.soul.skill_lv_5;
					}
					if (cache.soul.battleStateSpecified) {
						Debugger.Log("handleCache cache.soul.skill_lv_5 "+cache.soul.skill_lv_5);

						soul.battleState = cache.soul.battleState;
					}
					if (cache.soul.refactor_numSpecified) {
						Debugger.Log("handleCache cache.soul.refactor_num "+cache.soul.refactor_num);
						
						soul.refactor_num= cache.soul.refactor_num;
					}
					if (cache.soul.refactor_hp_preparedSpecified) {
						Debugger.Log("handleCache cache.soul.refactor_hp_prepared "+cache.soul.refactor_hp_prepared);
						
						soul.refactor_hp_prepared= cache.soul.refactor_hp_prepared;
					}
					if (cache.soul.refactor_atk_preparedSpecified) {
						Debugger.Log("handleCache cache.soul.refactor_atk_prepared "+cache.soul.refactor_atk_prepared);
						
						soul.refactor_atk_prepared= cache.soul.refactor_atk_prepared;
					}
					if (cache.soul.refactor_def_preparedSpecified) {
						Debugger.Log("handleCache cache.soul.refactor_def_prepared "+cache.soul.refactor_def_prepared);
						
						soul.refactor_def_prepared= cache.soul.refactor_def_prepared;
					}
					if (cache.soul.refactor_light_resist_preparedSpecified) {
						Debugger.Log("handleCache cache.soul.refactor_light_resist_prepared "+cache.soul.refactor_light_resist_prepared);

						soul.refactor_light_resist_prepared= cache.soul.refactor_light_resist_prepared;
					}
					if (cache.soul.refactor_hpSpecified) {
						Debugger.Log("handleCache cache.soul.refactor_hp "+cache.soul.refactor_hp);
						
						soul.refactor_hp= cache.soul.refactor_hp;
					}
					if (cache.soul.refactor_atkSpecified) {
						Debugger.Log("handleCache cache.soul.refactor_atk "+cache.soul.refactor_atk);
						
						soul.refactor_atk= cache.soul.refactor_atk;
					}
					if (cache.soul.refactor_defSpecified) {
						Debugger.Log("handleCache cache.soul.refactor_def "+cache.soul.refactor_def);
						
						soul.refactor_def= cache.soul.refactor_def;
					}
					if (cache.soul.refactor_light_resistSpecified) {
						Debugger.Log("handleCache cache.soul.refactor_light_resist "+cache.soul.refactor_light_resist);

						soul.refactor_light_resist= cache.soul.refactor_light_resist;
					}
					// Broadcast once per patched soul with its database id, whether or not any
					// field actually changed.
					Messenger.Broadcast<long>(NotiConst.gameModel_soul_changeSingal, cache.soul.id);
				}
				
				if (cache.item != null) {
					// As with souls, the item must already be cached. One bag change signal
					// follows the patch.
					CacheItem item = itemsDic [cache.item.id];
					
					if (cache.item.idSpecified) {
						item.id = cache.item.id;
					}
					
					if (cache.item.itemIdSpecified) {
						item.itemId = cache.item.itemId;
					}
					
					if (cache.item.numSpecified) {
						item.num = cache.item.num;
					}
					
					if (cache.item.levelSpecified) {
						item.level = cache.item.level;
					}
					
					if (cache.item.ownerIdSpecified) {
						item.ownerId = cache.item.ownerId;
					}

					if (cache.item.sellPriceSpecified) {
						item.sellPrice = cache.item.sellPrice;
					}

					Messenger.Broadcast (NotiConst.gameModel_bagModel_changeone_item_Signal);
				}
				if (cache.ectype != null) {
					CacheEctype ectype = ectypeDic [cache.ectype.ectypeId];
					
					if (cache.ectype.ectypeIdSpecified) {
						ectype.ectypeId = cache.ectype.ectypeId;
					}
					
					if (cache.ectype.starSpecified) {
						// oldstar is read before the assignment at the end of this block, which is
						// what lets the first-star transition from 0 to 1 be detected.
						int oldstar = ectype.star;
						if (oldstar==0 && cache.ectype.star == 1) {
							//第一次从未点亮状态到单星

							//判断是否是第一次从无法攻打状态设置为可攻打的关卡
							EctypeChapterInfo chapter = Singleton<EctypeModel>.Instance.getChapter (cache.ectype.ectypeId);
							// Unlock handling runs only when this stage is the furthest attackable
							// stage in the furthest attackable chapter, and getChapter must return
							// a chapter for it. If the stage is also the chapter's last, selection
							// moves to the next chapter and its unlock effect is flagged.
							// Otherwise selection moves to the next stage in the same chapter,
							// with that stage's creation effect flagged.
							if (chapter.chapterId == com.lorlatra.battlemodule.Util.GetMaxCanAttackChapterId () 
							    && cache.ectype.ectypeId == com.lorlatra.battlemodule.Util.GetMaxCanAttackEctypeId ()) {
								//判断是否为最新攻打成功的关卡
								if (chapter.lastEctype.ectypeId == cache.ectype.ectypeId) {
									Debugger.Log ("之前选择的章节是" + Singleton<EctypeModel>.Instance.curSelectChapter.chapterId);
									//设置了新的章节解锁
									Singleton<EctypeModel>.Instance.curSelectChapter = Singleton<EctypeModel>.Instance.NextChapter (chapter.chapterId, true);
									//显示解锁动画
									Singleton<EctypeModel>.Instance.curSelectChapter.needShowEffect = true;
									Debugger.Log ("章节" + Singleton<EctypeModel>.Instance.curSelectChapter.chapterId + "解锁");
								} else {
									Debugger.Log ("之前选择的关卡是" + chapter.select_ectype.ectypeId);
									//设置了新的关卡解锁
									chapter.select_ectype = chapter.NextEctypeUnitInfo (chapter.select_ectype.ectypeId, true);
									//显示解锁动画
									chapter.select_ectype.needShowCreateEffect = true;
									Debugger.Log ("关卡" + chapter.select_ectype.ectypeId + "解锁");
								}
							}
						}

						ectype.star = cache.ectype.star;
					}
					
					if (cache.ectype.dayAtkNumSpecified) {
						ectype.dayAtkNum = cache.ectype.dayAtkNum;
					}
					if (cache.ectype.dayResetNumSpecified) {
						ectype.dayResetNum = cache.ectype.dayResetNum;
					}
				}

				if (cache.expedition != null) {
					// The expedition must already be cached under this database id.
					CacheExpedition expedition = expeditionDic [cache.expedition.expeditionDbId];
					
					if (cache.expedition.expeditionIdSpecified) {
						expedition.expeditionId = cache.expedition.expeditionId;
					}
					
					if (cache.expedition.expeditionDbIdSpecified) {
						expedition.expeditionDbId = cache.expedition.expeditionDbId;
					}
					
					if (cache.expedition.startTimeSpecified) {
						expedition.startTime = cache.expedition.startTime;
					}
					
					// The soul id list has no Specified flag: a non-empty list replaces the
					// contents in place, while an empty one keeps the current ids.
					if (cache.expedition.soulDbId != null && cache.expedition.soulDbId.Count>0) {
						expedition.soulDbId.Clear();
						foreach(long soulDbId in cache.expedition.soulDbId){
							expedition.soulDbId.Add(soulDbId);
						}
					}
					
					if (cache.expedition.shipDbIdSpecified) {
						expedition.shipDbId = cache.expedition.shipDbId;
					}
				}

				if (cache.ship != null) {
					// The ship must already exist in ShipMgr, because the result is dereferenced
					// directly.
					Ship ship = Singleton<ShipMgr>.Instance.GetByDBID (cache.ship.id);
					
					if (cache.ship.levelSpecified) {
						ship.level = cache.ship.level;
					}

					if (cache.ship.shipIdSpecified) {
						ship.shipId = cache.ship.shipId;
					}

					if (cache.ship.onBattleSpecified) {
						ship.onBattle = cache.ship.onBattle == 1 ? true : false;
					}
					
					// Skill ids, unlock states and equip ids each overwrite slots by index from 0.
					// The existing slot arrays must be at least as long as the incoming lists, and
					// slots past the end of a shorter list keep their values. For example, equipId
					// [9,0] on a ship with three slots updates only slots 0 and 1.
					if (cache.ship.skillId != null && cache.ship.skillId.Count > 0) {
						for(int i = 0 ; i < cache.ship.skillId.Count ; i++){
							long dbId = cache.ship.skillId[i];
							ship.skill_slots[i].skillDbId = dbId;
						}
					}

					if (cache.ship.onExpeditionSpecified) {
						ship.onExpedition = cache.ship.onExpedition == 1 ? true : false;
					}
					if (cache.ship.levelSpecified) {
						ship.level = cache.ship.level;
					}
					
					if (cache.ship.skillFieldUnlock != null && cache.ship.skillFieldUnlock.Count > 0) {
						for(int i = 0 ; i < cache.ship.skillFieldUnlock.Count ; i++){
							int lockState = cache.ship.skillFieldUnlock[i];
							ship.skill_slots[i].isLock = lockState == 0 ? true : false;
						}
					}

					if (cache.ship.durableSpecified) {
						ship.durable = cache.ship.durable;
					}
					
					if (cache.ship.equipId != null && cache.ship.equipId.Count > 0) {
						for(int i = 0 ; i < cache.ship.equipId.Count ; i++){
							long dbId = cache.ship.equipId[i];
							ship.equip_slots[i].shipEquipDbId = dbId;
						}
					}
				}

				if (cache.shipskill != null) {
					// Only the skill level can be patched; the skill must already be known to
					// ShipSkillMgr.
					ShipSkill shipSkill = Singleton<ShipSkillMgr>.Instance.GetByDBID (cache.shipskill.id);

					if (cache.shipskill.skillLvSpecified) {
						shipSkill.skillLv = cache.shipskill.skillLv;
					}
				}

				if (cache.shipEquipItem != null) {
					// Only the owner can be patched; the equipment must already be in the package.
					ShipEquip shipEquip = Singleton<ShipEquipPackage>.Instance.GetByDBID (cache.shipEquipItem.id);

					if (cache.shipEquipItem.ownerIdSpecified) {
						shipEquip.ownerId = cache.shipEquipItem.ownerId;
					}

				}

				if (cache.reddot != null) {
					// Only the type is patched, and it is changed on the existing reddot object
					// instead of through the setter, so updataReddot is not invoked here. The same
					// before-and-after sampling as in the add branch limits notices to reminders
					// that switch on.
					if(cache.reddot.typeSpecified){
						bool isNotReddotManu = GameTools.GetRubyReminderView (RubyType.DIAMOND_MANU);
						bool isNotReddotEnergy = GameTools.GetRubyReminderView (RubyType.ENERGY);
						bool isNotReddotExpedition = GameTools.GetRubyReminderView (RubyType.EXPEDITION);
						reddot.type = cache.reddot.type;
						reddotReminderValue = reddot.type;
						
						if (Singleton<GameDataManager>.Instance.gameData != null) {
							//收到免费建造推送
							if (!isNotReddotManu && GameTools.GetRubyReminderView (RubyType.DIAMOND_MANU)) {//收到免费建造推送
								PlatformManager.sendNotice (Singleton<GameDataManager>.Instance.gameData.bNoticeBuildFreeEnable, 51586);
							}
							//收到精力补充推送
							if (!isNotReddotEnergy && GameTools.GetRubyReminderView (RubyType.ENERGY)) {//收到精力补充推送
								PlatformManager.sendNotice (Singleton<GameDataManager>.Instance.gameData.bNoticeEnergySupplyEnable, 51587);
							}
							//收到远征完成推送
							if (!isNotReddotExpedition && GameTools.GetRubyReminderView (RubyType.EXPEDITION)) {//收到远征完成推送
								PlatformManager.sendNotice (Singleton<GameDataManager>.Instance.gameData.bNoticeExpeditionCompleteEnable, 51589);
							}
						}
					}
				}
				
			} else if (cache.optType == 3) {//删除操作
				// Dictionary.Remove on a missing key does nothing, so deleting an unknown record
				// is harmless for these dictionaries.
				if (cache.soul != null) {
					herosDic.Remove (cache.soul.id);
				}
				
				if (cache.item != null) {
					//map的kv
					long itemDbid = cache.item.id;

					itemsDic.Remove (cache.item.id);
					
					//清除背包tab选中状态
					if (GameMain.Instance.dataPool.packageModel.itemTabSelect != null && GameMain.Instance.dataPool.packageModel.itemTabSelect.id == itemDbid) {
						
						GameMain.Instance.dataPool.packageModel.itemTabSelect = null;
					}
					if (GameMain.Instance.dataPool.packageModel.equipTabSelect != null && GameMain.Instance.dataPool.packageModel.equipTabSelect.id == itemDbid) {
						
						GameMain.Instance.dataPool.packageModel.equipTabSelect = null;
					}
					
					if (GameMain.Instance.dataPool.packageModel.fragmentSelect != null && GameMain.Instance.dataPool.packageModel.fragmentSelect.id == itemDbid) {
						
						GameMain.Instance.dataPool.packageModel.fragmentSelect = null;
					}
					
					if (GameMain.Instance.dataPool.packageModel.drawTabSelect != null && GameMain.Instance.dataPool.packageModel.drawTabSelect.id == itemDbid) {
						
						GameMain.Instance.dataPool.packageModel.drawTabSelect = null;
					}
					
					Messenger.Broadcast (NotiConst.gameModel_bagModel_removeone_item_Signal);
				}
				if (cache.ectype != null) {
					ectypeDic.Remove (cache.ectype.ectypeId);
				}
				
				if (cache.expedition != null) {
					expeditionDic.Remove (cache.expedition.expeditionDbId);
				}

				if(cache.ship != null){
					Singleton<ShipMgr>.Instance.Remove(cache.ship.id);
				}

				if(cache.shipskill != null){
					Singleton<ShipSkillMgr>.Instance.Remove(cache.shipskill.id);
				}

				if(cache.shipEquipItem != null){
					Singleton<ShipEquipPackage>.Instance.DeleteByDbID(cache.shipEquipItem.id);
				}
			}
		}

		// The queue advances only when the head request has the same type as this response. ITEM
		// and BATTLE_RANK_DATA responses with a surplus_num other than 0 keep the head so it is
		// sent again; every other match removes it. Whatever is then at index 0 is sent. For
		// example, with queue [ITEM, X], an ITEM reply with surplus 5 resends ITEM, while surplus
		// 0 removes ITEM and sends X.
		if (cachePackerVec.Count > 0 && vo.type == cachePackerVec[0].data.type ) {
			//策划要求背包满时一键出售需要频繁发送请求
			if(vo.type==(int)CacheDataType.ITEM&&vo.surplus_num!=0){
				//一键出售 剩余件数不为零 不删除 发送下一条请求
			}
			else if(vo.type==(int)CacheDataType.BATTLE_RANK_DATA&&vo.surplus_num!=0){
				//爬塔 剩余件数不为零 不删除 发送下一条请求
			}
			else{
				cachePackerVec.Remove (cachePackerVec [0]);
			}
			if(cachePackerVec.Count>0){
				GameMain.Instance.Send(cachePackerVec[0]);
			}
		}
	}
	
	public CacheSoul HasHero (int soulId)
	{
		// Scans every hero and returns the last one whose config id equals soulId, or null if none
		// matches.
		CacheSoul temp = null;
		foreach (var soul in Singleton<DataPool>.Instance.herosDic.Values) {
			if (soul.soulId == soulId) {
				temp = soul;
			}
		}
		return temp;
	}
	
	
	
	/// <summary>
	/// These properties return the current singleton on every access instead of a field captured at
	/// construction.
	/// </summary>
	public PackageModel packageModel {
		get {
			return Singleton<PackageModel>.Instance;
		}
	}
	
	public EctypeModel ectypeModel {
		get {
			return Singleton<EctypeModel>.Instance;
		}
	}
	
	public EventModel eventModel {
		get {
			return Singleton<EventModel>.Instance;
		}
	}
	//机娘能否进行舰装 获得
	public  bool canBaoYi (long dbId)
	{
		//机娘当前的信息
		CacheSoul _soul = Singleton<DataPool>.Instance.herosDic[dbId];
		//静态数据
		ConfigHeroVo _config = GameMain.Instance.staticDataPool.configHeroPool._datapool.Find (t => t.id == _soul.soulId);
		// Starts permissive and clears the result when a restriction is unmet. A restriction value
		// of 0 means no restriction; otherwise both the level threshold and the deads threshold
		// must be reached. For example, fashion_restrict_lv 30 with fashion_restrict_deads 0 gives
		// false for a level-25 hero and true at level 30. Both the hero and its config must exist.
		bool result = true;
		if (_config.fashion_restrict_lv != 0 && _soul.level < _config.fashion_restrict_lv) {
			result = false;
		}

		if (_config.fashion_restrict_deads != 0 && _soul.deads < _config.fashion_restrict_deads){
			result = false;
		};
		
		return  result;
	}
	
	//机娘能否进行改造
	public  GaiZaoJudgeResult canGaiZao (long dbId)
	{
		
		//当前机娘信息
		CacheSoul cacheSoul = herosDic [dbId];
		// The checks run in a fixed order and return the first failure: star cap, then fragments,
		// then gold. quality is 1-based and selects the matching entry of each comma list; for
		// example, remould_num "10,20,40" at quality 2 requires 20 fragments. Gold is compared
		// against roleInfo.gold.
		if (cacheSoul.quality < SystemDataContant.soulMaxQuality) {
			ConfigHeroVo configHero = Singleton<StaticDataPool>.Instance.configHeroPool._datapool.Find (t => t.id == cacheSoul.soulId);
			int requireMaterial = int.Parse (configHero.remould_num.Split (',') [cacheSoul.quality - 1]);
			int materialNum = GameMain.Instance.dataPool.GetHeroFragMentNum (cacheSoul.soulId);
			if (materialNum >= requireMaterial) {
				int requireGold = int.Parse (configHero.remould_gold.Split (',') [cacheSoul.quality - 1]);
				if (Singleton<DataPool>.Instance.roleInfo.gold >= requireGold) {
					return GaiZaoJudgeResult.can;
				} else {
					return GaiZaoJudgeResult.gold_not_enough;
				}
			} else {
				return GaiZaoJudgeResult.material_not_enough;
			}
		} else {
			return GaiZaoJudgeResult.aleady_to_max_star;
		}
	}
	
	public double[] getHeroAttributeGrow(long dbId){
		// Returns the per-level growth as [hp, atk, def, light resist]. The base growth is the
		// entry for the current quality. The strengthening entries for every quality above the
		// config's starting quality, up to the current one, are summed and subtracted from it.
		List<double> attri = new List<double>();
		CacheSoul cacheSoul = herosDic[dbId];
		ConfigHeroVo configHero = Singleton<StaticDataPool>.Instance.configHeroPool.GetConfigHeroVo(cacheSoul.soulId);
		
		//初始星级对应三种属性的成长
		double hpGrowFromQuality = double.Parse(configHero.hp_up_lv.Split(',')[cacheSoul.quality-1], System.Globalization.CultureInfo.InvariantCulture);
		double atkGrowFromQuality = double.Parse(configHero.atk_up_lv.Split(',')[cacheSoul.quality-1], System.Globalization.CultureInfo.InvariantCulture);
		double defGrowFromQuality = double.Parse(configHero.def_up_lv.Split(',')[cacheSoul.quality-1], System.Globalization.CultureInfo.InvariantCulture);
		double lightGrowFromQuality =double.Parse(configHero.light_resist_up_lv.Split(',')[cacheSoul.quality-1], System.Globalization.CultureInfo.InvariantCulture);
		
		//突破后的额外成长
		double hpGrowFromJinJie = 0;
		double atkGrowFromJinJie = 0;
		double defGrowFromJinJie = 0;
		double lightGrowFromJinJie = 0;
		// For example, a starting quality of 2 and a current quality of 4 subtracts the entries at
		// indices 2 and 3; at the starting quality the loop body never runs.
		for(int i=(configHero.quality+1);i<=cacheSoul.quality;i++){
			hpGrowFromJinJie+=double.Parse(configHero.hp_up_streng_lv.Split(',')[i-1], System.Globalization.CultureInfo.InvariantCulture);
			atkGrowFromJinJie+=double.Parse(configHero.atk_up_streng_lv.Split(',')[i-1], System.Globalization.CultureInfo.InvariantCulture);
			defGrowFromJinJie+=double.Parse(configHero.def_up_streng_lv.Split(',')[i-1], System.Globalization.CultureInfo.InvariantCulture);
			lightGrowFromJinJie+=double.Parse(configHero.light_resist_up_streng_lv.Split(',')[i-1], System.Globalization.CultureInfo.InvariantCulture);
		}
		
		attri.Add(hpGrowFromQuality-hpGrowFromJinJie);
		attri.Add(atkGrowFromQuality-atkGrowFromJinJie);
		attri.Add(defGrowFromQuality-defGrowFromJinJie);
		attri.Add(lightGrowFromQuality-lightGrowFromJinJie);
		return attri.ToArray();
	}
	//用于详情界面计算属性
	public double[] getHeroAttribute (long dbId,bool isReally = true)
	{
		// The four main stats are base plus growth times level; for example, base hp 500 with
		// growth 12.5 at level 20 gives 750. Other stats come from the config unchanged.
		double[] attriList;
		CacheSoul cacheSoul = herosDic [dbId];
		ConfigHeroVo configHero = Singleton<StaticDataPool>.Instance.configHeroPool.GetConfigHeroVo (cacheSoul.soulId);
		double[] gros = getHeroAttributeGrow(dbId);
		double hpGro = gros[0];
		double atkGro = gros[1];
		double defGro = gros[2];
		double lightGro = gros[3];
		
		
		double hp = configHero.hp + hpGro * cacheSoul.level;
		
		double atk = configHero.atk + atkGro * cacheSoul.level;
		
		double def = configHero.def + defGro * cacheSoul.level;
		
		double light_resist = configHero.light_resist + lightGro * cacheSoul.level;
		
		double crit = configHero.crit;
		
		double dodge = configHero.dodge;
		
		double fire_range = configHero.fire_range;
		
		double move_speed = configHero.move_speed;
		
		double atk_speed = configHero.atk_speed;

		double crit_multi = configHero.crit_multi;
		
		// Order: hp, atk, def, fire range, move speed, attack speed, crit multiplier, the four
		// growths, light resist, crit, dodge. Callers read results by these positions.
		attriList = new double[]{ hp,atk,def,fire_range,move_speed,atk_speed,crit_multi,hpGro,atkGro,defGro,lightGro,light_resist,crit,dodge};
		
		// The display variant multiplies fire range, move speed, attack speed, crit multiplier,
		// crit and dodge by their SystemDataContant coefficients and leaves the rest unchanged;
		// isReally false selects it.
		double[] data = new double[]{ hp,atk,def,fire_range*SystemDataContant.fireRangeCoefficient,move_speed*SystemDataContant.moveSpeedCoefficient,atk_speed*SystemDataContant.atkSpeedCoefficient,crit_multi*SystemDataContant.critMultiCoefficient,hpGro,atkGro,defGro,lightGro,light_resist,crit*SystemDataContant.critCoefficient,dodge*SystemDataContant.dodgeCoefficient};
		
		return isReally?attriList:data;
	}
	
	public double[] getHeroEquipExternAttribute(long dbId,bool isReally = true){
		// Sums equipment bonuses in the order hp, atk, def, light resist, crit, dodge, fire range,
		// move speed, attack speed, crit multiplier. A null or empty equips string yields all
		// zeros.
		double[] attriList;
		CacheSoul cacheSoul = herosDic [dbId];
		double extraHp = 0;
		double extraAtk = 0;
		double extraDef = 0;
		double extraLight = 0;
		double extraCrit = 0;
		double extraDodge = 0;
		double extraFireRange = 0;
		double extraMoveSpeed = 0;
		double extraAtkSpeed = 0;
		double extraCritMulti = 0;
		//装备属性
		if(!string.IsNullOrEmpty(cacheSoul.equips)){
			// equips is a comma-separated list of item database ids, with 0 marking an empty slot.
			// Every non-zero id must be present in itemsDic.
			string[] equipIds = cacheSoul.equips.Split(',');
			Dictionary<int,int> attriMap = new Dictionary<int, int>();
			foreach(var str in equipIds){
				long  id = long.Parse(str);
				if(id == 0){continue;}//该装备位没有装备
				CacheItem item_ = itemsDic[id];
				ConfigItemVo configItem = Singleton<StaticDataPool>.Instance.configItemPool.GetConfigItemVo(item_.itemId);
				Cfg_Suit_Equip suitEquip = GameMain.Instance.staticDataPool.configSuitEquipPool.GetStateDataVoById(configItem.id);
				// Pieces are counted per suit id so the suit bonus below can use the number worn.
				attriMap[suitEquip.id] = !attriMap.ContainsKey(suitEquip.id) ? 1 :attriMap[suitEquip.id]+1;
				// Each piece contributes its base stat plus level times its per-level increase;
				// for example, atk 40, atk_up_lv 3 at level 5 adds 55.
				extraHp += configItem.hp + item_.level*configItem.hp_up_lv;
				extraAtk += configItem.atk + item_.level*configItem.atk_up_lv;
				extraDef += configItem.def + item_.level*configItem.def_up_lv;
				extraLight += configItem.light_resist + item_.level*configItem.light_resist_up_lv;
				extraCrit += configItem.crit;
				extraDodge += configItem.dodge;
				extraFireRange +=configItem.fire_range;
				extraMoveSpeed += configItem.move_speed;
				extraAtkSpeed += configItem.atk_speed;
				extraCritMulti +=configItem.crit_multi;
			}
			//套装额外属性
			foreach(var item in attriMap){
				// A suit bonus needs at least two pieces of the same suit and is looked up by suit
				// id and piece count. For example, three pieces of suit 4 add the row for (4, 3)
				// once.
				if(item.Value>1){
					Cfg_Suit_Equip_Pro proVo = GameMain.Instance.staticDataPool.configSuitEquipProPool.GetStateDataVoById(item.Key,item.Value);
					extraHp += proVo.hp;
					extraAtk += proVo.atk;
					extraDef += proVo.def;
					extraLight+= proVo.light_resist;
					extraCrit += proVo.crit;
					extraDodge += proVo.dodge;
					extraFireRange += proVo.fire_range;
					extraMoveSpeed += proVo.move_speed;
					extraAtkSpeed += proVo.atk_speed;
					extraCritMulti += proVo.crit_multi;
				}
			}
		}


		attriList =  new double[]{extraHp,extraAtk,extraDef,extraLight,extraCrit,extraDodge,extraFireRange,extraMoveSpeed,extraAtkSpeed,extraCritMulti};
		
		// isReally false scales the last six values by their coefficients; the four main stats
		// stay raw.
		double[] data = new double[]{extraHp,extraAtk,extraDef,extraLight,extraCrit*SystemDataContant.critCoefficient,extraDodge*SystemDataContant.dodgeCoefficient,extraFireRange*SystemDataContant.fireRangeCoefficient,
		extraMoveSpeed*SystemDataContant.moveSpeedCoefficient,extraAtkSpeed*SystemDataContant.atkSpeedCoefficient,extraCritMulti*SystemDataContant.critMultiCoefficient};
		
		return isReally?attriList:data;
	}
	
	public double[] getHeroRefactorAttribute(long dbId,bool isReally = true){
		
		// Returns the refactor stats followed by the prepared stats, each as hp, atk, def, light
		// resist, read straight from the cached soul.
		double[] attriList;
		CacheSoul cacheSoul = herosDic [dbId];
		//重构--------------------
		//重构生命
		double extraHp = 0;
		//重构攻击力
		double extraAtk = 0;
		//重构防御力
		double extraDef = 0;
		//重构光能抗性
		double extraLight = 0;

		//希冀生命
		double extraHpPrepared = 0;
		//希冀攻击力
		double extraAtkPrepared = 0;
		//希冀防御
		double extraDefPrepared = 0;
		//希冀光能
		double extraLightPrepared = 0;
		//重构--------------------
		
		//重构生命
		extraHp+=cacheSoul.refactor_hp;
		//重构攻击力
		extraAtk+=cacheSoul.refactor_atk;
		//重构防御力
		extraDef+=cacheSoul.refactor_def;
		//重构光能抗性
		extraLight+=cacheSoul.refactor_light_resist;
		
		//希冀生命
		extraHpPrepared+=cacheSoul.refactor_hp_prepared;
		//希冀攻击力
		extraAtkPrepared+=cacheSoul.refactor_atk_prepared;
		//希冀防御
		extraDefPrepared+=cacheSoul.refactor_def_prepared;
		//希冀光能
		extraLightPrepared+=cacheSoul.refactor_light_resist_prepared;
		
		attriList = new double[]{extraHp,extraAtk,extraDef,extraLight,extraHpPrepared,extraAtkPrepared,extraDefPrepared,extraLightPrepared};
		double[] data = new double[]{extraHp,extraAtk,extraDef,extraLight,extraHpPrepared,extraAtkPrepared,extraDefPrepared,extraLightPrepared};
		
		// Both arrays hold the same values, so isReally does not change what is returned.
		return isReally?attriList:data;
	}

	//用于判断合成碎片是否足够
	public int GetHeroFragMentNum (int soulId)
	{
		// Returns the count of the last bag stack whose item id matches the hero's fragment id, or
		// 0 if none matches; counts from separate stacks are not added together.
		ConfigHeroVo configHero = Singleton<StaticDataPool>.Instance.configHeroPool.GetConfigHeroVo (soulId);
		int result = 0;
		foreach(var item in Singleton<DataPool>.Instance.itemsDic.Values){
			//当前
			if(item.itemId == configHero.frag_id){
				result = item.num;
			}
		}
		
		return result;	
	}
	
	public bool HasEngoushHeroFragment (ConfigHeroVo configHero)
	{
		// Returns true as soon as any single stack of the hero's fragment holds at least
		// compose_frag_num; separate stacks are not combined.
		foreach(var item in Singleton<DataPool>.Instance.itemsDic.Values){
			//当前
			if(item.itemId == configHero.frag_id && item.num>= configHero.compose_frag_num){
				return true;
			}
		}
		return false;
	}
	
	public ConfigItemVo getItemVo(int itemId){
		
		// Looks up the item config by config id through the static item pool.
		return Singleton<StaticDataPool>.Instance.configItemPool.GetConfigItemVo(itemId);
	}
	public ConfigItemVo getItemVo(CacheItem item){
		
		return getItemVo(item.itemId);
	}
	
	
	
	public bool isEquipType(int itmeId){
		ConfigItemVo vo = getItemVo(itmeId);
		// Config types 1 through 6 inclusive count as equipment.
		return vo.type>=1 && vo.type <=6;
	}

	public List<CacheItem> getItemsByType(ItemType itemType){
		// Filters the bag by config type, doing one config lookup per cached item; the order
		// follows dictionary enumeration.
		List<CacheItem> items = new List<CacheItem>();
		foreach(var item in itemsDic.Values){
			if(getItemVo(item).type == (int)itemType){
				items.Add(item);
			}
		}
		return items;
	}

	public List<CacheItem> getItemsById(int itemId){
		// Several stacks can share a config id, so this may return more than one item.
		List<CacheItem> items = new List<CacheItem>();
		foreach(var item in itemsDic.Values){
			if(item.itemId == itemId){
				items.Add(item);
			}
		}
		return items;
	}
	
	public enum JinJieJudgeResult {
		low_level,//等级不符合(当前等级小于允许突破的等级)
		aleady_to_max_strengLv,//已满强化等级
		material_not_enough,//材料不足
		gold_not_enough,//金币不足
		can,//能突破

	}
	
	public enum GaiZaoJudgeResult {
		aleady_to_max_star,//已到突破上限
		material_not_enough,//材料不足
		gold_not_enough,//金币不足
		/// <summary>
		/// canGaiZao returns exactly one of these; only can means every check passed.
		/// </summary>
		can,//能改造
	}
	
	
	public string getTypeName(ItemType itemType){
		
		// Indexed by the enum's numeric value, so only values 0 through 29 are valid; anything
		// else throws IndexOutOfRangeException.
		string[] typeName = new string[]{"其他","武器","装甲","护盾","核心","强化部件","外挂部件","机娘图纸",
			"装备碎片","礼包","宝箱","钥匙","药剂","机娘进阶材料 ","商店刷新令 ","母舰改良图纸",
			"能源核心","比武令","支票","母舰建造材料","机娘经验芯片","英雄经验核心","扫荡券","VIP卡","强化石","建造卷","金币卡","钻石卡","金币建造卷","钻石建造卷"};
		return typeName[(int)itemType];
	}

	public string getBingZhongName(int type){
		// Only types 0 through 6 are valid indexes; anything else throws IndexOutOfRangeException.
		string[] typeName = new string[]{"无限制","格斗","突击","装甲","短程","射击","狙击"};
		return typeName[type];
	}

	public int getAcountExp()
	{
		float result = 0f;
		// Uses the first formula up to level 39 inclusive and the second from level 40 on.
		int playerLv = Singleton<DataPool>.Instance.roleInfo.level;
		if (playerLv <= 39)
		{
			// 一级到40级的经验公式
			int n1 = (int)((playerLv / 7d + 1d) * 1.7 / 10d + 1d);
			result = 4 * playerLv * n1; // 向上取整
		}
		else
		{
			// 40级向后的经验公式
			int n2 = (int)((playerLv / 7d + 1d) * 2.5 / 10d + 1d);
			result = (0.8f * Mathf.Pow(playerLv - 16, 2) - playerLv * 4 - 100f) * n2;
		}
		// The raw value is rounded down by size: below 10 to a whole number, below 1000 to tens
		// (47.5 becomes 40), and otherwise to hundreds (1874.4 becomes 1800).
		if (result < 10f)
		{
			return (int)Mathf.Floor(result);
		}
		else if (result < 1000f)
		{
			return (int)(result / 10f) * 10;
		}
		else
		{
			return (int)(result/100f)*100;
		}
	}

	/// <summary>
	/// 获取公会职位名：1:joblevel1,2:joblevel2,3:joblevel3,4:joblevel4
	/// </summary>
	/// <returns>The guild job name.</returns>
	/// <param name="type">Type.</param>
	public string getGuildJobName(int type){
		// Job levels 1 through 4 map to text fetched with GetErrCodeText; any other value returns
		// an empty string.
		string name = string.Empty;
		switch (type) {
		case 1:
			name = GameTools.GetErrCodeText(51405);
			break;
		case 2:
			name = GameTools.GetErrCodeText(51406);
			break;
		case 3:
			name = GameTools.GetErrCodeText(51407);
			break;
		case 4:
			name = GameTools.GetErrCodeText(51408);
			break;
		default:
			break;
		}
		return name;
	}
}
