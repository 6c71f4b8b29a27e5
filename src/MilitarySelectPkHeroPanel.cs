/*
 * Shows up to three enemy fleets the player can challenge in the military battle, with their
 * heroes, power and the merit each win would give, and starts the chosen fight. setShipData fills
 * the enemy columns and keeps the role list that the six attack handlers index into, so it must
 * run before any attack button is used. AttackData checks military_num for the attack type, writes
 * the target and enemy lineup into the shared fight data, then switches the game state to start
 * the fight. ShowJunLingDate and UseMilitarys show and spend the two items 27404 and 27405,
 * offering a diamond purchase when none are held.
 */
using UnityEngine;
using System.Collections.Generic;
using JNDebugger;

public class MilitarySelectPkHeroPanel : MonoBehaviour {
	private const int nMaxMilitaryNum = 3;			///军事单位最大数量
	public GameObject goMilitaryOrder;
	public GameObject goMilitaryOrder3;
	public GameObject useOneBtn;
	public GameObject useThreeBtn;
	public UILabel useOneLab;					//首项按钮的文本
	public UILabel useThreeLab;					//第三项按钮的文本
	public TimeWarch labMilitaryCountDownTime;
	public GameObject[] arrMilitary;

	public UIGrid[] gridEnemy;						//敌方所有舰队grid
	public UILabel[] labEnemyName;						//敌方名字
	public UILabel[] labPower;							///战斗力
	public UILabel[] labBattleAchievement;				///战功

	/// <summary>
	/// Starts with every military indicator hidden; ShowJunLingDate later switches on as many as
	/// military_num. Both buttons share btnClick, which tells them apart by GameObject name.
	/// </summary>
	void Awake() {
		for (int i = 0; i < arrMilitary.Length; i++) {
			arrMilitary[i].SetActive(false);
		}
		UIEventListener.Get(useOneBtn).onClick += btnClick;
		UIEventListener.Get(useThreeBtn).onClick += btnClick;
	}

	///根据接受在打开该界面之前的 获得对眼数据secData 选择敌人对阵界面
	public void setShipData(List<com.torlebex.xxjn.proto.BattleRole> listBattleRole) {
		// Kept so AttackData can find the enemy by the same index used for the columns here; the
		// grid and label arrays need at least as many entries as the list.
		myListBattleRole = listBattleRole;
		for (int i = 0; i < listBattleRole.Count; i++) {
			Debugger.Log (GameTools.GetArrStringToString (new string[] {"jmg 军事获得敌方战舰英雄id++++++++", myListBattleRole[i].id.ToString()}));

			ShowEnemyView (gridEnemy[i], listBattleRole[i].unit);

			labPower[i].text  = listBattleRole[i].battle_power.ToString();
			labEnemyName[i].text = listBattleRole[i].name;
			
			int achievement = 0;
			// Merit is 50 × (1 + combo / 2), scaled by 1.25, 1.0 or 0.75 for the first, second and
			// third enemy, with combo capped at 50. For combo_win 4 the base is 50 × 3 = 150,
			// giving 187, 150 and 112 after truncation; at the cap the base is 50 × 26 = 1300. Any
			// entry past the third shows 0.
			int combo = Mathf.Min (50, Singleton<MilitaryManager>.Instance.mainData.combo_win);
			switch (i){
			case 0:
				achievement = (int)(50 * (1 + combo / 2f) * 1.25f);
				break;
			case 1:
				achievement = (int)(50 * (1 + combo / 2f) * 1.0f);
				break;
			case 2:
				achievement = (int)(50 * (1 + combo / 2f) * 0.75f);
				break;
			default:
				break;
			}
			// The uncapped combo_win is shown in green brackets after the merit value.
			labBattleAchievement[i].text = GameTools.GetArrStringToString (new string[] {
				achievement.ToString()+"[00ff00]("
				+ Singleton<MilitaryManager>.Instance.mainData.combo_win.ToString()
				+ GameTools.GetErrCodeText(1025)
				+ ")"});
		}
	}

	/// <summary>
	/// Adds one hero frame per unit under the given grid, names it by soulId, and hands
	/// HeroFramePanel a CacheSoul built from the unit's level, quality, soulId and refactor_num.
	/// </summary>
	private void ShowEnemyView(UIGrid grid, List<com.torlebex.xxjn.proto.BattleUnit> battleData) {
		for (int i = 0; i < battleData.Count; ++i) {
			long soulId = battleData[i].soulId;
			string selectedPath = UI.DragItem.battlePrePath + "/" + UI.DragItem.ReadyFightScene_HeroGrid;
			GameObject item = GameTools.AddChild (grid.gameObject, selectedPath);			///添加英雄容器
			item.name = soulId.ToString();
			
			HeroFramePanel hero = item.GetComponent<HeroFramePanel> ();
			com.torlebex.xxjn.proto.CacheSoul soul = new com.torlebex.xxjn.proto.CacheSoul ();					///装备参数
			soul.level = battleData[i].level;
			soul.quality = battleData[i].quality;
			soul.soulId = battleData[i].soulId;
			soul.refactor_num = battleData[i].refactor_num;
			hero.SetViewType (HeroFramePanel.ViewType.Default);
			hero.SetViewDate (soul);
		}
	}
	//战斗按钮
	public void OnAttack1() {   
		AttackData (0, MilitaryManager.ATTACKTYPE.ONE);
	}
	public void OnAttack2() {
		AttackData (1, MilitaryManager.ATTACKTYPE.ONE);
	}
	public void OnAttack3() {
		AttackData (2, MilitaryManager.ATTACKTYPE.ONE);
	}
	public void OnAttackThree1() {
		AttackData (0, MilitaryManager.ATTACKTYPE.THREE);
	}
	public void OnAttackThree2() {
		AttackData (1, MilitaryManager.ATTACKTYPE.THREE);
	}
	public void OnAttackThree3() {
		AttackData (2, MilitaryManager.ATTACKTYPE.THREE);
	}
	/// <summary>
	/// Every failed check returns before any shared fight data is written. On success the target,
	/// enemy name, power and unit matrix go into shareFightData, and the state switch at the end
	/// starts the fight.
	/// </summary>
	private void AttackData(int index, MilitaryManager.ATTACKTYPE attackType) {
		switch (attackType){
		case MilitaryManager.ATTACKTYPE.ONE:
			// ONE needs at least one in military_num; THREE needs exactly 3, so with 2 the
			// three-way attack is refused with the same tip.
			if (Singleton<MilitaryManager>.Instance.mainData.military_num <= 0) {
				Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(1026), 0);
				return;
			}
			break;
		default:
			if (Singleton<MilitaryManager>.Instance.mainData.military_num != 3) {
				Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(1026), 0);
				return;
			}
			// Only this path writes the static MilitaryManager.Attacktype.
			MilitaryManager.Attacktype = MilitaryManager.ATTACKTYPE.THREE;
			break;
		}

		MilitaryManager mMilitaryManager = Singleton<DataPool>.Instance.mMilitaryManager;

		// A selected ship with a non-zero id is required; without one an error is logged and
		// nothing else happens.
		if(mMilitaryManager.CurShipDat.id != 0)
		{
			GameMain.Instance.dataPool.shareFightData.forcesWarAttackData.attack_type = (int)attackType;
			GameMain.Instance.dataPool.shareFightData.forcesWarAttackData.target_role_id = myListBattleRole[index].id;	/// 设置战斗了 好友的 battleRoleId
			if(mMilitaryManager.EnemybattleRole == null)
			{
				mMilitaryManager.EnemybattleRole = new com.torlebex.xxjn.proto.BattleRole();
			}
			mMilitaryManager.EnemybattleRole = myListBattleRole[index];
		}
		else
		{
			Debugger.LogError("获得舰队数据 shipDat 错误!");
			return;
		}
		
		/// 设置对战战斗数据
		GameMain.Instance.dataPool.shareFightData.readyFightModel = new com.lorlatra.battlemodule.ReadyFightModel ();
		GameMain.Instance.dataPool.shareFightData.readyFightModel.isDriverByLocal = false;
		GameMain.Instance.dataPool.shareFightData.readyFightModel.enemyName = myListBattleRole[index].name;						//名字
		GameMain.Instance.dataPool.shareFightData.readyFightModel.enemyPower = myListBattleRole[index].battle_power;				//战斗力
		GameMain.Instance.dataPool.shareFightData.readyFightModel.isToSaveJJCMatrix = false;
		GameMain.Instance.dataPool.shareFightData.readyFightModel.battleType = com.torlebex.xxjn.proto.BattleType.BATTLE_MILITARY;
		/// 设置对战英雄数据
		GameMain.Instance.dataPool.shareFightData.readyFightModel.enemyMatrix = new List<com.lorlatra.battlemodule.ReadyFightModel.MatrixUnit> ();
		
		// Each enemy unit becomes a MatrixUnit carrying only soulId and pos.
		foreach (com.torlebex.xxjn.proto.BattleUnit item in myListBattleRole[index].unit) {
			Debugger.Log(" item.pos " + item.pos);
			GameMain.Instance.dataPool.shareFightData.readyFightModel.enemyMatrix.Add(
				new com.lorlatra.battlemodule.ReadyFightModel.MatrixUnit{
					soulId = item.soulId,
					pos = item.pos});
		}
		GameMain.Instance.dataPool.shareFightData.readyFightModel.mapIndex = 51;
		GameMain.Instance.dataPool.shareFightData.readyFightModel.SetSelectHeroList (com.lorlatra.battlemodule.Util.getAllSoulType ());
		GameMain.Instance.dataPool.shareFightData.readyFightModel.SetSelectMotherShipList ();
		// The persistent data instance is fetched under the identity for the military kind.
		string identity = com.lorlatra.battlemodule.PersistentModel.GetIdentity (com.lorlatra.battlemodule.PersistentModel.Kind._military);///获得军事变量信息
		GameMain.Instance.dataPool.shareFightData.persistentData = com.lorlatra.battlemodule.PersistentModel.getPersistInstance (false, identity);
		// The state switch comes last so the fight start reads a fully built readyFightModel.
		Singleton<GameStateManager>.Instance.SwitchState (GameStateManager.LevelState.fightStart);
	}
	
	/// <summary>
	/// Refreshes the two item slots, their button captions, the military indicators and the
	/// countdown; an item not in the package counts as 0. A caption gets text 514 when its item is
	/// held and 515 when not, matching UseMilitarys, which buys instead of using when the count is
	/// 0.
	/// </summary>
	public void ShowJunLingDate() {
		com.torlebex.xxjn.proto.CacheItem item = GameMain.Instance.dataPool.packageModel.GetItemByItemId (27404);
		int num = item!=null?item.num : 0;
		BoxItemGrid order = goMilitaryOrder.GetComponent<BoxItemGrid>();
		order.InitModel(new object[2] {BoxRewardType.item, new com.torlebex.xxjn.proto.ItemDrop{ type=0,itemId=27404,num=num}});
		if (num != 0){useOneLab.text = GameTools.GetErrCodeText(514);}
		else{useOneLab.text = GameTools.GetErrCodeText(515);}
		
		com.torlebex.xxjn.proto.CacheItem item3 = GameMain.Instance.dataPool.packageModel.GetItemByItemId (27405);
		int num3 = item3!=null?item3.num : 0;
		order = goMilitaryOrder3.GetComponent<BoxItemGrid>();
		order.InitModel(new object[2] {BoxRewardType.item, new com.torlebex.xxjn.proto.ItemDrop{ type=0,itemId=27405,num=num3}});
		if (num3 != 0){useThreeLab.text = GameTools.GetErrCodeText(514);}
		else{useThreeLab.text = GameTools.GetErrCodeText(515);}
		
		// This loop only switches indicators on.
		for (int i = 0; i < Singleton<DataPool>.Instance.mMilitaryManager.mainData.military_num; i++) {
			arrMilitary[i].SetActive(true);
		}
		
		// With time left the TimeWarch counts down and calls MilitaryCountDownTimeEnd; otherwise
		// it is disabled and shows 00:00.
		if (Singleton<DataPool>.Instance.mMilitaryManager.mainData.nMilitaryCountDownTime > 0) {
			labMilitaryCountDownTime.enabled = true;
			labMilitaryCountDownTime.SetIntervalTime(Singleton<DataPool>.Instance.mMilitaryManager.mainData.nMilitaryCountDownTime, MilitaryCountDownTimeEnd);
		} else {
			labMilitaryCountDownTime.enabled = false;
			labMilitaryCountDownTime.txt_time.text = "00:00";
		}
		
	}
	
	/// <summary>
	/// When the countdown ends, the panel asks the server for fresh forces-war main data rather
	/// than changing any count locally.
	/// </summary>
	private void MilitaryCountDownTimeEnd() {
		labMilitaryCountDownTime.txt_time.text = "00:00";
		Core.GGameMsgProcess.GetInstance().SendGetForcesWarMainMessage();
	}
	/// <summary>
	/// Dispatch is by the clicked object's name, so the scene objects must keep these exact names.
	/// </summary>
	public void btnClick(GameObject obj) {
		switch (obj.name)
		{
		case "useOneBtn":
			UseMilitarys(27404);
			break;
		case "useThreeBtn":
			UseMilitarys(27405);
			break;
		default:
			break;
		}
	}
	
	/// <summary>
	/// With none of the item held it opens a diamond purchase priced by client constant 61 or 62,
	/// whose callback sends the buy request for that item, and returns. Otherwise it refuses when
	/// military_num is already 3 or more, refuses 27405 unless military_num is 0, and then asks the
	/// server to add. For example with military_num 1, item 27404 is sent but 27405 shows tip 1033.
	/// </summary>
	private void UseMilitarys(int militaryID) {
		com.torlebex.xxjn.proto.CacheItem item  = GameMain.Instance.dataPool.packageModel.GetItemByItemId (militaryID);
		int num  = item!=null? item.num : 0;
		if (militaryID == 27405){
			if (num <= 0){
				GameTools.UseCurrencyInBattle<int>(GameTools.CurrencyType.diamond,GameTools.GetConstForClientValue(61), Core.GGameMsgProcess.GetInstance().SendBuyMilitaryMessage, 27405, 1086);
				return;
			}
		}else if (militaryID == 27404){
			if (num <= 0){
				GameTools.UseCurrencyInBattle<int>(GameTools.CurrencyType.diamond,GameTools.GetConstForClientValue(62), Core.GGameMsgProcess.GetInstance().SendBuyMilitaryMessage, 27404, 1087);
				return;
			}
		}
		
		if (Singleton<DataPool>.Instance.mMilitaryManager.mainData.military_num >= 3) {
			Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText (1028), 0);
			return;
		}
		
		if (militaryID == 27405 && Singleton<DataPool>.Instance.mMilitaryManager.mainData.military_num != 0) {
			Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText (1033), 0);
			return;
		}
		Core.GGameMsgProcess.GetInstance().SendAddMilitaryNumMessage(militaryID);
	}
	
	//关闭选择对手面板
	public void OnBtnCloseMilitarySelectPkHeroPanel() {
		GameTools.ClosePanelID(PANEL_ID.MilitarySelectPkHeroPanel);
	}
	
	public void OnOpenMilitaryTipsPanel() {
		GameTools.OpenPanelID(PANEL_ID.MilitaryTipsPanel, null);
	}
	
	/// <summary>
	/// Enemy roles from the last setShipData call; index 0–2 matches the enemy columns and the
	/// attack buttons.
	/// </summary>
	private List<com.torlebex.xxjn.proto.BattleRole> myListBattleRole;

} // end class
