/*
 * Drives one row of the carnival activity list. It fills a description label and a progress label
 * from a config table that depends on the row's category, lays out the reward icons, and switches
 * between the claim, go-to, disabled and finished buttons. A row is set up through InitModel with
 * an ActCarnivalRewardItemInfo, or directly through initDataAndView. That method stores the
 * category, button state, table id and two progress values, then builds labels, rewards and
 * buttons in that order. The config row loaded while building labels is kept in a field and reused
 * for the reward layout and the progress text. Clicking claim sends a category-specific request,
 * and OnResponseCarnivalRewardResponse decodes the reply with protobuf-net, showing the rewards in
 * a popup on success.
 */
using UnityEngine;
using System.IO;
using ProtoBuf;
using com.torlebex.xxjn.proto;
using Core;
using JNDebugger;
/// <summary>
/// 狂欢活动中的列表Item
/// </summary>
public class ActCarnivalRewardItem : DragItemPanel {
	/// <summary>
	/// Each value selects one layout in initBtnState, which leaves exactly one of btn_get, btn_goto
	/// and get_finish active.
	/// </summary>
	public enum BtnState{
		Btn_No_touch = 0,	//不可领取
		Btn_Go_To	=1, 		//去爽一下
		Btn_get		=2, 		//领取
		Btn_get_finish=3, 		//领取完成
	}
	/// <summary>
	/// Only one of these three objects is active after initBtnState; btn_goto and btn_get get their
	/// click handlers in Awake.
	/// </summary>
	public GameObject btn_goto;
	public GameObject btn_get;
	public GameObject get_finish;
	public UILabel lab_desc;
	public UILabel lab_condition;
	/// <summary>
	/// Reward icons for this row are laid out into this grid by NGUITools.ShowCommonReward when
	/// showReward is called with false.
	/// </summary>
	public UIGrid grid;
	public GameObject item;
	public BtnState btn_state;

	/// <summary>
	/// Parent list panel; btnClickGet stores this row on it before sending a claim request.
	/// </summary>
	private ActCarnivalItemPanel actCarnivalItemPanel;
	/// <summary>
	/// Category of this row; every switch in the class branches on it to choose the config pool,
	/// text code, request packet, reply type and go-to target.
	/// </summary>
	private ActCarnivalItemPanel.CarnivalTitleType carnivalTitle;

	/// <summary>
	/// Player progress for this row, compared against the config target; for example, 3 against a
	/// target of 5 prints a red "3 / 5".
	/// </summary>
	private int condition_1;
	/// <summary>
	/// Read only by stringColorByZeroEqualCondition2, where zero selects the red text and any other
	/// value selects the green one.
	/// </summary>
	private int condition_2;
	/// <summary>
	/// Config row id, used both to look up cfg_Carnival_Vo and as the argument of each claim
	/// request.
	/// </summary>
	private int table_id;

	/// <summary>
	/// Set by initLabel for the current category and read by showReward and
	/// stringColorByLessThanCondition, so initLabel has to run before them; while it is null,
	/// showReward draws nothing.
	/// </summary>
	private Cfg_Carnival_All cfg_Carnival_Vo;


	/// <summary>
	/// Handlers are attached once here rather than in initDataAndView, so setting a row up again
	/// does not stack duplicate click callbacks.
	/// </summary>
	void Awake(){
		UIEventListener.Get (btn_goto).onClick += btnClickGoto;
		UIEventListener.Get (btn_get).onClick += btnClickGet;
	}

	public override void InitModel(object curargs)
	{
		// The argument must be an ActCarnivalRewardItemInfo; any other type makes this cast throw
		// InvalidCastException.
		ActCarnivalRewardItemInfo drag = (ActCarnivalRewardItemInfo)curargs;
		initDataAndView(drag.actCarnivalParent, drag.carnivalTitleType, drag.btnState, drag.tableIndex, drag.condition1, drag.condition2);
	}

	public void initDataAndView(ActCarnivalItemPanel actCarnivalParent, ActCarnivalItemPanel.CarnivalTitleType carnivalTitleType, 
	                            BtnState btnState, int tableIndex, int condition1, int condition2){

		actCarnivalItemPanel = actCarnivalParent;
		carnivalTitle = carnivalTitleType;
		btn_state = btnState;
		table_id = tableIndex;
		condition_1 = condition1;
		condition_2 = condition2;

		// initLabel loads cfg_Carnival_Vo, which showReward needs, so these two calls must keep
		// this order; false makes showReward draw into grid instead of opening a popup.
		initLabel ();
		showReward (false);
		initBtnState ();
	}


	/// <summary>
	/// 根据活动类型，对配表中的Desc进行补充。
	/// </summary>
	private void initLabel(){
		// Both strings start empty, so a category with no case below leaves both labels blank.
		string labDesc = string.Empty;
		string labCondition = string.Empty;
		switch (carnivalTitle) {
		case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_RoleLevel:
			// Role level shows no progress label: the target level is wrapped in NGUI color tags
			// inside the description, red by default and green once condition_1 reaches it; level
			// 30 against target 30 turns green.
			cfg_Carnival_Vo = GameMain.Instance.staticDataPool.config_carnival_role_level_Pool.GetStaticDataVoById(table_id);
			string s_array_level =  GameTools.GetArrStringToString("[ff0000]", cfg_Carnival_Vo.condition1.ToString() , "[-]");
			if(condition_1 >= cfg_Carnival_Vo.condition1){
				s_array_level = GameTools.GetArrStringToString ("[00ff00]", cfg_Carnival_Vo.condition1.ToString(), "[-]");
			}
			labDesc = GameTools.GetErrCodeText (3005, s_array_level);
			// Moves the progress label far to the side so it is out of view, since this category
			// shows its state through the description color.
			lab_condition.transform.localPosition = new Vector3(10000, 0, 0);
			break;
		case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_EctypePass:
			cfg_Carnival_Vo = GameMain.Instance.staticDataPool.config_carnival_ectype_pass_Pool.GetStaticDataVoById(table_id);
			// Here condition1 of the config row is an ectype id looked up in staticEctypePool, and
			// only its chapter_id goes into the text; completion is shown by the condition_2 flag
			// rather than by a count.
			StaticEctypeVo vo = GameMain.Instance.staticDataPool.staticEctypePool.GetVoData(cfg_Carnival_Vo.condition1);
			labDesc = GameTools.GetErrCodeText (3006, vo.chapter_id.ToString());
			labCondition = stringColorByZeroEqualCondition2();
			break;
		case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_HardEctypePass:
			cfg_Carnival_Vo = GameMain.Instance.staticDataPool.config_carnival_ectype_hard_pass_Pool.GetStaticDataVoById(table_id);
			StaticEctypeVo hard_vo = GameMain.Instance.staticDataPool.staticEctypePool.GetVoData(cfg_Carnival_Vo.condition1);
			// The hard variant passes both the chapter id and the ectype desc as text arguments.
			labDesc = GameTools.GetErrCodeText(3007, new string[]{hard_vo.chapter_id.ToString(), hard_vo.desc.ToString()});
			labCondition = stringColorByZeroEqualCondition2();
			break;
		case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_SoulSkillUnlock:
			// This category and every remaining one except arena top rank show progress as
			// "progress / target" through stringColorByLessThanCondition.
			cfg_Carnival_Vo = GameMain.Instance.staticDataPool.config_carnival_soul_skill_unlock_Pool.GetStaticDataVoById(table_id);
			labDesc = GameTools.GetErrCodeText(3008, new string[]{cfg_Carnival_Vo.condition1.ToString(), cfg_Carnival_Vo.condition2.ToString()});
			labCondition = stringColorByLessThanCondition();
			break;
		case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_SoulSkillUp:
			cfg_Carnival_Vo = GameMain.Instance.staticDataPool.config_carnival_soul_skill_up_num_Pool.GetStaticDataVoById(table_id);
			labDesc = GameTools.GetErrCodeText(3009, cfg_Carnival_Vo.condition1.ToString());
			labCondition = stringColorByLessThanCondition();
			break;
		case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_SoulQuality:
			cfg_Carnival_Vo = GameMain.Instance.staticDataPool.config_carnival_soul_quality_num_Pool.GetStaticDataVoById(table_id);
			labDesc = GameTools.GetErrCodeText(3010, new string[]{cfg_Carnival_Vo.condition1.ToString(), cfg_Carnival_Vo.condition2.ToString()});
			labCondition = stringColorByLessThanCondition();
			break;
		case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_EquipQuality:
			cfg_Carnival_Vo = GameMain.Instance.staticDataPool.config_carnival_equip_quality_num_Pool.GetStaticDataVoById(table_id);
			// Logs condition2 of the row, which the next line uses to build a text code.
			JNDebugger.Debugger.Log("-- dev -- cfg_carnival_equip_quality_num -- >> quality == " + cfg_Carnival_Vo.condition2);
			// The second argument is itself looked-up text whose code is 3020 plus condition2, so
			// condition2 = 2 reads code 3022.
			labDesc = GameTools.GetErrCodeText(3011, new string[]{cfg_Carnival_Vo.condition1.ToString(), GameTools.GetErrCodeText(3020 + cfg_Carnival_Vo.condition2)});
			labCondition = stringColorByLessThanCondition();
			break;
		case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_EquipStrength:
			cfg_Carnival_Vo = GameMain.Instance.staticDataPool.config_carnival_equip_quality_strength_num_Pool.GetStaticDataVoById(table_id);
			labDesc = GameTools.GetErrCodeText(3012, new string[]{GameTools.GetErrCodeText(3020 + cfg_Carnival_Vo.condition2), cfg_Carnival_Vo.condition1.ToString()});
			labCondition = stringColorByLessThanCondition();
			break;
		case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_GetStrengthMaterial:
			cfg_Carnival_Vo = GameMain.Instance.staticDataPool.config_carnival_get_strength_material_Pool.GetStaticDataVoById(table_id);
			// condition1 is an item id here, so the count target is condition2;
			// stringColorByLessThanCondition switches to condition2 for this category for the same
			// reason.
			ConfigItemVo vo_item = GameMain.Instance.staticDataPool.configItemPool.GetConfigItemVo(cfg_Carnival_Vo.condition1);
			labDesc = GameTools.GetErrCodeText(3013, new string[]{cfg_Carnival_Vo.condition2.ToString(), vo_item.name});
			labCondition = stringColorByLessThanCondition();
			break;
		case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_ArenaAtkNum:
			cfg_Carnival_Vo = GameMain.Instance.staticDataPool.config_carnival_arena_atk_num_pool.GetStaticDataVoById(table_id);
			labDesc = GameTools.GetErrCodeText(3014, new string[]{cfg_Carnival_Vo.condition1.ToString()});
			labCondition = stringColorByLessThanCondition();
			break;
		case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_ArenaWinNum:
			cfg_Carnival_Vo = GameMain.Instance.staticDataPool.config_carnival_arena_win_num_Pool.GetStaticDataVoById(table_id);
			labDesc = GameTools.GetErrCodeText(3015, new string[]{cfg_Carnival_Vo.condition1.ToString()});
			labCondition = stringColorByLessThanCondition();
			break;
		case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_ArenaTopRank:
			cfg_Carnival_Vo = GameMain.Instance.staticDataPool.config_carnival_arena_top_rank_Pool.GetStaticDataVoById(table_id);
			string s_array = GameTools.GetArrStringToString ("[ff0000]", cfg_Carnival_Vo.condition1.ToString(), "[-]");
			// Lower is better for this category: the target turns green only when condition_1 is
			// above 0 and at most the target. With target 100, a value of 50 is green, while 0 or
			// 150 stay red.
			if(condition_1 <= cfg_Carnival_Vo.condition1 && condition_1 > 0){
				s_array = GameTools.GetArrStringToString ("[00ff00]", cfg_Carnival_Vo.condition1.ToString(), "[-]");
			}
			labDesc = GameTools.GetErrCodeText (3016, s_array);
			// Hidden the same way as for role level, because the description alone carries the
			// state.
			lab_condition.transform.localPosition = new Vector3(10000, 0, 0);
			break;
		case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_TowerWin:
			cfg_Carnival_Vo = GameMain.Instance.staticDataPool.config_carnival_tower_win_Pool.GetStaticDataVoById(table_id);
			labDesc = GameTools.GetErrCodeText (3017, cfg_Carnival_Vo.condition1.ToString());
			labCondition = stringColorByLessThanCondition();
			break;
		case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_Expedition:
			cfg_Carnival_Vo = GameMain.Instance.staticDataPool.config_carnival_expedition_Pool.GetStaticDataVoById(table_id);
			labDesc = GameTools.GetErrCodeText(3018, cfg_Carnival_Vo.condition1.ToString());
			labCondition = stringColorByLessThanCondition();
			break;
		case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_ForcesWarWin:
			cfg_Carnival_Vo = GameMain.Instance.staticDataPool.config_carnival_forces_war_win_Pool.GetStaticDataVoById(table_id);
			labDesc = GameTools.GetErrCodeText(3019, cfg_Carnival_Vo.condition1.ToString());
			labCondition = stringColorByLessThanCondition();
			break;
		}

		// Labels are assigned once after the switch; labCondition keeps its empty value for the
		// two categories whose progress label is moved away.
		lab_desc.text = labDesc;
		lab_condition.text = labCondition;
	}

	/// <summary>
	/// Returns color-tagged text by code, with no counts: condition_2 equal to 0 gives code 3027 in
	/// red, and any other value gives code 3028 in green.
	/// </summary>
	private string stringColorByZeroEqualCondition2(){
		if (condition_2 == 0) {
			return GameTools.GetArrStringToString ("[ff0000]", GameTools.GetErrCodeText(3027), "[-]");
		}else{
			return GameTools.GetArrStringToString ("[00ff00]", GameTools.GetErrCodeText(3028), "[-]");
		}
	}

	private string stringColorByLessThanCondition(){
		// The target defaults to condition1 of the config row; this reads cfg_Carnival_Vo, so it
		// is only valid after initLabel has loaded it.
		int condition = cfg_Carnival_Vo.condition1;
		if (carnivalTitle == ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_GetStrengthMaterial) {
			condition = cfg_Carnival_Vo.condition2;
		}
		// Red while progress is below target, green once equal or above: 4 against 5 gives a red
		// "4 / 5", while 5 or 7 against 5 give green.
		if (condition_1 < condition) {
			return GameTools.GetArrStringToString("[ff0000]",condition_1.ToString (), " / " , condition.ToString(), "[-]");
		}else{
			return GameTools.GetArrStringToString("[00ff00]",condition_1.ToString (), " / " , condition.ToString(), "[-]");
		}
	}

	
	private void initBtnState(){
		switch (btn_state) {
		// The claim button stays visible, but its collider is disabled and its sprite grayed, so
		// it reads as unavailable and ignores clicks.
		case BtnState.Btn_No_touch:
			btn_get.SetActive(true);
			btn_get.collider.enabled = false;
			btn_get.GetComponent<UISprite>().color = Color.gray;
			btn_goto.SetActive(false);
			get_finish.SetActive(false);
			break;
		case BtnState.Btn_Go_To:
			btn_get.SetActive(false);
			btn_goto.SetActive(true);
			get_finish.SetActive(false);
			break;
		case BtnState.Btn_get:
			btn_get.SetActive(true);
			btn_goto.SetActive(false);
			get_finish.SetActive(false);
			break;
		case BtnState.Btn_get_finish:
			btn_get.SetActive(false);
			btn_goto.SetActive(false);
			get_finish.SetActive(true);
			break;
		}
	}


	/// <summary>
	/// 根据条件判断显示奖励界面。
	/// </summary>
	/// <param name="show">If set to <c>true</c> show.</param>
	private void showReward(bool show = false){
		// Nothing is drawn when initLabel has not loaded a config row for this item.
		if (cfg_Carnival_Vo == null) {
			return;
		}
		// Only nonzero config fields are copied, so zero gold, zero diamond or a zero item id adds
		// nothing to the reward.
		CommonReward reward = new CommonReward ();
		if (cfg_Carnival_Vo.gold != 0) {
			reward.gold = cfg_Carnival_Vo.gold;
		}
		if (cfg_Carnival_Vo.diamond != 0) {
			reward.diamond = cfg_Carnival_Vo.diamond;
		}
		if (cfg_Carnival_Vo.item_1 != 0) {
			// Each of the five item slots becomes an item drop with its count clamped at 0: a
			// configured count of -1 is shown as 0, and 3 stays 3.
			reward.item.Add(new ItemDrop{type = (int)CommonReward.Drop_Type.Drop_Item, itemId = (int)cfg_Carnival_Vo.item_1, num = cfg_Carnival_Vo.item_1_num >= 0 ? cfg_Carnival_Vo.item_1_num : 0});
		}
		if (cfg_Carnival_Vo.item_2 != 0) {
			reward.item.Add(new ItemDrop{type = (int)CommonReward.Drop_Type.Drop_Item, itemId = (int)cfg_Carnival_Vo.item_2, num = cfg_Carnival_Vo.item_2_num >= 0 ? cfg_Carnival_Vo.item_2_num : 0});
		}
		if (cfg_Carnival_Vo.item_3 != 0) {
			reward.item.Add(new ItemDrop{type = (int)CommonReward.Drop_Type.Drop_Item, itemId = (int)cfg_Carnival_Vo.item_3, num = cfg_Carnival_Vo.item_3_num >= 0 ? cfg_Carnival_Vo.item_3_num : 0});
		}
		if (cfg_Carnival_Vo.item_4 != 0) {
			reward.item.Add(new ItemDrop{type = (int)CommonReward.Drop_Type.Drop_Item, itemId = (int)cfg_Carnival_Vo.item_4, num = cfg_Carnival_Vo.item_4_num >= 0 ? cfg_Carnival_Vo.item_4_num : 0});
		}
		if (cfg_Carnival_Vo.item_5 != 0) {
			reward.item.Add(new ItemDrop{type = (int)CommonReward.Drop_Type.Drop_Item, itemId = (int)cfg_Carnival_Vo.item_5, num = cfg_Carnival_Vo.item_5_num >= 0 ? cfg_Carnival_Vo.item_5_num : 0});
		}
		// false lays icons into grid during setup; true, used after a successful claim, opens a
		// reward panel through SceneMgr.
		if (!show) {
			NGUITools.ShowCommonReward (grid, reward);
		}else{
			Singleton<SceneMgr>.Instance.CreateCommandPanel(reward, null);
		}

	}

	//领取奖品返回
	internal void OnResponseCarnivalRewardResponse(object arg){
		// The argument must be the raw byte payload of a claim reply; any other type makes this
		// cast throw.
		byte[] bytes = (byte[])arg;
		Stream stream = new MemoryStream (bytes);
		ActivityResult result;
		// The reply type is chosen from this row's category, so the bytes must belong to the
		// request type this row's category sends. Each type is decoded with protobuf-net, and only
		// its result field is used.
		switch (carnivalTitle) {
		case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_RoleLevel:
			CarnivalRoleLevelRewardResponse level = Serializer.Deserialize<CarnivalRoleLevelRewardResponse>(stream);
			result = level.result;
			break;
		case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_EctypePass:
			CarnivalEctypePassRewardResponse ectypePass = Serializer.Deserialize<CarnivalEctypePassRewardResponse>(stream);
			result = ectypePass.result;
			break;
		case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_HardEctypePass:
			CarnivalHardEctypePassRewardResponse hardEtyPass = Serializer.Deserialize<CarnivalHardEctypePassRewardResponse>(stream);
			result = hardEtyPass.result;
			break;
		case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_SoulSkillUnlock:
			CarnivalSoulSkillUnlockRewardResponse SkillUnlock = Serializer.Deserialize<CarnivalSoulSkillUnlockRewardResponse>(stream);
			result = SkillUnlock.result;
			break;
		case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_SoulSkillUp:
			CarnivalSoulSkillUpRequestRewardResponse SkillUp= Serializer.Deserialize<CarnivalSoulSkillUpRequestRewardResponse>(stream);
			result = SkillUp.result;
			break;
		case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_SoulQuality:
			CarnivalSoulQualityRewardResponse quality = Serializer.Deserialize<CarnivalSoulQualityRewardResponse>(stream);
			result = quality.result;
			break;
		case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_EquipQuality:
			CarnivalEquipQualityRewardResponse equipQua = Serializer.Deserialize<CarnivalEquipQualityRewardResponse>(stream);
			result = equipQua.result;
			break;
		case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_EquipStrength:
			CarnivalEquipStrengthRewardResponse strength = Serializer.Deserialize<CarnivalEquipStrengthRewardResponse>(stream);
			result = strength.result;
			break;
		case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_GetStrengthMaterial:
			CarnivalGetStrengthMaterialRewardResponse material = Serializer.Deserialize<CarnivalGetStrengthMaterialRewardResponse>(stream);
			result = material.result;
			break;
		case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_ArenaAtkNum:
			CarnivalArenaAtkNumRewardResponse atkNum = Serializer.Deserialize<CarnivalArenaAtkNumRewardResponse>(stream);
			result = atkNum.result;
			break;
		case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_ArenaWinNum:
			CarnivalArenaWinNumRewardResponse winNum = Serializer.Deserialize<CarnivalArenaWinNumRewardResponse>(stream);
			result = winNum.result;
			break;
		case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_ArenaTopRank:
			CarnivalArenaTopRankRewardResponse topRank = Serializer.Deserialize<CarnivalArenaTopRankRewardResponse>(stream);
			result = topRank.result;
			break;
		case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_TowerWin:
			CarnivalTowerWinRewardResponse towerWin = Serializer.Deserialize<CarnivalTowerWinRewardResponse>(stream);
			result = towerWin.result;
			break;
		case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_Expedition:
			CarnivalExpeditionRewardResponse expedition = Serializer.Deserialize<CarnivalExpeditionRewardResponse>(stream);
			result = expedition.result;
			break;
		case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_ForcesWarWin:
			CarnivalForcesWarWinRewardResponse forceWin = Serializer.Deserialize<CarnivalForcesWarWinRewardResponse>(stream);
			result = forceWin.result;
			break;
		default:
			// A category without a case counts as no reward, which also gives result a value on
			// every path.
			result = ActivityResult.ACTIVITY_NOREWARD;
			break;
		}

		// Only a success result shows the reward popup and calls SendCarnivalAll with this
		// category; any other result leaves the row as it is.
		if (result == ActivityResult.ACTIVITY_SUCCESS) {
			showReward(true);

			GGameMsgProcess.GetInstance().SendCarnivalAll(carnivalTitle);

		}

	}
	#region 领取按钮的回调集合
	/// <summary>
	/// Sends the claim request for this row's category, with table_id as its argument.
	/// </summary>
	private void btnClickGet(GameObject go){
		// Registers this row on the parent panel before the request goes out, so the parent holds
		// the row whose claim is pending.
		actCarnivalItemPanel.actCarnivalRewardItem = this;
		switch (carnivalTitle) {
		case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_RoleLevel:
			GGameMsgProcess.GetInstance().Send_Get_Carnival_Role_Level_Reward_Packet(table_id);
			break;
		case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_EctypePass:
			GGameMsgProcess.GetInstance().Send_Get_Carnival_Ectype_Pass_Reward_Packet(table_id);
			break;
		case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_HardEctypePass:
			GGameMsgProcess.GetInstance().Send_Get_Carnival_Hard_Ectype_Reward_Packet(table_id);
			break;
		case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_SoulSkillUnlock:
			GGameMsgProcess.GetInstance().Send_Get_Carnival_Soul_Skill_Reward_Packet(table_id);
			break;
		case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_SoulSkillUp:
			GGameMsgProcess.GetInstance().Send_Get_Carnival_Soul_Skill_UP_Reward_Packet(table_id);
			break;
		case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_SoulQuality:
			GGameMsgProcess.GetInstance().Send_Get_Carnival_Soul_Quality_Reward_Packet(table_id);
			break;
		case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_EquipQuality:
			GGameMsgProcess.GetInstance().Send_Get_Carnival_Equip_Quality_Reward_Packet(table_id);
			break;
		case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_EquipStrength:
			GGameMsgProcess.GetInstance().Send_Get_Carnival_Equip_Strength_Reward_Packet(table_id);
			break;
		case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_GetStrengthMaterial:
			GGameMsgProcess.GetInstance().Send_Get_Carnival_Strength_Material_Reward_Packet(table_id);
			break;
		case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_ArenaAtkNum:
			GGameMsgProcess.GetInstance().Send_Get_Carnival_Arena_Atk_Num_Reward_Packet(table_id);
			break;
		case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_ArenaWinNum:
			GGameMsgProcess.GetInstance().Send_Get_Carnival_Arena_Win_Num_Reward_Packet(table_id);
			break;
		case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_ArenaTopRank:
			GGameMsgProcess.GetInstance().Send_Get_Carnival_Arena_Top_Rank_Reward_Packet(table_id);
			break;
		case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_TowerWin:
			GGameMsgProcess.GetInstance().Send_Get_Carnival_Tower_Win_Reward_Packet(table_id);
			break;
		case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_Expedition:
			GGameMsgProcess.GetInstance().Send_Get_Carnival_Expedition_Reward_Packet(table_id);
			break;
		case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_ForcesWarWin:
			GGameMsgProcess.GetInstance().Send_Get_Carnival_Forces_War_Win_Reward_Packet(table_id);
			break;
		}
	}

	/// <summary>
	/// 去爽一下的事件监听
	/// </summary>
	/// <param name="go">Go.</param>
	private void btnClickGoto(GameObject go){
		// Role level, soul quality and equip quality do nothing on click; every other category
		// opens a panel.
		switch (carnivalTitle) {
		case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_RoleLevel:
			break;
		case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_SoulQuality:
			break;
		case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_EctypePass:
		case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_HardEctypePass:
			// Sets default_panelId before opening so BattlePanel starts on the FuBenInitShowPanel
			// view; the scene entry must be a BattlePanel, or the as cast gives null.
			BattlePanel panel = Singleton<SceneMgr>.Instance.current.panels [PANEL_ID.BattlePanel] as BattlePanel;
			panel.default_panelId = PANEL_ID.FuBenInitShowPanel;
			GameTools.OpenPanelIDManage(PANEL_ID.BattlePanel);
			break;
		case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_SoulSkillUnlock:
		case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_SoulSkillUp:
		case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_EquipStrength:
			GameTools.OpenPanelIDManage(PANEL_ID.MainScene_SoulPanel);
			break;
		case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_EquipQuality:
			break;
		case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_GetStrengthMaterial:
			// Opens the shop on its MainScene_HuoXingShopPanel sub-panel by setting
			// default_panelId first.
			MainScene_ShopPanel shopPanel = Singleton<SceneMgr>.Instance.current.panels [PANEL_ID.MainScene_ShopPanel] as MainScene_ShopPanel;
			shopPanel.default_panelId = PANEL_ID.MainScene_HuoXingShopPanel;
			GameTools.OpenPanelIDManage(PANEL_ID.MainScene_ShopPanel);
			break;
		case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_ArenaAtkNum:
		case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_ArenaWinNum:
		case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_ArenaTopRank:
			// All three arena categories share one level gate: a role level below the configured
			// value shows that config's desc as a tip. With a value of 20, level 19 gets the tip
			// and level 20 opens the arena.
			CfgConstVo cfg = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.JINGJICHANG_OPEN_LEVEL);
			if(Singleton<DataPool>.Instance.roleInfo.level < cfg.value){
				Singleton<SceneMgr>.Instance.CreateTip(cfg.desc, 0);
			}else{
				GameTools.OpenPanelIDManage(PANEL_ID.MainScene_ArenaPanel);
			}

			break;
		case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_TowerWin:
			// The same gate using the tower level constant; passing it opens BattlePanel on the
			// tower view.
			CfgConstVo cfg_tower = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.TOWER_OPEN_LEVEL);
			if(Singleton<DataPool>.Instance.roleInfo.level < cfg_tower.value){
				Singleton<SceneMgr>.Instance.CreateTip(cfg_tower.desc, 0);
			}else{
				BattlePanel panel_1 = Singleton<SceneMgr>.Instance.current.panels [PANEL_ID.BattlePanel] as BattlePanel;
				panel_1.default_panelId = PANEL_ID.TowerInitShowPanel;
				GameTools.OpenPanelIDManage(PANEL_ID.BattlePanel);
			}
			break;
		case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_Expedition:
			// The same gate using the expedition level constant; passing it opens BattlePanel on
			// the expedition view.
			CfgConstVo cfg_expedition = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.EXPEDITION_OPEN_LEVEL);
			if(Singleton<DataPool>.Instance.roleInfo.level < cfg_expedition.value){
				Singleton<SceneMgr>.Instance.CreateTip(cfg_expedition.desc, 0);
			}else{
				BattlePanel panel_2 = Singleton<SceneMgr>.Instance.current.panels [PANEL_ID.BattlePanel] as BattlePanel;
				panel_2.default_panelId = PANEL_ID.ExpeditionPanel;
				GameTools.OpenPanelIDManage(PANEL_ID.BattlePanel);
			}
			break;
		case ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_ForcesWarWin:
			// Gated by the military level constant; passing it opens MilitarySelectPanel directly,
			// without setting a default_panelId.
			CfgConstVo cfg_war = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.MILITARY_OPEN_LEVEL);
			if(Singleton<DataPool>.Instance.roleInfo.level < cfg_war.value){
				Singleton<SceneMgr>.Instance.CreateTip(cfg_war.desc, 0);
			}else{
				GameTools.OpenPanelIDManage(PANEL_ID.MilitarySelectPanel);
			}
			break;
		}
	}
	#endregion
}
/// <summary>
/// Carries the setup values for one row; InitModel passes each field to initDataAndView in
/// declaration order.
/// </summary>
public class ActCarnivalRewardItemInfo{
	public ActCarnivalItemPanel actCarnivalParent;
	public ActCarnivalItemPanel.CarnivalTitleType carnivalTitleType;
	public ActCarnivalRewardItem.BtnState btnState;

	/// <summary>
	/// Passed on as table_id, condition_1 and condition_2 respectively.
	/// </summary>
	public int tableIndex;
	public int condition1;
	public int condition2;
}
