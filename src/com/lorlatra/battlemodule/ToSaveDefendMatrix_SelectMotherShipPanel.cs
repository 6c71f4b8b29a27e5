/*
 * Manages the mother-ship side of the save-defence-lineup screen. This covers a list of available
 * ships that can be collapsed to a narrow strip, the chosen ship's name, and its skill grid.
 * InitView rebuilds the list from ReadyFightModel._curSelectMotherShipList. After layout, it
 * removes the currently chosen ship from that model. ReadyFightModel add and remove signals then
 * spawn or destroy single icons, and PersistentModel set and reset signals refresh the chosen-ship
 * area.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


namespace com.lorlatra.battlemodule{
	public class ToSaveDefendMatrix_SelectMotherShipPanel : PanelUnit {
		
		/// <summary>
		/// One icon per selectable ship. Icons are looked up by dbId when removed and destroyed
		/// together on each InitView.
		/// </summary>
		public List<ReadyFightScene_MotherShipGrid> motherShips = new List<ReadyFightScene_MotherShipGrid>();
		
		public GameObject stretchBtn;
		private bool _needShow;
		public Callback<bool, bool> needShowChangeSignal;
		
		/// <summary>
		/// Every assignment raises needShowChangeSignal with the old and new values, even when the
		/// value does not change.
		/// </summary>
		public bool needShow{
			get{return _needShow;}
			set{
				bool oldValue = _needShow;
				_needShow = value;
				if(needShowChangeSignal != null){
					needShowChangeSignal(oldValue, _needShow);
				}
			}
		}
		
		#region
		
		public override void Init(){
			Messenger.AddListener("ReadyFight", Show);
		}	
		public override void Release(){
			Messenger.RemoveListener("ReadyFight", Show);
		}	
		
		public override void InitWidget(){
			stretchBtn = mRoot.transform.Find("motherShipList/strentchBtn").gameObject;
			UIEventListener.Get(stretchBtn).onClick += OnStretchBtnClick;
		}
		public override void OnEnable(){
			// The field is written directly, so enabling the panel marks it expanded without
			// raising the signal or running the width tween.
			_needShow = true;
			InitView();
		}
		protected override void OnAddListener(){
			needShowChangeSignal += OnneedShowChanged;
			
			PersistentModel model  = GameMain.Instance.dataPool.shareFightData.persistentData;
			model.setCurSelectMotherShipSignal += OnPersistMotherShip;
			model.resetCurSelectMotherShipSignal += OnResetPersistMotherShip;
			
			ReadyFightModel readyModel = GameMain.Instance.dataPool.shareFightData.readyFightModel;
			readyModel.addMotherShipSignal += AddOneToSelectMotherShipList;
			readyModel.removeMotherShipSignal += RemoveOneFromSelectMotherShipList;
		}
		protected override void OnRemoveListener(){
			needShowChangeSignal -= OnneedShowChanged;
			
			PersistentModel model  = GameMain.Instance.dataPool.shareFightData.persistentData;
			model.setCurSelectMotherShipSignal -= OnPersistMotherShip;
			model.resetCurSelectMotherShipSignal -= OnResetPersistMotherShip;
			
			ReadyFightModel readyModel = GameMain.Instance.dataPool.shareFightData.readyFightModel;
			readyModel.addMotherShipSignal -= AddOneToSelectMotherShipList;
			readyModel.removeMotherShipSignal -= RemoveOneFromSelectMotherShipList;
		}
		#endregion
		
		#region 
		public void OnStretchBtnClick(GameObject StretchBtn){
			needShow = !needShow;
		}
		
		public void OnneedShowChanged(bool oldValue, bool nowNeedShow){
			// The button sprite is flipped horizontally while the list is expanded and unflipped
			// while it is collapsed.
			mRoot.transform.Find("motherShipList/strentchBtn").GetComponent<UISprite>().flip = (nowNeedShow?UIBasicSprite.Flip.Horizontally:UIBasicSprite.Flip.Nothing); 
			
			if(nowNeedShow){
				// On expand, the list widget grows to width 372 over 0.3 seconds, and the scroll
				// view and container are activated only when the tween finishes. The final true
				// registers that callback to run once.
				TweenWidth tween = TweenWidth.Begin(mRoot.transform.Find("motherShipList").GetComponent<UIWidget>(),0.3f,372);
				EventDelegate.Add(tween.onFinished, ()=>{
					mRoot.transform.Find("motherShipList/Scroll View").gameObject.SetActive(true);
					mRoot.transform.Find("motherShipList/Container").gameObject.SetActive(true);
				},true);
			}else{
				// On collapse, the list shrinks to width 120 and its contents are hidden
				// immediately rather than after the tween.
				TweenWidth tween = TweenWidth.Begin(mRoot.transform.Find("motherShipList").GetComponent<UIWidget>(),0.3f,120);
				mRoot.transform.Find("motherShipList/Scroll View").gameObject.SetActive(false);
				mRoot.transform.Find("motherShipList/Container").gameObject.SetActive(false);
			}
		}
		
		#endregion
		
		#region local method
		
		//母舰列表部分
		public void InitView(){
			PersistentModel model  = GameMain.Instance.dataPool.shareFightData.persistentData;
			ReadyFightModel readyModel = GameMain.Instance.dataPool.shareFightData.readyFightModel;
			
			UIGrid motherShipGrid = mRoot.transform.Find("motherShipList/Scroll View/Grid").GetComponent<UIGrid>();
			for (int i = 0; i < motherShips.Count; i++) {
				// Old icons are destroyed before the list is rebuilt from the ready model's
				// current ship list.
				NGUITools.Destroy(motherShips[i].gameObject);
			}
			motherShips.Clear();
			for (int i = 0; i < readyModel._curSelectMotherShipList.Count; i++) {
				
				// 创建单个启用的战舰，并加入母舰列表
				long shipDbId = GameMain.Instance.dataPool.shareFightData.readyFightModel._curSelectMotherShipList[i];
				ReadyFightScene_MotherShipGrid motherShip = SpawnMotherShipIcon(motherShipGrid,shipDbId);
				motherShips.Add(motherShip);
			}
			
			// After the relayout, the chosen ship, if any, is removed from the ready model's
			// selectable list. This runs only when _curSelectMotherShip is not long.MinValue.
			GameMain.Instance.StartCoroutine(GridReSort(delegate () {
				if (model._curSelectMotherShip != long.MinValue) {
					readyModel.RemoveOneMotherShip(model._curSelectMotherShip);
				}
			}));
			
			SetCurSelectMotherShip(model._curSelectMotherShip);
		}
		
		public void AddOneToSelectMotherShipList(long dbId){
			JNDebugger.Debugger.Log(" 加一个母舰到可选择列表 " + dbId);
			
			UIGrid motherShipGrid = mRoot.transform.Find("motherShipList/Scroll View/Grid").GetComponent<UIGrid>();
			ReadyFightScene_MotherShipGrid motherShip = SpawnMotherShipIcon(motherShipGrid,dbId);
			motherShips.Add(motherShip);
			
			GameMain.Instance.StartCoroutine(GridReSort());
		}
		
		public void RemoveOneFromSelectMotherShipList(long dbId){
			JNDebugger.Debugger.Log(" 删除一个母舰到可选择列表 " + dbId);
			// List.Find returns null when no icon has this dbId, so the next lines expect the id
			// to be present in motherShips.
			ReadyFightScene_MotherShipGrid motherShip = motherShips.Find(t=>t.dbId == dbId);
			motherShips.Remove(motherShip);
			NGUITools.Destroy(motherShip.gameObject);
			
			GameMain.Instance.StartCoroutine(GridReSort());
		}
		///////////////////////////////////////////
		//母舰技能部分
		
		
		public void OnPersistMotherShip(long id){
			SetCurSelectMotherShip(id);
		}
		public void OnResetPersistMotherShip(long id){
			SetCurSelectMotherShip(id);
		}
		
		///////////////////////////////////////////
		//母舰列表->创建
		public ReadyFightScene_MotherShipGrid SpawnMotherShipIcon(UIGrid skillsGrid,long dbId){
			// The prefab already carries ReadyFightScene_MotherShipGrid, so it is fetched with
			// GetComponent and only its dbId is set.
			string itemName = UI.battlePanelPath+"/DragItem/ReadyFightScene_MotherShipGrid";
			
			Ship model = Singleton<ShipMgr>.Instance.GetByDBID(dbId);
			
			GameObject g = skillsGrid.gameObject.AddChild(itemName);
			g.name = dbId + " : " + model.shipId +":"+ model.vo.name;
			
			ReadyFightScene_MotherShipGrid daModel = g.GetComponent<ReadyFightScene_MotherShipGrid>();
			daModel.dbId = dbId;
			return daModel;
		}
		
		//母舰技能部分->设置
		//创建->母舰技能格子
		public void SetCurSelectMotherShip(long dbId){
			bool hasDefaultMotherShip = dbId != long.MinValue;
			// The chosen-ship area is shown only when dbId is not the long.MinValue marker. With
			// no ship, the skill grid is not touched.
			mRoot.transform.Find("motherShipList/CurMotherShip").gameObject.SetActive(hasDefaultMotherShip);
			
			if(hasDefaultMotherShip){
				Ship model = Singleton<ShipMgr>.Instance.GetByDBID(dbId);
				mRoot.transform.Find("motherShipList/CurMotherShip/Name").GetComponent<UILabel>().text = model.vo.name ;
				
				UIGrid shipSkillGrid = mRoot.transform.Find("motherShipSkilList/Grid").GetComponent<UIGrid>();
				ArrayList arrayList = new ArrayList();

				for (int i = 0; i < SystemDataContant.curMotherShipSkillNum; i++) {
					{
						// Each skill item receives the ship id and its slot index, from 0 to
						// curMotherShipSkillNum-1.
						arrayList.Add(new object[]{dbId,i});
					}
				}
				string itemName = UI.battlePanelPath+"/DragItem/ReadyFightScene_MotherShipSkillGrid";
				GameMain.Instance.StartCoroutine(NGUITools.SpawnDragItems(shipSkillGrid , arrayList, itemName));
			}
		}
		
		/// <summary>
		/// Waits one end of frame so destroyed icons are gone, repositions the list grid, and waits
		/// one more frame before the optional callback.
		/// </summary>
		IEnumerator GridReSort(Callback callback = null){
			yield return new WaitForEndOfFrame();
			UIGrid motherShipGrid = mRoot.transform.Find("motherShipList/Scroll View/Grid").GetComponent<UIGrid>();
			
			motherShipGrid.Reposition();
			motherShipGrid.repositionNow = true;
			yield return new WaitForEndOfFrame();
			if(callback != null){
				callback();
			}
		}
		
		#endregion
	}
}
