/*
 * Drives a two-tab panel: a praise tab that opens an external page and a share tab whose claim
 * button follows server state. Every button goes through BtnClick, which dispatches on the clicked
 * GameObject's name, so scene object names must match the case labels. Selecting the share tab
 * only sends a request with argument 0. The tab itself is shown when a RESPONSE_RENLEVEL_FB_SHARE
 * message arrives through the listener that exists only while the panel is enabled. Sharing and
 * claiming send arguments 1 and 2 through the same request method.
 */
using System.IO;
using UnityEngine;
using ProtoBuf;
using DG.Tweening;
using com.torlebex.xxjn.proto;
using Core;

public class FBActPanel : MonoBehaviour {

	public GameObject collectPraiseView;		//赞主面板
	public GameObject shareView;				//分享面板
	public GameObject closeBtn;					//关闭按钮

	public GameObject collectPraiseTag;			//赞标签按钮
	public GameObject shareTag;					//分享标签按钮
	
	public GameObject collectPraiseBtn;			//点赞按钮
	
	public GameObject collectPraiseeActivityInfoBtn;		//赞奖励说明按钮
	public GameObject shareBtn;								//分享按钮
	public GameObject shareGetBtn;							//领取分享奖励按钮
	public GameObject shareActivityInfoBtn;					//分享奖励说明按钮
	public GameObject collectPraiseeActivityInfo;			//赞奖励说明
	public GameObject shareActivityInfo;					//分享奖励说明
	public GameObject closeCollectPraiseeActivityInfoView;	//关闭赞奖励说明按钮
	public GameObject closeShareActivityInfoView;			//关闭分享奖励说明按钮
	/// <summary>
	/// The listener is added here and removed in OnDisable, so a hidden panel ignores share
	/// messages. InitView also resets to the praise tab on every enable.
	/// </summary>
	void OnEnable()
	{
		GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_RENLEVEL_FB_SHARE, ReFreshShareView);
		InitView ();
	}

	/// <summary>
	/// Click handlers are attached once in Start rather than in OnEnable, so disabling and
	/// re-enabling the panel does not stack duplicate handlers.
	/// </summary>
	void Start () {
		UIEventListener.Get (closeBtn).onClick += BtnClick;
		UIEventListener.Get (collectPraiseTag).onClick += BtnClick;
		UIEventListener.Get (shareTag).onClick += BtnClick;

		UIEventListener.Get (collectPraiseBtn).onClick += BtnClick;
		UIEventListener.Get (collectPraiseeActivityInfoBtn).onClick += BtnClick;
		UIEventListener.Get (shareBtn).onClick += BtnClick;
		UIEventListener.Get (shareGetBtn).onClick += BtnClick;
		UIEventListener.Get (shareActivityInfoBtn).onClick += BtnClick;
		UIEventListener.Get (closeCollectPraiseeActivityInfoView).onClick += BtnClick;
		UIEventListener.Get (closeShareActivityInfoView).onClick += BtnClick;
	}
	
	void Update () {
	}

	void OnDisable()
	{
		GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_RENLEVEL_FB_SHARE, ReFreshShareView);
	}


	/// <summary>
	/// 界面初始化
	/// </summary>
	public void InitView()
	{
		collectPraiseView.SetActive (true);
		shareView.SetActive (false); 
	}

	/// <summary>
	/// 刷新分享界面
	/// </summary>
	/// <param name="param">Param.</param>
	public void ReFreshShareView(object param)
	{
		// param is the raw protobuf payload of the message. The cast to byte[] throws
		// InvalidCastException if the event carries any other type.
		byte[] trueData = (byte[])param;
		Stream dataStream = new MemoryStream(trueData);
		XinmataiFbShareResponse res = Serializer.Deserialize <XinmataiFbShareResponse>(dataStream);

		UILabel getBtnNameLab = shareGetBtn.transform.Find ("btnText").GetComponent<UILabel>();
		// get_state drives the claim button. 0 and 2 disable it and 1 enables it; only 2 switches
		// its text to the already-claimed string. Any other value leaves the button untouched but
		// still switches to the share tab below.
		switch(res.get_state)
		{
		case 0: 	//未完成
			getBtnNameLab.text = GameTools.GetErrCodeText(2008);	//领取
			GameTools.SetBtnStateAndColour(shareGetBtn,false);
			break;
		case 1:		//可领取
			getBtnNameLab.text = GameTools.GetErrCodeText(2008);	//领取
			GameTools.SetBtnStateAndColour(shareGetBtn,true);
			break;
		case 2:		//已完成
			getBtnNameLab.text = GameTools.GetErrCodeText(2007);	//已领取
			GameTools.SetBtnStateAndColour(shareGetBtn,false);
			break;
		default:
			break;
		}

		// The share view is made visible only here, so it appears after the claim button has been
		// set from the latest response.
		collectPraiseView.SetActive (false);
		shareView.SetActive (true); 
	}
	
	private void BtnClick(GameObject goObj)
	{
		// Cases match object names, not the serialized fields, so renaming an object in the scene
		// silently disconnects its action. Closing is keyed to an object named mask.
		switch(goObj.name)
		{
		case "mask":
			GameTools.ClosePanelID(PANEL_ID.Act_RENLEVEL_FB);
			break;
		case "collectPraiseTag":	//点赞主面板
			collectPraiseView.SetActive(true);
			shareView.SetActive(false);
			break;
		case "shareTag":			//分享主面板
			// The share tab is opened by ReFreshShareView when the reply arrives, not here.
			GGameMsgProcess.GetInstance().SendXmtfbShareActivityPacket(0);
			break;
		case "praiseBtn":			//点赞按钮
			Application.OpenURL("https://fanpage.example/");
			break;
		case "activityInfoText":	//赞奖励说明按钮
			collectPraiseeActivityInfo.SetActive(true);
			break;
		case "activityInfo":		//分享奖励说明按钮
			shareActivityInfo.SetActive(true);
			break;
		case "getBtn":				//领取奖励
			GGameMsgProcess.GetInstance().SendXmtfbShareActivityPacket(2);
			break;
		case "shareBtn":			//分享按钮
			((XinMaTaiPlatform)PlatformManager.platform).FBShareLinkContent();
			// The share request with 1 is sent right after starting the platform share, without
			// waiting for its outcome. The cast above throws InvalidCastException if the active
			// platform is not a XinMaTaiPlatform.
			GGameMsgProcess.GetInstance().SendXmtfbShareActivityPacket(1);
			break;
		case "collectPraiseCloseBtn":	//赞奖励说明关闭按钮
			collectPraiseeActivityInfo.SetActive(false);
			break;
		case "shareCloseBtn":		//分享奖励说明关闭按钮
			shareActivityInfo.SetActive(false);
			break;
		}
	}

}
