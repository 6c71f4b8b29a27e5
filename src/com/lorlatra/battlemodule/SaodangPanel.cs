/*
 * A sweep panel for a single ectype unit. On enable it resets the chosen count to 1 and syncs the
 * slider and labels. The sweep button checks ship durability, then energy, then sweep tickets, and
 * asks to confirm a diamond cost when tickets run short. RequestSaoDang stores the sweep
 * parameters on EctypeModel before sending the packet. The response opens the result panel,
 * signals an energy change and closes this panel. A successful energy purchase re-runs OnEnable,
 * so the cost colours update.
 */
using JNDebugger;
using UnityEngine;

namespace com.lorlatra.battlemodule{
	public class SaodangPanel : BaseSaoDangPanel{

		//扫荡默认值为1
		private const int _defaultSaoDangNum = 1;

		public EctypeUnitInfo ectypeUnitInfo;
		public mlevel diff;
		public long shipDbId;

		protected override void OnAddListener(){
			base.OnAddListener();
			GameMain.Instance.evt.AddListener(Opcodes.Response_SweepEctype, SweepEctypeResponseHandler);
			
			Messenger.AddListener<int> (NotiConst.gameModel_BuyEnergy, buyEnergyOK);

		}
		
		protected override void OnRemoveListener(){
			base.OnRemoveListener();
			GameMain.Instance.evt.RemoveListener(Opcodes.Response_SweepEctype , SweepEctypeResponseHandler);
			Messenger.RemoveListener<int> (NotiConst.gameModel_BuyEnergy, buyEnergyOK);
		}

		private void buyEnergyOK(int num){
			OnEnable();
		}

		public override void OnEnable ()
		{
		
			//扫荡默认值为1
			curChoseSaoDangNum = _defaultSaoDangNum;
			OncurChoseSaoDangNumChange (curChoseSaoDangNum);
			// The slider starts at 1 out of the remaining challenges. For example, with 5 left it
			// starts at 0.2.
			mRoot.transform.Find ("GameObject/bg/sweepSlider").GetComponent<UISlider> ().value = (float)curChoseSaoDangNum / ectypeUnitInfo.leftChallengeNum;
		
			InitView ();

		}

		/// <summary>
		/// Converts the slider position to a count, truncating it and clamping it to the range 1 to
		/// leftChallengeNum. For example, with 10 left, 0.35 gives 3 and 0 gives 1.
		/// </summary>
		public override void OnSliderChangeHandler(){
			float value = mRoot.transform.Find ("GameObject/bg/sweepSlider").GetComponent<UISlider> ().value;
			int sw = (int)(value / 1f* ectypeUnitInfo.leftChallengeNum);
			curChoseSaoDangNum = Mathf.Clamp (sw, 1, ectypeUnitInfo.leftChallengeNum);
		}

		public override void OnSaoDanBtnClick (GameObject saoDangBtn)
		{

			//判断船有没有损坏
			Ship ship = Singleton<ShipMgr>.Instance.GetByDBID(shipDbId);
			// A ship with durability 0 or less stops the sweep before any cost check.
			if (ship.durable <= 0) {//只要有一条船损坏设计
				Singleton<SceneMgr> .Instance.CreateTip(GameTools.GetErrCodeText(1073), 0, false);
				return;
			}

			//判断扫荡次数能否完成,体力不足，需要购买体力
			int energyCost = curChoseSaoDangNum *ectypeUnitInfo.vo.energy;
			// When energy is short, this opens the energy purchase instead of sweeping; a purchase
			// then comes back through buyEnergyOK.
			if(GameMain.Instance.dataPool.roleInfo.energy < energyCost){
				GameTools.BuyEnergy();
				return;
			}

			//扫荡卷不足是否弹出元宝商城
			if(Util.GetFuBenSaoDangJuan() < curChoseSaoDangNum){
				CfgConstVo cfgConstVo = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.ECTYPE_SWEEP_COST_DIAMOND);
				// Only the shortfall in tickets is charged. For example, sweeping 5 with 2 tickets
				// at a constant of 10 costs 30.
				int cost = (curChoseSaoDangNum - Util.GetFuBenSaoDangJuan()) * cfgConstVo.value ;

				Singleton<SceneMgr>.Instance.CreateConfirmPanel (GameTools.GetErrCodeText(8094, new string[]{cost.ToString()}), delegate(object param) {
					JNDebugger.Debugger.Log("GameMain.instance.dataPool.roleInfo.diamond" + GameMain.Instance.dataPool.roleInfo.diamond);
					// Diamonds are checked when the player confirms, not when the dialog opens.
					if(GameMain.Instance.dataPool.roleInfo.diamond < cost){
						Singleton<SceneMgr> .Instance.CreateTip(GameTools.GetErrCodeText(10), 0, false);
					}else{
						RequestSaoDang();
					}
				}, null, null, null, 0);
				return;
			}	

			RequestSaoDang();

		}


		/// <summary>
		/// The parameters are stored on EctypeModel before sending, so they are there when the
		/// response is handled.
		/// </summary>
		public void RequestSaoDang(){Singleton<EctypeModel>.Instance.saoDangEctypeUnitInfo = ectypeUnitInfo;
			Singleton<EctypeModel>.Instance.saoDangDiff = diff;
			Singleton<EctypeModel>.Instance.saoDangshipDbId = shipDbId;
			Singleton<EctypeModel>.Instance.saoDangNum = curChoseSaoDangNum;
			SweepEctypePacket dataMsg = new SweepEctypePacket();
			dataMsg.data.ectypeId = ectypeUnitInfo.ectypeId;
			dataMsg.data.diff = (int)diff;
			dataMsg.data.num = curChoseSaoDangNum;
			dataMsg.data.ship_db_id = shipDbId;
			
			GameMain.Instance.Send(dataMsg);
		}

		public void SweepEctypeResponseHandler (object arg)
		{	JNDebugger.Debugger.Log(" SweepEctypeResponseHandler ");
			var reponse = UnitySingleton<NetworkManager>.Instance.Parse<com.torlebex.xxjn.proto.SweepEctypeResponse>(arg);
			GameTools.OpenPanelID(PANEL_ID.SaoDangResutlPanel, (PanelUnit panel)=>{
				//扫荡结果协议
				(panel as SaoDangResutlPanel).rewards = reponse.reward;
			});
			Messenger.Broadcast (NotiConst.gameModel_energy_change_ruby_signal);
			GameTools.ClosePanelID(PANEL_ID.SaodangPanel);

		}
		
		public override void InitView ()
		{
			base.InitView();
			//静态数据
			Transform trans =  mRoot.transform.Find ("GameObject/bg/starManager");
			selectManager starMan = trans.GetComponent<selectManager> ();
			// The star display is zero-based, so it takes diff minus 1.
			starMan.SetStar((int)diff-1);
			
			UILabel labelName = mRoot.transform.Find ("GameObject/bg/name").GetComponent<UILabel> ();
			labelName.text = ectypeUnitInfo.vo.name;

			UIEventListener.Get (mRoot.transform.Find("GameObject/bg/zhedang").gameObject).onClick += new UIEventListener.VoidDelegate(OnBtnClick);


			InitSliderValue();
		}

		private void OnBtnClick(GameObject go){
			Singleton<SceneMgr> .Instance.CreateTip(GameTools.GetErrCodeText(3044, new string[]{Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(50).value.ToString()}), 0, false);
		}

		private void InitSliderValue(){
			GameObject sliderMask = mRoot.transform.Find("GameObject/bg/zhedang").gameObject;
			UISlider slider = mRoot.transform.Find ("GameObject/bg/sweepSlider").GetComponent<UISlider> ();
			// A VIP level below constant 50 locks the slider behind the mask. Clicking the mask
			// shows tip 3044, which includes that required value.
			if(Singleton<DataPool>.Instance.roleInfo.vipLv < Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(50).value){
				slider.enabled = false;
				sliderMask.SetActive(true);
			}else{
				slider.enabled = true;
				sliderMask.SetActive(false);
			}
		}
		

		public override void  OncurChoseSaoDangNumChange(int saoDangNum){
			UILabel su = mRoot.transform.Find ("GameObject/bg/sweepIndexLabel/sweepIndex").GetComponent<UILabel>();
			su.text = saoDangNum + "";
			int energyCost = saoDangNum *ectypeUnitInfo.vo.energy;
			UILabel labTiLiCost = mRoot.transform.Find ("GameObject/bg/tiliConsume/Label").GetComponent<UILabel>();
			labTiLiCost.text = "" + energyCost;

			// The energy cost is shown in green when it can be paid and in red when it cannot.
			if(GameMain.Instance.dataPool.roleInfo.energy >= energyCost){
				labTiLiCost.color = Color.green;
			}else{
				labTiLiCost.color = Color.red;
			}
		}
	
	
	
	}



}
