/*
 * Drives the ready screen's lower-right area for the chosen mother ship. It shows the ship's
 * morale on a slider and label, and fills one skill slot per curMotherShipSkillNum. The view
 * refreshes on enable and whenever PersistentModel signals that the selected ship was set or
 * reset. Clicking a skill slot opens a skill tip or an unlock-level message.
 */
using com.torlebex.xxjn.proto;
using UnityEngine;

namespace com.lorlatra.battlemodule{
	//备战界面右下角显示区
	public class SelectMotherShipPanel : PanelUnit {
		public bool isFinishLoading = true;//该面版已经加载完成(主要角色的背包记载了数据且装载在同一个面板上，不知道有没有影响,若有可使用该参数表明主角背)

		#region 默ba
		public override void Init(){
			// Init and Release add and remove the same "ReadyFight" listener, so Show runs once
			// per broadcast while this panel is initialised.
			Messenger.AddListener("ReadyFight", Show);
		}	
		public override void Release(){
			Messenger.RemoveListener("ReadyFight", Show);
		}	
		
		public override void InitWidget(){
			
			foreach(GameObject btn in basePanel.btns){
				// Assignment replaces any earlier click handler on each button in basePanel.btns,
				// so running InitWidget again does not stack handlers.
				UIEventListener.Get(btn.gameObject).onClick = BtnClick;
			}
		}
		public override void OnEnable(){
			InitView();
		}
		protected override void OnAddListener(){
			// Both signals must be unsubscribed with the same handlers in OnRemoveListener, or the
			// model keeps calling into this panel.
			PersistentModel model  =  GameMain.Instance.dataPool.shareFightData.persistentData;
			model.setCurSelectMotherShipSignal += OnPersistMotherShip;
			model.resetCurSelectMotherShipSignal += OnResetPersistMotherShip;
		}
		protected override void OnRemoveListener(){
			PersistentModel model  =  GameMain.Instance.dataPool.shareFightData.persistentData;
			model.setCurSelectMotherShipSignal -= OnPersistMotherShip;
			model.resetCurSelectMotherShipSignal -= OnResetPersistMotherShip;
		}
		#endregion
		
		#region 
		/// <summary>
		/// Every button in basePanel.btns routes here, so each must carry a
		/// ReadyFightScene_MotherShipSkillGrid. Its ship id and slot index pick the slot from the
		/// ship's skill_slots.
		/// </summary>
		public void BtnClick(GameObject btn){
			ReadyFightScene_MotherShipSkillGrid gridModel = btn.GetComponent<ReadyFightScene_MotherShipSkillGrid>();
			Ship model = Singleton<ShipMgr>.Instance.GetByDBID(gridModel.shipDdId);
			ShipSkillSlot targetSlot  = model.skill_slots[gridModel.skillIndex];
			
			// An unlocked slot holding a skill (skillDbId not 0) shows its name, description and
			// level as text. A locked slot shows message 3183 filled with the level that unlocks
			// that slot index. An unlocked empty slot does nothing.
			if(!targetSlot.isLock && targetSlot.skillDbId != 0){
				CfgShipskillVo skillVo = targetSlot.shipSkill.skillVo;
				string itemName = skillVo.skillName;
				string itemDesc = skillVo.skillDescription;
				TipsType tipsType = TipsType.skill;
				SceneMgr.Instance.CreateItemTipPanel(itemName,string.Empty ,itemDesc, string.Empty, targetSlot.shipSkill.shipSkillId, -1, tipsType,targetSlot.shipSkill.skillLv + string.Empty);
			}else if(targetSlot.isLock)
			{
				SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(3183, new string[]{model.GetRequireSkillSlotUnLockLevel(gridModel.skillIndex).ToString()}));
			}
		}
		#endregion
		
		
		#region local method
		
		public void InitView(){
			PersistentModel persistentData = GameMain.Instance.dataPool.shareFightData.persistentData;
			
			JNDebugger.Debugger.Log("---- kestrel ==== mothership model id = " + persistentData._curSelectMotherShip);
			SetCurSelectMotherShip(persistentData._curSelectMotherShip);
		}
		//母舰技能部分
		
		public void OnPersistMotherShip(long id){
			SetCurSelectMotherShip(id);
		}
		public void OnResetPersistMotherShip(long id){
			SetCurSelectMotherShip(id);
		}
		
		public void SetCurSelectMotherShip(long dbId){
			// long.MinValue is the "no mother ship selected" marker used by
			// PersistentModel._curSelectMotherShip.
			bool hasDefaultMotherShip = dbId != long.MinValue;
			
			if(hasDefaultMotherShip){
				Ship model = Singleton<ShipMgr>.Instance.GetByDBID(dbId);
				
				//模拟士气条
				mRoot.transform.Find("buttomRight/slider")   .GetComponent<UISlider>().value = ((float)model.vo.morale / SystemDataContant.curMotherShipMoraleLimit);
				// The float cast makes the slider a fraction. For example, morale 60 against a
				// limit of 100 gives 0.6, while the label shows the raw 60.
				mRoot.transform.Find("buttomRight/slider/Label")   .GetComponent<UILabel>().text =  model.vo.morale + string.Empty;
				for(int i = 0; i < SystemDataContant.curMotherShipSkillNum; i ++){
					// Slots are found by name, so children shipSkill0 up to
					// shipSkill(curMotherShipSkillNum-1) must exist under buttomRight.
					ReadyFightScene_MotherShipSkillGrid gridmodel  = mRoot.transform.Find("buttomRight/shipSkill"+i)  .GetComponent<ReadyFightScene_MotherShipSkillGrid>();
					
					//j加上技能
					gridmodel.InitModel(new object[]{dbId,i});
				}
			}else{
				for(int i = 0; i < SystemDataContant.curMotherShipSkillNum; i ++){
					// With no ship, each slot is initialised with ship id 0 and index 0. The
					// morale slider and label are left at whatever they last showed.
					ReadyFightScene_MotherShipSkillGrid gridmodel  = mRoot.transform.Find("buttomRight/shipSkill"+i)  .GetComponent<ReadyFightScene_MotherShipSkillGrid>();
					//j加上技能
					gridmodel.InitModel(new object[]{0L,0});
				}
			}
			
		}
		
		#endregion
	}
}
