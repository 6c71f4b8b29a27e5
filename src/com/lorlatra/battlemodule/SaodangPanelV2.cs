/*
 * An event sweep variant that keeps whatever count is already chosen and ignores slider moves. The
 * button sends a SweepEventPacket with that count, with no checks on this side. The response hides
 * this panel and opens the result panel with the rewards. index chooses the name sprite.
 */
using JNDebugger;
using UnityEngine;

namespace com.lorlatra.battlemodule{
	public class SaodangPanelV2 : BaseSaoDangPanel{

		public int index = 0;
	

		/// <summary>
		/// Unlike SaodangPanel, this does not reset curChoseSaoDangNum, so the count set before
		/// enabling is kept.
		/// </summary>
		public override void OnEnable ()
		{
			OncurChoseSaoDangNumChange (curChoseSaoDangNum);
			InitView ();
		}

		protected override void OnAddListener(){
			base.OnAddListener();
			GameMain.Instance.evt.AddListener (Opcodes.Response_SweepEvent, SweepEctypeResponseHandler);
		}
		
		protected override void OnRemoveListener(){
			base.OnRemoveListener();
			GameMain.Instance.evt.RemoveListener (Opcodes.Response_SweepEvent , SweepEctypeResponseHandler);
		}

		/// <summary>
		/// Left empty, so moving the slider never changes the chosen count.
		/// </summary>
		public override void OnSliderChangeHandler(){
		}

		public override void OnSaoDanBtnClick (GameObject saoDangBtn)
		{
	
			SweepEventPacket data = new SweepEventPacket ();
			data.data.num = curChoseSaoDangNum;
			GameMain.Instance.Send (data);
		}
		public void SweepEctypeResponseHandler (object arg)
		{	JNDebugger.Debugger.Log(" SweepEctypeResponseHandler ");
			var reponse = UnitySingleton<NetworkManager>.Instance.Parse<com.torlebex.xxjn.proto.SweepEventResponse>(arg);
			Hide();
			GameTools.OpenPanelID(PANEL_ID.SaoDangResutlPanel, (PanelUnit panel)=>{
				//扫荡结果协议
				(panel as SaoDangResutlPanel).rewards = reponse.reward;
			});

		}
		
		public override void InitView ()
		{
			base.InitView();
			//静态数据
			UISprite sp =  mRoot.transform.Find ("GameObject/bg/Sprite/name").GetComponent<UISprite> ();
			sp.spriteName = index+"";

		}


		
		public override void  OncurChoseSaoDangNumChange(int saoDangNum){
			UILabel su = mRoot.transform.Find ("GameObject/bg/sweepIndexLabel/sweepIndex").GetComponent<UILabel>();
			su.text = saoDangNum + "";
		}
	
	
	
	}



}
