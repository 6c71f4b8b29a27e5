/*
 * Shows a reward panel for following a Facebook page. On enable, it sends a gift query and
 * subscribes to two server responses. It also sets which claim button is visible from a per-role
 * PlayerPrefs flag. The gift response stores the reward, fills the grid and reveals the
 * background. Opening the link sets the flag, which swaps the claim buttons. Claiming sends the
 * stored reward id; a positive reply shows a reward popup, refreshes the main UI button and
 * destroys the panel.
 */
using UnityEngine;
using ProtoBuf;
using System.IO;
using System;
using com.torlebex.xxjn.proto;

public class FocusOnFacebookPanel : MonoBehaviour {

	public GameObject btnLinkFocusOnFacebook;   //链接按钮

	public GameObject btnNoFocusOnFacebook;  //领取关注Facebook奖励按钮

	public GameObject btnFocusOnFacebook; // 已经领取关注Facebook奖励按钮

	public GameObject btnClosePanel;// 关闭按钮

	public UIGrid gridReward;  //奖励Grid

	public GameObject bg;    // 背景

	/// <summary>
	/// Set only by OnResponseFacebook_Gift; the link and claim clicks both read it, so they need
	/// that response to have arrived first.
	/// </summary>
	private FacebookGiftResponse focusOnFacebookRewrad = null; //奖励在本地保存

	private string key_PlayerPrefs_FocusOnFacebook = null;  //PlayerPrefs 存储的Key

	private bool isFocusOnFacebook;  //是否关注过Facebook

	void OnEnable(){

		Facebook_Gift_Packet request = new Facebook_Gift_Packet();
		GameMain.Instance.Send (request);

		// Both subscriptions are removed in OnDisable, so each enable is paired with one disable.
		GameMain.Instance.evt.AddListener (Opcodes.RESPONSE_FACEBOOK_GIFT, OnResponseFacebook_Gift);
		GameMain.Instance.evt.AddListener (Opcodes.RESPONSE_GET_FACEBOOK_GIFT, OnResponseGetFacebook_Gift);

		// The role id suffix gives each role on the device its own flag, e.g. role 1001 uses
		// "key_PlayerPrefs_FocusOnFacebook1001".
		key_PlayerPrefs_FocusOnFacebook = "key_PlayerPrefs_FocusOnFacebook"+ Singleton<DataPool>.Instance.acountInfo.rolerId;

		ShowBtnFocusOnFacebook ();
	
		// All four buttons share one handler that branches on the clicked GameObject's name, so
		// object names must match the switch cases.
		UIEventListener.Get (btnLinkFocusOnFacebook).onClick = BtnOnClick;
		UIEventListener.Get (btnNoFocusOnFacebook).onClick = BtnOnClick;
		UIEventListener.Get (btnFocusOnFacebook).onClick = BtnOnClick;
		UIEventListener.Get (btnClosePanel).onClick = BtnOnClick;

		// Stays hidden until OnResponseFacebook_Gift has filled the reward grid.
		bg.SetActive (false);
	}

	// 显示领取按钮 ， 按钮对象显示隐藏切换
	private void ShowBtnFocusOnFacebook(){
		// An unset key yields 0 (not followed); any nonzero value counts as followed.
		int isFocus = PlayerPrefs.GetInt (key_PlayerPrefs_FocusOnFacebook,0);

		isFocusOnFacebook = isFocus == 0 ? false : true;

		btnNoFocusOnFacebook.SetActive (!isFocusOnFacebook);
		btnFocusOnFacebook.SetActive (isFocusOnFacebook);
	}

	private void BtnOnClick(GameObject go){
		// A name matching no case is ignored.
		switch(go.name){
		case "linkBtn":  //打开关注链接
			
			print("-- silent -- facebook_url base64 = " + focusOnFacebookRewrad.facebook_url);

			// The URL arrives Base64-encoded; the bytes are turned into text with the platform
			// default encoding.
			byte[] bytes = Convert.FromBase64String(focusOnFacebookRewrad.facebook_url);

			string facebook_url = System.Text.Encoding.Default.GetString(bytes);    

			print("-- silent -- facebook_url string = " + facebook_url);

			Application.OpenURL(facebook_url);

			// The flag records only that the link was opened, not that the page was actually
			// followed.
			PlayerPrefs.SetInt(key_PlayerPrefs_FocusOnFacebook,1);

			ShowBtnFocusOnFacebook();

			break;

		case "getBtnOpen":  //点击领取关注Facebook奖励

			Get_Facebook_Gift_Packet request = new Get_Facebook_Gift_Packet ();

			request.data.reward_id = focusOnFacebookRewrad.reward_id;

			GameMain.Instance.Send (request);
			break;

		case "getBtnClose": //领取关注Facebook奖励, 未开启状态

			// No request is sent; the player only sees the tip text for error code 3196.
			Singleton<SceneMgr>.Instance.CreateTip (GameTools.GetErrCodeText(3196), 0, false);

			break;

		case "mask":  //关闭Panel
			// Destroying the object also runs OnDisable, which unsubscribes both listeners.
			Destroy (this.gameObject);
			break;

		}
	}

	void OnDisable(){

		GameMain.Instance.evt.RemoveListener (Opcodes.RESPONSE_FACEBOOK_GIFT, OnResponseFacebook_Gift);
		GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_GET_FACEBOOK_GIFT, OnResponseGetFacebook_Gift);
	
	}

	// 响应 服务器 facebook 关注 奖励
	private void OnResponseFacebook_Gift(System.Object param){

		// The parameter holds the raw protobuf body bytes, and the cast throws if anything else is
		// passed.
		byte[] bodyBytes = (byte[])param;
		Stream _s = new MemoryStream (bodyBytes);
		FacebookGiftResponse request = Serializer.Deserialize<FacebookGiftResponse>(_s);

		focusOnFacebookRewrad = request;  //本地化服务器的奖励

		ShowReward (focusOnFacebookRewrad);
		bg.SetActive (true);
	
	}

	// 响应服务器 领取facebook 关注 奖励
	private void OnResponseGetFacebook_Gift(System.Object param){

		byte[] bodyBytes = (byte[])param;

		Stream _s = new MemoryStream (bodyBytes);

		GetFacebookGiftResponse request = Serializer.Deserialize<GetFacebookGiftResponse>(_s);
	
		// When is_get_reward is false, the panel stays open and nothing is shown.
		if (request.is_get_reward) {
			ShowReward (focusOnFacebookRewrad, true);
			MainUI mainUI = Singleton<SceneMgr>.Instance.current.panels [PANEL_ID.MainUI2] as MainUI;
			// The main UI button is refreshed only when a MainUI panel is found and visible.
			if (mainUI != null && mainUI.isVisable) {
				mainUI.ShowFocusOnFacebookBtn ();
			}
			Destroy (this.gameObject);
		}
	
	}

	// 显示奖励 
	private void ShowReward(FacebookGiftResponse rewrad, bool isShow = false){

		// Zero-valued fields are skipped. Item counts below 0 become 0, and equipment counts pass
		// unchanged. For example, item_1 = 5 with item_num_1 = -2 adds type 0, id 5, num 0.
		CommonReward commonReward = new CommonReward ();
		if (rewrad.gold != 0) {
			commonReward.gold = rewrad.gold;
		}
		if(rewrad.diamond != 0){
			commonReward.diamond = rewrad.diamond;
		}
		if (rewrad.item_1 != 0) {
			commonReward.item.Add(new ItemDrop(){type = 0,itemId = rewrad.item_1,num = rewrad.item_num_1 >= 0 ? rewrad.item_num_1 : 0});
		}
		if (rewrad.item_2 != 0) {
			commonReward.item.Add(new ItemDrop(){type = 0,itemId = rewrad.item_2,num = rewrad.item_num_2 >= 0 ? rewrad.item_num_2 : 0});
		}
		if (rewrad.equip_1 != 0) {
			commonReward.item.Add(new ItemDrop(){type = 3,itemId = rewrad.equip_1,num = rewrad.equip_num_1});
		}
		if (rewrad.equip_2 != 0) {
			commonReward.item.Add(new ItemDrop(){type = 3,itemId = rewrad.equip_2,num = rewrad.equip_num_2});
		}
		// True opens a separate reward panel; false fills this panel's grid.
		if (isShow) {

			Singleton<SceneMgr>.Instance.CreateCommandPanel (commonReward, null);

		} else {

			NGUITools.ShowCommonReward (gridReward, commonReward);
		}

	}
}
