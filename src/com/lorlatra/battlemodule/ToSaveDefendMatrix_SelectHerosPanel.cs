/*
 * Runs the hero list of the save-defence-lineup screen. InitView rebuilds one grid item per hero
 * in ReadyFightModel._curSelectHeroList, sorted by GameTools.SoulOrder. Afterwards, add and remove
 * signals show or hide those existing items instead of spawning new ones. Matrix signals from
 * PersistentModel refresh the power and soul-count labels. The save button sends the matrix and
 * current mother ship to the server, and the save response runs the same exit path as the back
 * button.
 */
using com.torlebex.xxjn.proto;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using static UI;


namespace com.lorlatra.battlemodule{
	public class ToSaveDefendMatrix_SelectHerosPanel : PanelUnit {
		/// <summary>
		/// Rebuilt on every InitView. The add and remove handlers look items up here by dbId, so
		/// every hero that can be toggled must have an item in this list.
		/// </summary>
		public List<ReadyFightScene_HeroGrid> heroGirds = new List<ReadyFightScene_HeroGrid>();
		public List<ReadyFightScene_DragHeroGrid> dragHeroModels = new List<ReadyFightScene_DragHeroGrid>();
		/// <summary>
		/// Both models are read through GameMain on every access rather than cached, so the panel
		/// always uses the models currently held in the shared data pool.
		/// </summary>
		public ReadyFightModel readyFightModel {
			get {
				return GameMain.Instance.dataPool.shareFightData.readyFightModel;
			}
		}
		
		public PersistentModel persistentModel{
			get{
				return GameMain.Instance.dataPool.shareFightData.persistentData;
			}
		}
		
		public GameObject saveMatrixBtn;
		/// <summary>
		/// Set true only by OnLoadingFinished, after the grid has been laid out once following
		/// InitView.
		/// </summary>
		public bool isFinishLoading = false ;//该面版已经加载完成(主要角色的背包记载了数据且装载在同一个面板上，不知道有没有影响,若有可使用该参数表明主角背)
		
		#region 默认
		public override void Init(){
			Messenger.AddListener("ReadyFight", Show);
		}	
		public override void Release(){
			Messenger.RemoveListener("ReadyFight", Show);
		}	
		
		/// <summary>
		/// saveMatrixBtn is picked out by name here. InitView's SetSaveBtnState uses it, so a
		/// button named "saveMatrixBtn" must be in basePanel.btns before the panel is enabled.
		/// </summary>
		public override void InitWidget(){
			foreach(GameObject btn in basePanel.btns){
				if(btn.name == "saveMatrixBtn")
				{					
					saveMatrixBtn = btn;
				}
				UIEventListener.Get(btn.gameObject).onClick += BtnClick;
			}
		}
		public override void OnEnable(){
			InitView();
		}
		protected override void OnAddListener(){
			
			//录制S_LEFT阵型用
			readyFightModel.addHeroDataSignal += AddOneToSelectHeroList;
			readyFightModel.removeHeroDataSignal += RemoveOneFromSelectHeroList;
			persistentModel.setMatrixUnitSignal +=OnPersistSoulSet;
			persistentModel.reSetMatrixUnitSignal +=OnPersitSoulReset;
			// The save response is matched by opcode, and OnRemoveListener must remove this same
			// handler.
			GameMain.Instance.evt.AddListener(Opcodes.Response_SaveDefMatrix,Response_SaveDefMatrix_Handler);


		}
		protected override void OnRemoveListener(){
			
			//录制S_LEFT阵型用
			readyFightModel.addHeroDataSignal -= AddOneToSelectHeroList;
			readyFightModel.removeHeroDataSignal -= RemoveOneFromSelectHeroList;
			persistentModel.setMatrixUnitSignal -=OnPersistSoulSet;
			persistentModel.reSetMatrixUnitSignal -=OnPersitSoulReset;
			GameMain.Instance.evt.RemoveListener(Opcodes.Response_SaveDefMatrix,Response_SaveDefMatrix_Handler);

			
		}
		#endregion
		
		#region 
		
		/// <summary>
		/// Buttons with other names fall through the switch and do nothing.
		/// </summary>
		public void BtnClick(GameObject btn){
			switch (btn.name) {
			case "saveMatrixBtn" :
				OnSaveMatrixBtnClick(btn);
				break;
			case "fanhuiB" :
				OnReturnBtnClick(btn);
				break;
			}
			
		}
		
		
		public void OnSaveMatrixBtnClick(GameObject saveMatrixBtn){//提交S_LEFT阵型
			// An empty matrix shows tip 8023 and sends nothing.
			if (persistentModel.isMatrixZero()){
				SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(8023));
				return;
			}
			SaveDefMatrixPacket atkPacket = new SaveDefMatrixPacket ();
			atkPacket.data.matrix = persistentModel.matrix;
			JNDebugger.Debugger.Log(" atkPacket.data.matrix " + atkPacket.data.matrix);
			// The current mother ship id is sent as is, including the long.MinValue marker when
			// none is chosen.
			atkPacket.data.rsId = persistentModel._curSelectMotherShip;
			GameMain.Instance.Send (atkPacket);
		}
		
		/// <summary>
		/// The parameter is not used, which lets the save-response handler call this with null. The
		/// level ends only when the fight is not driven locally.
		/// </summary>
		public void OnReturnBtnClick(GameObject returnBtn){
			ReadyFightModel readModel = GameMain.Instance.dataPool.shareFightData.readyFightModel;
			if(!readModel.isDriverByLocal){
				CurLevelManager.current.SwitchState (CurLevelState.end, new object[]{CurLevelManager.ToEndSource.justBack});
			}			
		}
		
		#endregion
		
		
		#region local method
		
		//可选择英雄格子部分
		
		public void InitView(){
			// The save button's collider is disabled first, so it cannot be clicked while the list
			// is rebuilt.
			SetSaveBtnState(false);
			
			ReadyFightModel model = GameMain.Instance.dataPool.shareFightData.readyFightModel;
			
			UIGrid skillsGrid = mRoot.transform.Find("heroList/Scroll View/Grid").GetComponent<UIGrid>();
			
			//modelData属于Heros,由List接收(与之关联),此方法主角背包部分专用
			List<GameTools.ModelData> perparModelList = new List< GameTools.ModelData>();
			for (int i = 0; i < model._curSelectHeroList.Count; i++) 
			{
				GameTools.ModelData templeModelData;
				templeModelData = new GameTools.ModelData();
				templeModelData.id = model._curSelectHeroList[i];
				// Each entry gathers id, battle power, level and quality so that
				// GameTools.SoulOrder can sort on them. Every id in _curSelectHeroList must have
				// an entry in herosDic.
				templeModelData.power = Formula.GetSoulBattlePower(templeModelData.id);
				CacheSoul tempSoul = GameMain.Instance.dataPool.herosDic[templeModelData.id];
				templeModelData.level = tempSoul.level;
				templeModelData.quality = tempSoul.quality;
				perparModelList.Add(templeModelData);
			}
			perparModelList.Sort(GameTools.SoulOrder);

			foreach (ReadyFightScene_HeroGrid oldGrid in heroGirds)
			{
				// The null check skips items whose GameObjects Unity has already destroyed. Such
				// items compare equal to null.
				if (oldGrid != null)
				{
					// Object.Destroy takes effect at the end of the frame, so the old items are
					// still under the grid now. GridReSort waits for the end of the frame before
					// repositioning for this reason.
					UnityEngine.Object.Destroy(oldGrid.gameObject);
				}
			}
			heroGirds.Clear();

			for (int i = 0; i < perparModelList.Count; i++) 
			{
				long soulDbId = perparModelList[i].id;
				ReadyFightScene_HeroGrid heroGrid = SpawnHeroIcon(skillsGrid, soulDbId);

				heroGirds.Add(heroGrid);
			}
			
			// The arguments are ignored by OnPersistSoulSet; this call only refreshes the power
			// and count labels for the current matrix.
			OnPersistSoulSet(0,0,0);
			// OnLoadingFinished runs after GridReSort's frame waits, so the finish broadcast comes
			// only once the grid is laid out.
			GameMain.Instance.StartCoroutine(GridReSort(OnLoadingFinished));
		}
		
		public void OnLoadingFinished(){
			isFinishLoading = true;
			Messenger.Broadcast(NotiConst.uiLogic_trigger_startFight_heroList_finish_Signal);
		}
		
		public void SetSaveBtnState(bool enable){
			saveMatrixBtn.collider.enabled = enable;
		}
		
		public void AddOneToSelectHeroList(long dbId){
			// First throws if no item has this dbId. Adding a hero only reactivates an item
			// InitView created.
			ReadyFightScene_HeroGrid model = heroGirds.Where(t=>t.dbId == dbId).First();
			model.gameObject.SetActive(true);
			GameMain.Instance.StartCoroutine(GridReSort());
		}
		
		public void RemoveOneFromSelectHeroList(long dbId){
			ReadyFightScene_HeroGrid model = heroGirds.Where(t=>t.dbId == dbId).First();
			model.gameObject.SetActive(false);
			
			GameMain.Instance.StartCoroutine(GridReSort());
		}
		
		/// <summary>
		/// All three arguments are ignored. Label[0] gets text 8024 filled with the number of souls
		/// placed and the limit for the player's level.
		/// </summary>
		public void OnPersistSoulSet(int vol,int b ,long c){
			mRoot.transform.Find("top/wofang/zhandouli/Text").GetComponent<UILabel>().text = persistentModel.powerNum()+string.Empty;
			basePanel.label[0].text = GameTools.GetErrCodeText(8024,GameMain.Instance.dataPool.shareFightData.persistentData.curStandSoulNum.ToString() ,Formula.GetCurSoulNumLimit(GameMain.Instance.dataPool.roleModel.level, Formula.CurSoulNumLimitType.getNumFromLevel).ToString());
		}
		public void OnPersitSoulReset(int vol,int b){
			mRoot.transform.Find("top/wofang/zhandouli/Text").GetComponent<UILabel>().text = persistentModel.powerNum()+string.Empty;
			basePanel.label[0].text = GameTools.GetErrCodeText(8024,GameMain.Instance.dataPool.shareFightData.persistentData.curStandSoulNum.ToString() ,Formula.GetCurSoulNumLimit(GameMain.Instance.dataPool.roleModel.level, Formula.CurSoulNumLimitType.getNumFromLevel).ToString());
			
		}
		
		public ReadyFightScene_HeroGrid SpawnHeroIcon(UIGrid skillsGrid,long dbId){
			string itemName = UI.DragItem.battlePrePath+"/"+DragItem.ReadyFightScene_HeroGrid;
			// Hero info is looked up by dbId in _curSelectHeroInfosList, so each spawned id must
			// exist there.
			ReadyFightModel.HeroInfo model = GameMain.Instance.dataPool.shareFightData.readyFightModel._curSelectHeroInfosList[dbId];
			
			GameObject g = skillsGrid.gameObject.AddChild(itemName);
			// The object is named "dbId : heroId :  name", which labels each item in the scene
			// hierarchy.
			g.name = dbId + " : " + model.heroId + " :  "+ model.name;
			g.GetComponent<UIDragScrollView>().gameObject.SetActive(true);
			g.GetComponent<UIDragScrollView>().enabled = true;
			
			var heroFramePanel =  g.GetComponent<HeroFramePanel>();
			heroFramePanel.SetViewType(HeroFramePanel.ViewType.Type3);
			heroFramePanel.SetViewDate(model.soul);
			
			// AddComponent attaches a fresh ReadyFightScene_HeroGrid to each spawned item and
			// fills it with the dbId that the add and remove handlers match on.
			ReadyFightScene_HeroGrid gridModel = g.AddComponent<ReadyFightScene_HeroGrid>();
			gridModel.dbId = dbId;
			gridModel.heroInfo = model;
			
			return gridModel;
		}
		
		/// <summary>
		/// Waits for the end of one frame so destroyed or toggled children are settled, then
		/// repositions now. It also sets repositionNow so UIGrid lays out again on its next update,
		/// and waits two more frames before running the optional callback.
		/// </summary>
		IEnumerator GridReSort(Callback callBack = null){
			yield return new WaitForEndOfFrame();
			var grid = mRoot.transform.Find("heroList/Scroll View/Grid").GetComponent<UIGrid>();
			
			grid.Reposition();
			grid.repositionNow = true;
			yield return new WaitForEndOfFrame();
			yield return new WaitForEndOfFrame();
			
			if(callBack != null){
				callBack();
			}
		}
		
		//收到录制完成S_LEFT阵型回应消息,由父类承载测试临时退出
		public void Response_SaveDefMatrix_Handler(object arg){
			JNDebugger.Debugger.Log("保存防守阵型回应");
			OnReturnBtnClick(null);
		}
		
		#endregion
	}
}
