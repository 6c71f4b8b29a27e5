/*
 * Runs the player settings panel: it fills name, level, VIP, experience bar, version, union text,
 * role id and avatar from the shared data pool, and routes every button to one click handler.
 * Start chooses which buttons exist per platform, registers the server-response listeners and then
 * calls init. OnDestroy removes the same four listeners. Name changes redraw only the name. Avatar
 * changes, role info and cache responses redraw only the avatar and frame.
 */
using System;
using CyraNia.Resource;
using com.torlebex.xxjn.proto;
using DG.Tweening;
using UnityEngine;

public class SetPanel : MonoBehaviour
{
	public UI2DSprite icon;

	public UI2DSprite spFrame;

	public UILabel nameTxt;

	public UILabel lvTxt;

	public UILabel vipTxt;

	public UILabel progressTxt;

	public UISlider slider;

	public UILabel descTxt;

	public UILabel VersionTxt;

	public UILabel roleIdTxt;

	public GameObject backBtn;

	public GameObject modifyImgBtn;

	public GameObject modifyNameBtn;

	public GameObject ExchangeBtn;

	public GameObject ExitBtn;

	public GameObject changeHead;

	public GameObject systemSet;

	public GameObject LoginOutBtn;

	public GameObject HelpShiftBtn;

	public GameObject FacebookBtn;

	public GameObject BinDingBtn;

	private void Start()
	{
		// These handlers are assigned with =, which replaces any earlier onClick on the button;
		// all of them share onClick, which tells the buttons apart by GameObject name.
		UIEventListener.Get(backBtn).onClick = onClick;
		// Unlike the others, this one adds with +=, so a handler already on modifyImgBtn stays and
		// runs as well.
		UIEventListener.Get(modifyImgBtn).onClick += onClick;
		UIEventListener.Get(modifyNameBtn).onClick = onClick;
		UIEventListener.Get(ExchangeBtn).onClick = onClick;
		UIEventListener.Get(ExitBtn).onClick = onClick;
		UIEventListener.Get(LoginOutBtn).onClick = onClick;
		UIEventListener.Get(changeHead).onClick = onClick;
		UIEventListener.Get(systemSet).onClick = onClick;
		UIEventListener.Get(HelpShiftBtn).onClick = onClick;
		UIEventListener.Get(FacebookBtn).onClick = onClick;
		UIEventListener.Get(BinDingBtn).onClick = onClick;
		UIEventListener.Get(roleIdTxt.gameObject).onClick = BtnClickOfRoleId;
		// Role info and cache responses are routed to resp_changeImg too, so any of them refreshes
		// the avatar and head frame.
		GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_CHANGENAME, resp_changeName);
		GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_CHANGEAVATAR, resp_changeImg);
		GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_ROLE_INFO, resp_changeImg);
		GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_CACHE, resp_changeImg);
		// Exactly one of ExitBtn and LoginOutBtn is shown, depending on whether the platform is
		// Tencent.
		if (PlatformManager.platform_type == PLATFORM_TYPE.PLATFORM_TENCENT)
		{
			ExitBtn.SetActive(false);
			LoginOutBtn.SetActive(true);
		}
		else
		{
			ExitBtn.SetActive(true);
			LoginOutBtn.SetActive(false);
		}
		if (PlatformManager.platform_type == PLATFORM_TYPE.PLATFORM_R2 || PlatformManager.platform_type == PLATFORM_TYPE.PLT_R2G_IOS)
		{
			HelpShiftBtn.SetActive(true);
			FacebookBtn.SetActive(true);
			roleIdTxt.gameObject.SetActive(true);
		}
		else
		{
			HelpShiftBtn.SetActive(false);
			FacebookBtn.SetActive(false);
			roleIdTxt.gameObject.SetActive(false);
		}
		if (PlatformManager.platform_type == PLATFORM_TYPE.PLATFORM_XINMATAI || PlatformManager.platform_type == PLATFORM_TYPE.PLT_RENLEVEL_IOS || PlatformManager.platform_type == PLATFORM_TYPE.PLT_SAMSUNG)
		{
			BinDingBtn.SetActive(true);
		}
		else
		{
			BinDingBtn.SetActive(false);
		}
		// The exchange-code button is shown only when the role model's exchange_code_state is
		// true.
		ExchangeBtn.SetActive(Singleton<DataPool>.Instance.roleModel.exchangeCodeState.exchange_code_state);
		init();
	}

	private void BtnClickOfRoleId(GameObject go)
	{
		// The copy only happens on the two R2 platforms, the same ones on which Start shows
		// roleIdTxt.
		if (GameMain.Instance.platform_type == PLATFORM_TYPE.PLATFORM_R2 || GameMain.Instance.platform_type == PLATFORM_TYPE.PLT_R2G_IOS)
		{
			(PlatformManager.platform as R2Platform).CopyToClipboard(roleIdTxt.text);
		}
	}

	private void OnDestroy()
	{
		// Each listener added in Start is removed here, so a destroyed panel stops receiving these
		// responses.
		GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_CHANGENAME, resp_changeName);
		GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_CHANGEAVATAR, resp_changeImg);
		GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_ROLE_INFO, resp_changeImg);
		GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_CACHE, resp_changeImg);
	}

	private void onClick(GameObject goObj)
	{
		// Dispatch is by GameObject name, so each button's object name must equal a case label,
		// for example "HelpShift" or "Facebook". A name that matches no case is ignored.
		switch (goObj.name)
		{
		case "backBtn":
			UnityEngine.Object.Destroy(base.gameObject);
			break;
		case "modifyImgBtn":
			// Destroy takes effect at the end of the frame, so the book panel still opens after
			// this call.
			UnityEngine.Object.Destroy(base.gameObject);
			GameTools.OpenPanelIDManage(PANEL_ID.BookPanel);
			break;
		case "modifyNameBtn":
		{
			// Builds the path to the name-setting prefab, instantiates it under the main scene and
			// opens it in its settings mode.
			string arrStringToString = GameTools.GetArrStringToString(UI.systemPanelPath, "/", UI.SetNamePanel);
			GameObject gameObject = GameTools.AddChildInitialize(MainScene.instance.gameObject, arrStringToString, ".prefab", ResourceType.ASSET);
			gameObject.GetComponent<SetNamePanel>().SetOpenTypePanel();
			break;
		}
		case "ExchangeBtn":
			GameTools.AddChildInitialize(MainScene.instance.gameObject, UI.DuihuanmaPanel, ".prefab", ResourceType.ASSET);
			break;
		case "LoginOutBtn":
			// This button is only shown on Tencent, and the platform is cast to TencentPlatform to
			// clear its authorization before the game restarts.
			PlatformManager.logout();
			(PlatformManager.platform as TencentPlatform).isAuthorize = false;
			GameMain.Instance.GameReStart();
			break;
		case "HelpShift":
			(PlatformManager.platform as R2Platform).showFAQs(GameMain.Instance.dataPool.roleInfo.nickname, GameMain.Instance.dataPool.roleInfo.level.ToString(), Singleton<SelectServerData>.Instance.curSelectServer.sId + string.Empty);
			break;
		case "changeHead":
			GameTools.AddChildInitialize(MainScene.instance.gameObject, UI.TouxiangtihuanPanel, ".prefab", ResourceType.ASSET);
			break;
		case "systemSet":
			GameTools.AddChildInitialize(MainScene.instance.gameObject, UI.SystemSetPanelOld, ".prefab", ResourceType.ASSET);
			break;
		case "ExitBtn":
			// On these platforms an in-game quit panel is opened. Elsewhere the SDK's own exit is
			// called.
			if (GameMain.Instance.platform_type == PLATFORM_TYPE.PLATFORM_R2 || PlatformManager.platform_type == PLATFORM_TYPE.PLT_R2G_IOS || GameMain.Instance.platform_type == PLATFORM_TYPE.PLATFORM_XINMATAI || PlatformManager.platform_type == PLATFORM_TYPE.PLT_RENLEVEL_IOS || PlatformManager.platform_type == PLATFORM_TYPE.PLT_SAMSUNG)
			{
				GameTools.AddChildInitialize(MainScene.instance.gameObject, UI.QuitPanel, ".prefab", ResourceType.ASSET);
			}
			else
			{
				PlatformManager.exitSDK();
			}
			break;
		case "Facebook":
			GameTools.AddChildInitialize(MainScene.instance.gameObject, UI.FacebookPanel, ".prefab", ResourceType.ASSET);
			break;
		case "BinDingBtn":
			GameTools.AddChildInitialize(MainScene.instance.gameObject, UI.BinDingBtn, ".prefab", ResourceType.ASSET);
			break;
		}
	}

	private void init()
	{
		// Appending string.Empty turns the numeric id into text.
		roleIdTxt.text = GameMain.Instance.dataPool.acountInfo.rolerId + string.Empty;
		nameTxt.text = Singleton<DataPool>.Instance.roleInfo.nickname;
		lvTxt.text = Singleton<DataPool>.Instance.roleInfo.level + string.Empty;
		// The VIP level is wrapped in an NGUI colour tag and its closing "[-]".
		vipTxt.text = "[fcff00]" + Singleton<DataPool>.Instance.roleInfo.vipLv + "[-]";
		progressTxt.text = Singleton<DataPool>.Instance.roleInfo.exp + "/" + Singleton<DataPool>.Instance.getAcountExp();
		// Both operands are cast to float, so 150 exp of 600 needed gives 0.25. A requirement of 0
		// yields Infinity or NaN rather than an exception.
		slider.value = (float)Singleton<DataPool>.Instance.roleInfo.exp / (float)Singleton<DataPool>.Instance.getAcountExp();
		VersionTxt.text = GameTools.GetArrStringToString(GameTools.GetErrCodeText(2196), UnitySingleton<SDKConnect>.Instance.getVersionName());
		// A union_id of 0 selects text 2032. Any other id selects text 2036, filled with
		// union_name.
		if (Singleton<DataPool>.Instance.roleInfo.union_id == 0L)
		{
			descTxt.text = GameTools.GetErrCodeText(2032);
		}
		else
		{
			descTxt.text = GameTools.GetArrStringToString(GameTools.GetErrCodeText(2036), Singleton<DataPool>.Instance.roleInfo.union_name);
		}
		// Reuses the response handler to draw the avatar and frame; the handler ignores its
		// argument.
		resp_changeImg(null);
	}

	/// <summary>
	/// Ignores the payload and rereads the nickname from the data pool.
	/// </summary>
	private void resp_changeName(object obj)
	{
		nameTxt.text = Singleton<DataPool>.Instance.roleInfo.nickname;
	}

	private void resp_changeImg(object obj)
	{
		GameTools.ShowSoulQIcon(icon, Singleton<DataPool>.Instance.roleInfo.avatarId);
		GameTools.ShowHeadFrame(spFrame, Singleton<DataPool>.Instance.roleInfo.headframe);
	}
}
