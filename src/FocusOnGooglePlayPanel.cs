/*
 * Shows a reward panel for commenting on the Google Play page. On enable, it shows the Google icon
 * and hides the Apple one. It takes the comment reward response already cached in DataPool and
 * shows it in the grid. The claim button is clickable only after a per-role PlayerPrefs flag is
 * set. Opening the link sets that flag, and claiming sends a request through GGameMsgProcess. The
 * public GetCommentGift shows the reward as a popup and destroys the panel.
 */
using UnityEngine;
using ProtoBuf;
using System;
using Core;
using com.torlebex.xxjn.proto;


/// <summary>
/// 关注 google 游戏平台面板。
/// </summary>
public class FocusOnGooglePlayPanel : MonoBehaviour {

	/// <summary>
	/// 链接。
	/// </summary>
	public GameObject btnLink;

	/// <summary>
	/// 领取奖励。
	/// </summary>
	public GameObject btnGetReward;

	/// <summary>
	/// 关闭按钮。
	/// </summary>
	public GameObject btnClosePanel;

	public GameObject googleIcon;
	public GameObject appleIcon;

	/// <summary>
	/// 奖励。
	/// </summary>
	public UIGrid gridReward;  //奖励Grid

	/// <summary>
	/// 评论奖励接口返回结果。
	/// </summary>
	private GetCommentResponse commentRewrad = null;

	/// <summary>
	/// The key_ player prefs_ focus on Google play.
	/// </summary>
	private string key_PlayerPrefs_FocusOnGooglePlay = null;

	/// <summary>
	/// The is focus Google play.
	/// </summary>
	private bool isFocusOnGooglePlay;


	/// <summary>
	/// 开始。
	/// </summary>
	void OnEnable(){

		googleIcon.SetActive (true);
		appleIcon.SetActive (false);

		UIEventListener.Get (btnLink).onClick = BtnOnClick;

		UIEventListener.Get (btnGetReward).onClick = BtnOnClick;

		UIEventListener.Get (btnClosePanel).onClick = BtnOnClick;

		// Nothing is fetched here, so DataPool must already hold the response before the panel is
		// enabled.
		commentRewrad = Singleton<DataPool>.Instance.focusOnGooglePlayModel.commentRewradResponse;

		// The role id suffix keeps a separate flag per role on the device.
		key_PlayerPrefs_FocusOnGooglePlay = "key_PlayerPrefs_FocusOnGooglePlay" +Singleton<DataPool>.Instance.acountInfo.rolerId;

		ShowBtnFocusOnGoogle ();

		ShowReward (commentRewrad);

	}

	/// <summary>
	/// Keeps a single claim button and switches its collider and tint: gray with the collider off
	/// cannot be clicked, white with the collider on can.
	/// </summary>
	private void ShowBtnFocusOnGoogle(){

		int focusGoolePlay = PlayerPrefs.GetInt (key_PlayerPrefs_FocusOnGooglePlay, 0);

		isFocusOnGooglePlay = focusGoolePlay == 0 ? false : true;

		if (isFocusOnGooglePlay) {

			btnGetReward.collider.enabled = true;
			btnGetReward.GetComponent<UI2DSprite> ().color = Color.white;

		} else {

			btnGetReward.collider.enabled = false;
			btnGetReward.GetComponent<UI2DSprite> ().color = Color.gray;

		}
	
	}


	private void BtnOnClick(GameObject go){

		switch(go.name){


		case "linkBtn":  //链接

			print("-- silent -- comment_url base64 = " + commentRewrad.comment_url);

			// The comment URL is Base64 text, decoded with the platform default encoding.
			byte[] bytes = Convert.FromBase64String(commentRewrad.comment_url);

			string comment_url = System.Text.Encoding.Default.GetString(bytes); 

			print("-- silent -- comment_url string = " + comment_url);

			Application.OpenURL(comment_url);

			// Set when the link is opened, which unlocks the claim button at once through
			// ShowBtnFocusOnGoogle.
			PlayerPrefs.SetInt(key_PlayerPrefs_FocusOnGooglePlay,1);

			ShowBtnFocusOnGoogle();

			break;

		case "getBtn":  //领取关注谷歌平台奖励

			// Only sends the request; the reward is shown later through GetCommentGift.
			GGameMsgProcess.GetInstance().SendGetCommentGiftGoogle();

			break;

		case "RefuseBtn":
			
			// "RefuseBtn" and "mask" both close the panel through its panel id.
			GameTools.ClosePanelID(PANEL_ID.FocusOnGooglePlayPanel);

			break;

		case "mask":  //关闭Panel

			GameTools.ClosePanelID(PANEL_ID.FocusOnGooglePlayPanel);

			break;

		}

	}

	/// <summary>
	/// Gets the comment gift.
	/// </summary>
	public void GetCommentGift(){
	
		ShowReward (commentRewrad, true);

		Destroy (this.gameObject);

	}


	//显示奖励
	private void ShowReward(GetCommentResponse rewrad, bool isShow = false){

		// Reads only gold, diamond and two item slots, skipping any that are zero; negative item
		// counts become 0.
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

		if (isShow) {
			
			Singleton<SceneMgr>.Instance.CreateCommandPanel (commonReward, null);

		} else {
			
			NGUITools.ShowCommonReward (gridReward, commonReward);

		}

	}
}
