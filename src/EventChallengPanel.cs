/*
 * A panel for one event chapter (the chapter is set in cfgEventChapterVo). When it is enabled, it
 * asks the server for the chapter's info, looks up its widgets and keeps the background hidden.
 * InitView later fills the panel from the EventModel and DataPool singletons and then shows the
 * background. Because InitView and its helpers write to the widget fields, they need
 * InitGameObjectData to have run first. A server response to a level click turns the chapter's
 * current unit into a ReadyFightModel and switches the game to the fight state. The panel closes
 * itself when the server weekday changes, and it also handles buying double-drop uses and showing
 * title rewards.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Linq;

using ProtoBuf;
using System.Runtime.CompilerServices;
using UnityEngine;

using com.lorlatra.battlemodule;

using com.torlebex.xxjn.proto;


// 酬神功

public class EventChallengPanel : PanelUnit {
	public CfgEventChapterVo cfgEventChapterVo;
	public GameObject bg;
	public BoxRewardPanel eventBox1;
	public BoxRewardPanel eventBox2;
	public BoxRewardPanel eventBox3;
	public BoxRewardPanel eventBox4;
	/// <summary>
	/// Holds the four box widgets in slot order; InitBoxInfo indexes this list by position in the
	/// box config list.
	/// </summary>
	List<BoxRewardPanel> eventBoxs;
	/// <summary>
	/// The server weekday seen most recently; OnUpdate compares against it to spot when the day
	/// rolls over.
	/// </summary>
	DayOfWeek dayWeekOfNow = DayOfWeek.Monday;

	public TimeWarch timeWarchSupplyTimeNum;
	
	public UILabel labNextSupplyAtkNum;
	public UILabel labAtkNum;
	public GameObject btnbuy;
	public GameObject btnClose;

	public UISlider slider;
	public UILabel labSlider;

	public BoxRewardPanel boxRewardPanel;

	public UILabel labJunxian;
	public UILabel labJunxianShengWang;

	public UILabel labTitleGold;
	public UILabel labTitleScore;

	public UILabel labDoubleDropNum;

	public UI2DSprite spr2dTitleIcon;

	public GameObject goShowJunXianReward;
	public GameObject btnGetJunXianReward;
	/// <summary>
	/// The title id that InitJunXianInfo clamped and last showed; showReward reads it back.
	/// </summary>
	public int titleValue = 0;

	public override void OnEnable()
	{ 
		// The chapter info request goes out before the widgets are found, and the background stays
		// hidden until InitView runs.
		Core.GGameMsgProcess.GetInstance().SendEventChapterInfo(cfgEventChapterVo.id);
		InitGameObjectData();

		bg.SetActive(false);

		//绑定按钮
		UIEventListener.Get(btnClose).onClick = OnCloseBtnClick;

		UIEventListener.Get(btnbuy).onClick = OnBuyBtnClick;

		UIEventListener.Get(btnGetJunXianReward).onClick = delegate(GameObject go) {
			Core.GGameMsgProcess.GetInstance().SendMessageGetArenaTitleRewardPacket();
		};

		// The weekday is captured here so that a change on the server clock can be detected by
		// OnUpdate.
		dayWeekOfNow = GameTools.GetDateTimeFromServerTime ().DayOfWeek;
	}

	/// <summary>
	/// Polls the server clock every update; on the first change of weekday it closes the panel
	/// through the same path as the close button.
	/// </summary>
	public override void OnUpdate(){
		DayOfWeek dayWeekNow = GameTools.GetDateTimeFromServerTime ().DayOfWeek;
		if (dayWeekNow != dayWeekOfNow) {
			dayWeekOfNow = dayWeekNow;
			this.OnCloseBtnClick(null);
		}
	}
	

	protected override void OnAddListener()
	{
		GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GET_EVENT_ENEMY, OnResponseGetEventEnemy);
	}

	protected override void OnRemoveListener()
	{
		GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_GET_EVENT_ENEMY, OnResponseGetEventEnemy);
	}


	/// <summary>
	/// Rebuilds eventBoxs from scratch on every enable, so the list never gains duplicate entries
	/// across re-enables.
	/// </summary>
	void InitGameObjectData(){
		eventBoxs = new List<BoxRewardPanel> ();
		bg = mRoot.transform.Find("bg").gameObject;
		eventBox1 = mRoot.transform.Find("bg/boxs/box_0").GetComponent<BoxRewardPanel>();
		eventBox2 = mRoot.transform.Find("bg/boxs/box_1").GetComponent<BoxRewardPanel>();
		eventBox3 = mRoot.transform.Find("bg/boxs/box_2").GetComponent<BoxRewardPanel>();
		eventBox4 = mRoot.transform.Find("bg/boxs/box_3").GetComponent<BoxRewardPanel>();

		eventBoxs.Add (eventBox1);
		eventBoxs.Add (eventBox2);
		eventBoxs.Add (eventBox3);
		eventBoxs.Add (eventBox4);

		timeWarchSupplyTimeNum = mRoot.transform.Find("bg/attackNum/labSupplyTimeNum").GetComponent<TimeWarch>();

		labNextSupplyAtkNum = mRoot.transform.Find("bg/attackNum/labNextSupplyAtkNum").GetComponent<UILabel>();
		labAtkNum  = mRoot.transform.Find("bg/attackNum/labAtkNum").GetComponent<UILabel>();

		btnbuy = mRoot.transform.Find("bg/buy_btn").gameObject;
		btnClose = mRoot.transform.Find("bg/close_btn").gameObject;

		slider = mRoot.transform.Find("bg/sliderbg").GetComponent<UISlider>();
		labSlider = mRoot.transform.Find("bg/sliderbg/Label").GetComponent<UILabel>();

		//君显示
		labJunxian = mRoot.transform.Find("bg/junxian/junxianLab/junxianText").GetComponent<UILabel>();
		labJunxianShengWang = mRoot.transform.Find("bg/junxian/shengwangLab/num").GetComponent<UILabel>();
		//当前的君主的每日奖励的显示
		labTitleGold = mRoot.transform.Find("bg/junxian/dailyRewardBg/gold/cur_title_gold").GetComponent<UILabel>();
		labTitleScore = mRoot.transform.Find("bg/junxian/dailyRewardBg/arenaScore/cur_title_arenaScore").GetComponent<UILabel>();
		//显示双倍奖励的次数
		labDoubleDropNum = mRoot.transform.Find("bg/buy_btn/numLab/num").GetComponent<UILabel>();

		//君主
		spr2dTitleIcon = mRoot.transform.Find("bg/junxian/junxianLab/junxianText/title_icon").GetComponent<UI2DSprite>();

		//君主升级的领取奖励
		goShowJunXianReward = mRoot.transform.Find("junxianjiangli").gameObject;

		btnGetJunXianReward = mRoot.transform.Find("junxianjiangli/BoxCollider").gameObject;
	}

	/// <summary>
	/// Fills labels, level items, boxes and title info from the models. Only after that is the
	/// background shown, so the data is never visible half-filled.
	/// </summary>
	public void InitView()
	{

		InitLabel();

		InitGrid();

		InitBoxInfo();

		//君主数据
		InitJunXianInfo();

		//显示自己，
		bg.SetActive(true);
	}

	/// <summary>
	/// Clamps the model title into the valid range: 0 becomes 1, and anything above maxArenaTitle
	/// becomes the max. For example, with a max of 10, a title of 12 shows as 10.
	/// </summary>
	void InitJunXianInfo(){
		//君主
		titleValue = Singleton<EventModel>.Instance.title <= SystemDataContant.maxArenaTitle
			? (Singleton<EventModel>.Instance.title == 0 ? 1 : Singleton<EventModel>.Instance.title)
			: SystemDataContant.maxArenaTitle;

		CfgArenaTitleVo cfgArenaTitleVoCur = GameMain.Instance.staticDataPool.arenaTitleConfigPool.configs.Find(t => t.id == titleValue);
		// At the highest title there is no next entry, so this lookup returns null.
		CfgArenaTitleVo cfgArenaTitleVoNext = GameMain.Instance.staticDataPool.arenaTitleConfigPool.configs.Find(t => t.id == (titleValue + 1));


		labJunxian.text = cfgArenaTitleVoCur.name;

		// Fame is shown against the next title's fame floor, e.g. "120/300", or the current one's at the highest title.
		labJunxianShengWang.text =  Singleton<EventModel>.Instance.arenaFame.ToString()  + "/" + (cfgArenaTitleVoNext != null ? cfgArenaTitleVoNext : cfgArenaTitleVoCur).fame_floor.ToString();

		//显示君主每日奖励
		labTitleGold.text = cfgArenaTitleVoCur.gold.ToString();
		labTitleScore.text = cfgArenaTitleVoCur.arena_score.ToString();

		GameTools.ShowTitleIcon(spr2dTitleIcon, cfgArenaTitleVoCur.id);
		
		//是否拥有即将领取的奖励，是否显示领取君主奖励
		if(Singleton<EventModel>.Instance.title_reward){
			goShowJunXianReward.SetActive(true);
		}else{
			goShowJunXianReward.SetActive(false);
		}
		
	}




	void InitLabel()
	{
		labAtkNum.text = Singleton<EventModel>.Instance.atkNum.ToString();
		labNextSupplyAtkNum.text = Singleton<EventModel>.Instance.nextSupplyAtkNum.ToString();

		labDoubleDropNum.text = Singleton<DataPool>.Instance.roleInfo.event_double_drop_num.ToString();//双倍掉落的次数

		InitCountDownTime();

	}
	/// <summary>
	/// Counts down to the next supply hour. It takes the first entry in supplyTime, in list order,
	/// whose hour is later than the current server hour. For example, with [12,18,21] at 14:30 the
	/// target is 18:00, giving 12600 s plus 1 = 12601. At 22:00 no entry matches, so the target
	/// becomes next midnight.
	/// </summary>
	void InitCountDownTime()
	{

		//获取当前时间
		int targetSupplyTime = 0;
		DateTime cur = GameTools.GetDateTimeFromServerTime ();
		for (int i=0; i< Singleton<EventModel>.Instance.supplyTime.Count; i ++)
		{
			if (cur.Hour < Singleton<EventModel>.Instance.supplyTime[i])
			{
				targetSupplyTime = Singleton<EventModel>.Instance.supplyTime[i];
				break;
			}
		}

		DateTime equalSupplyTime = new DateTime(cur.Year, cur.Month, cur.Day, targetSupplyTime,0,0);
		// A target of 0 means no later hour was found today, so the target moves to midnight of
		// the next day.
		if (targetSupplyTime == 0){
			equalSupplyTime = equalSupplyTime + new TimeSpan(1,0,0,0);
		}
		//补给  equalSupplyTime - cur
		TimeSpan timeSpan = equalSupplyTime - cur;
		int endWarch = (int) timeSpan.TotalSeconds+1;
		// Only a countdown to a real supply hour refreshes the chapter info when it ends; the
		// midnight countdown drops the extra second and has no end callback.
		if (targetSupplyTime != 0)
		{
			timeWarchSupplyTimeNum.SetIntervalTime(endWarch,EndTimeWarchSupplyTime,"","",false);
		}else
		{
			timeWarchSupplyTimeNum.SetIntervalTime(endWarch-1,null,"","",false);
		}
		
	}

	/// <summary>
	/// Runs when the supply countdown ends and asks for the chapter info again, so the attack count
	/// and supply labels can be refilled.
	/// </summary>
	void EndTimeWarchSupplyTime()
	{
		//需要重新请求补给
		Core.GGameMsgProcess.GetInstance().SendEventChapterInfo(cfgEventChapterVo.id);
	}


	/// <summary>
	/// Binds each event unit to the level child named by its index ("bg/Levels/0", "bg/Levels/1",
	/// …). The number bound is capped at curChapterEventsLimit, and children without an EventItem
	/// are skipped.
	/// </summary>
	void InitGrid()
	{

		//逻辑处理
		for (int i = 0; i < Singleton<EventModel>.Instance.units.Count && i < SystemDataContant.curChapterEventsLimit; i ++)
		{
			var item = mRoot.transform.Find("bg/Levels/" + i).GetComponent<EventItem>();
			if(item) { item.InitModel(new object[] { Singleton<EventModel>.Instance.units[i] });}
		}
	}




	/// <summary>
	/// 点击关卡事件
	/// </summary>	
	private void OnResponseGetEventEnemy(System.Object param)
	{
		
		MemoryStream msSend = new MemoryStream((System.Byte[])param);
		GetEventEnemyResponse getEventEnemyResponse = ProtoBuf.Serializer.Deserialize<GetEventEnemyResponse>(msSend);


		// Any result other than success is ignored, and the panel stays as it is.
		if (getEventEnemyResponse.result == EventResult.EVENT_SUCCESS)
		{
			// A fresh ReadyFightModel replaces any earlier one. Its fields all have to be set
			// before the state switch at the end, which starts the fight from them.
			GameMain.Instance.dataPool.shareFightData.readyFightModel = new ReadyFightModel();
			GameMain.Instance.dataPool.shareFightData.readyFightModel.isDriverByLocal = false;
			GameMain.Instance.dataPool.shareFightData.readyFightModel.enemyName = getEventEnemyResponse.defer.name;
			GameMain.Instance.dataPool.shareFightData.readyFightModel.isToSaveJJCMatrix = false;
			GameMain.Instance.dataPool.shareFightData.readyFightModel.battleType = BattleType.BATTLE_EVENT;
			// The chapter id is recorded both on the model and on the fight setup.
			Singleton<EventModel>.Instance.fight_chapter_id = cfgEventChapterVo.id;
			GameMain.Instance.dataPool.shareFightData.readyFightModel.event_id = cfgEventChapterVo.id;
			GameMain.Instance.dataPool.shareFightData.readyFightModel.event_diff = Singleton<EventModel>.Instance.currEventUnitInfo.difficult;
			GameMain.Instance.dataPool.shareFightData.readyFightModel.event_reward_point = Singleton<EventModel>.Instance.currEventUnitInfo.reward_point;

			List<global::com.lorlatra.battlemodule.ReadyFightModel.MatrixUnit> lists = new List<global::com.lorlatra.battlemodule.ReadyFightModel.MatrixUnit>();
			for (int i = 0 ; i < getEventEnemyResponse.defer.unit.Count ; ++i){
				com.lorlatra.battlemodule.ReadyFightModel.MatrixUnit u = new com.lorlatra.battlemodule.ReadyFightModel.MatrixUnit();
				u.soulId = getEventEnemyResponse.defer.unit[i].soulId;
				u.pos = getEventEnemyResponse.defer.unit[i].pos;
				lists.Add(u);
			}
			//敌军矩阵数据
			GameMain.Instance.dataPool.shareFightData.readyFightModel.enemyMatrix = lists;

			//不可上阵的矩阵位置
			List<int>  allDisablePositionList = GameTools.GetListByStringToInt(Singleton<EventModel>.Instance.currEventUnitInfo.disable_matrix);
			// Builds the locked positions from the flag list: every index whose value is 1 is
			// added, followed by a comma. For example, [0,1,0,1] becomes "1,3,".
			StringBuilder pos = new StringBuilder();
			for( int i = 0 ; i < allDisablePositionList.Count; ++ i){
				if(allDisablePositionList[i] == 1){
					pos.Append(i);
					pos.Append(',');
				}
			}
			GameMain.Instance.dataPool.shareFightData.readyFightModel.pos_lock = pos.ToString();

			//可以上阵的海妖类型
			List<int>  allowSoulTypeList = GameTools.GetListByStringToInt(Singleton<EventModel>.Instance.currEventUnitInfo.disable_soul_type);
			// Starts from soul types 0 to 6 and removes every listed type. For example, a parsed
			// list [2,5] leaves [0,1,3,4,6].
			List<int> allowSoulList = new List<int>(){0,1,2,3,4,5,6};
			for (int i = 0; i < allowSoulTypeList.Count; i ++){
				allowSoulList.Remove(allowSoulTypeList[i]);
			}
			GameMain.Instance.dataPool.shareFightData.readyFightModel.allowedSoulTypes = allowSoulList;


			GameMain.Instance.dataPool.shareFightData.readyFightModel.mapIndex = GameTools.GetConstForClientValue(76);

			GameMain.Instance.dataPool.shareFightData.readyFightModel.SetSelectHeroList(Util.getAllSoulType());
			GameMain.Instance.dataPool.shareFightData.readyFightModel.SetSelectMotherShipList();

			// The persistent fight data is keyed by the chapter id and then reset, so no matrix
			// carries over into this fight.
			string identity = global::com.lorlatra.battlemodule.PersistentModel.GetIdentity( global::com.lorlatra.battlemodule.PersistentModel.Kind._event,
			                                                                                new System.Object[] { cfgEventChapterVo.id });
			GameMain.Instance.dataPool.shareFightData.persistentData = global::com.lorlatra.battlemodule.PersistentModel.getPersistInstance(false, identity);
			//初始化遗留矩阵
			GameMain.Instance.dataPool.shareFightData.persistentData.ResetAllMarixUnit();

			//跳转界面
			Singleton<GameStateManager>.Instance.SwitchState(GameStateManager.
			                                                                              LevelState.fightStart);
		}
	}



	/// <summary>
	/// Binds each box config to the box widget in the same slot. The progress bar treats the last
	/// config's open_condition as full. For example, 150 points against a last threshold of 300
	/// gives a bar at 0.5.
	/// </summary>
	public void InitBoxInfo(){
		
		List<Cfg_Event_Box> eventBoxConfigInfos = Singleton<StaticDataPool>.Instance.configEventBox.GetBoxsInfoByEventId(cfgEventChapterVo.id);
		for (int i=0; i < eventBoxConfigInfos.Count; i ++){
			eventBoxs[i].InitEventView(i, eventBoxConfigInfos[i], cfgEventChapterVo.id, this);
		}

		slider.value = (float)Singleton<EventModel>.Instance.point/(float)eventBoxConfigInfos[eventBoxConfigInfos.Count-1].open_condition;
		labSlider.text = Singleton<EventModel>.Instance.point.ToString();
	}



	public void ResetView()
	{
		labAtkNum.text = Singleton<EventModel>.Instance.atkNum.ToString();
		labDoubleDropNum.text = Singleton<DataPool>.Instance.roleInfo.event_double_drop_num.ToString();
	}

	/// <summary>
	/// Maps chapter ids 1 to 3 to their own panel ids. Any other id leaves inst null, and nothing
	/// is closed. OnUpdate calls this with a null button.
	/// </summary>
	public void OnCloseBtnClick(GameObject closeBtn){


		EventChallengPanel inst = null;
		PANEL_ID panelId = PANEL_ID.EventChallengPanel1;
		switch (cfgEventChapterVo.id){
			case 1:
				inst = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.EventChallengPanel1] as EventChallengPanel;
				panelId = PANEL_ID.EventChallengPanel1;
			break;

			case 2:
				inst = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.EventChallengPanel2] as EventChallengPanel;
				panelId = PANEL_ID.EventChallengPanel2;
			break;

			case 3:
				inst = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.EventChallengPanel3] as EventChallengPanel;
				panelId = PANEL_ID.EventChallengPanel3;
			break;
		
		}

	
		
		if (inst != null){
			GameTools.ClosePanelIDManage (panelId);
		}
	}

	/// <summary>
	/// Refuses the purchase when the VIP level allows none (tip 3211) or when today's purchases
	/// have reached the VIP limit (tip 3213). Otherwise it asks for confirmation, showing the cost,
	/// the count bought today and the limit, and it sends the buy request only if the player
	/// confirms.
	/// </summary>
	public void OnBuyBtnClick(GameObject btn){
		CfgVipVo cfgVipVo = Singleton<StaticDataPool> .Instance.configVipPool.GetConfigVipVo (Singleton<DataPool>.Instance.roleInfo.vipLv);
		if (cfgVipVo.event_double_drop_buy == 0)
		{
			Singleton<SceneMgr> .Instance.CreateTip (GameTools.GetErrCodeText (3211), 0, false);
			return;
		}else if (Singleton<DataPool>.Instance.roleInfo.event_double_drop_today_buy_num >= cfgVipVo.event_double_drop_buy)
		{
				Singleton<SceneMgr> .Instance.CreateTip (GameTools.GetErrCodeText (3213), 0, false);
				return;
		}

		Singleton<SceneMgr>.Instance.CreateConfirmPanel (GameTools.GetErrCodeText(3210, 
		                                                                          new string[]{GetDiamondCostByBuyNum(Singleton<DataPool>.Instance.roleInfo.event_double_drop_today_buy_num).ToString(),
			Singleton<DataPool>.Instance.roleInfo.event_double_drop_today_buy_num.ToString(), 
			cfgVipVo.event_double_drop_buy.ToString()}),
		                                                 delegate(System.Object o)
		                                                 {
		              
			Core.GGameMsgProcess.GetInstance().SendBuyEventDoubleDropNum();
		}, null, null, null, 0);
	}

	/// <summary>
	/// The cost grows in a straight line with the number bought today: (n+1) times both constants.
	/// For example, with constants 10 and 2, the first buy (n=0) costs 20 and the third buy (n=2)
	/// costs 60.
	/// </summary>
	public int GetDiamondCostByBuyNum(int buy_num){
		CfgConstVo cfgConstVo = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo (ConstForClient.EVENT_BUY_COST_DIAMOND);
		CfgConstVo cfgConstVo2 = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo (ConstForClient.EVENT_BUY_COST_DIAMOND_DOUBLE);
		return (buy_num + 1) * cfgConstVo.value * cfgConstVo2.value;
	}

	public void ShowBuyEventAtkNum(){
		Singleton<SceneMgr> .Instance.CreateTip (GameTools.GetErrCodeText (3212), 0, false);

	}

	/// <summary>
	/// boxRewardPanel is not looked up in InitGameObjectData, so it has to be assigned from outside
	/// before this is called.
	/// </summary>
	public void ShowOpenReward(CommonReward reward)
	{
		Singleton<SceneMgr>.Instance.CreateCommandPanel(reward,null);
		boxRewardPanel.sprite.gameObject.SetActive(true);
		boxRewardPanel.openEffectAnimator.enabled = true;
	}

	/// <summary>
	/// Hides the reward marker and shows the gold and arena score from the title reward config for
	/// titleValue. That value is the one InitJunXianInfo last clamped.
	/// </summary>
	public void showReward ()
	{
		goShowJunXianReward.SetActive(false);

		CommonReward reward = new CommonReward ();
		CfgArenaTitleVo arenaTitleConfig = GameMain.Instance.staticDataPool.arenaTitleConfigPool.curTitleReward (titleValue);

		reward.gold = arenaTitleConfig.gold;
		reward.arenaScore = arenaTitleConfig.arena_score;
		Singleton<SceneMgr>.Instance.CreateCommandPanel(reward,null);

	}
}
