/*
 * Shows the week and month card state and handles their buy or claim buttons. Start hides BG and
 * requests the card state; InitView takes the GetWeekMonthStatusResponse, stores it in unit, fills
 * the labels and reveals BG. BtnClick reads unit to choose between claiming the daily reward and
 * buying, and stores the claimed card's config row in currentGetVo so showRewardTip can show its
 * diamonds. Entry id 9 is the week card and 1 the month card, both for config lookups and for
 * response entries.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;
using DG.Tweening;
using Core;

public class WeekMonthCard : MonoBehaviour {
	
	public UILabel weekCardActivateLab;
	public UILabel weekCardDayGetLab;
	public UILabel monthCardDayGetLab;
	
	public UILabel weekCardBuyOrGetLab;
	public UILabel monthCardBuyOrGetLab;
	
	public UILabel weekDaysLab;
	public UILabel monthDaysLab;
	
	public GameObject weekBtn;
	public GameObject monthBtn;
	
	/// <summary>
	/// Set just before each claim request; showRewardTip reads its day_diamond, so the tip reflects
	/// the card most recently claimed.
	/// </summary>
	public CfgRechargeStoreVo currentGetVo;
	/// <summary>
	/// BtnClick walks this response's entrys, so button clicks depend on InitView having stored a
	/// response first.
	/// </summary>
	public GetWeekMonthStatusResponse unit;
	public UILabel labHKShowOnly;

	void Start()
	{
		// BG stays hidden until InitView has filled the labels, so the panel does not show
		// placeholder text while waiting for the server.
		transform.Find ("BG").gameObject.SetActive (false);
		UIEventListener.Get(weekBtn).onClick += BtnClick;
		UIEventListener.Get(monthBtn).onClick += BtnClick;
        GGameMsgProcess.GetInstance().SendGetWeekMonthCardState();
	}


	void OnEnable()
	{
	}

    public void OnDisable()
    {

    }

	public void InitView(GetWeekMonthStatusResponse res)
	{
		// The label is shown only for PLATFORM_R2 and PLT_R2G_IOS and hidden on every other
		// platform type.
		labHKShowOnly.gameObject.SetActive (GameMain.Instance.platform_type == PLATFORM_TYPE.PLATFORM_R2 ||
			GameMain.Instance.platform_type == PLATFORM_TYPE.PLT_R2G_IOS);
		unit = res;
		transform.Find ("BG").gameObject.SetActive (true);
		CfgRechargeStoreVo weekCardVo = GameMain.Instance.staticDataPool.configRechargeStorePool.GetCfgRechargeStoreVo(9);
		CfgRechargeStoreVo monthCardVo = GameMain.Instance.staticDataPool.configRechargeStorePool.GetCfgRechargeStoreVo(1);
		weekCardDayGetLab.text = GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2006),weekCardVo.day_diamond.ToString());
		monthCardDayGetLab.text = GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2006),monthCardVo.day_diamond.ToString());
		
		// Recharge total against the week card cost. With cost 30 and recharge_rmb 12, text 2005
		// is shown with 18 substituted; with 30 or more, text 2004 is shown.
		if(res.recharge_rmb >= weekCardVo.cost)
		{
			weekCardActivateLab.text = GameTools.GetErrCodeText(2004);
		}
		else
		{
			weekCardActivateLab.text = GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2005),(weekCardVo.cost - res.recharge_rmb).ToString());
		}
		// An entry with day above 0 counts as owned: the days label shows item.day and the
		// role_buy entry with the same id decides claimed or claimable text. If no role_buy entry
		// matches, the button label keeps its previous text. With day 0 or less, the card shows
		// the buy text and its collider is enabled.
		foreach(WeekMonthItem item in res.entrys)
		{
			if(item.entry_id == 1)
			{
				if(item.day > 0)//月卡领取
				{
					monthDaysLab.gameObject.SetActive(true);
					monthDaysLab.text = GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2029),item.day.ToString());
					foreach(var roleBuy in res.role_buy)
					{
						if(roleBuy.entry_id == 1)
						{
							if(roleBuy.buy)//已领取
							{
								monthCardBuyOrGetLab.text = GameTools.GetErrCodeText(2007);//已领取
								monthBtn.GetComponent<SetButtonAtate>().SetState(false);
							}
							else
							{
								monthCardBuyOrGetLab.text = GameTools.GetErrCodeText(2008);//领取
							}
						}
					}
				}
				else//月卡购买
				{
					monthDaysLab.gameObject.SetActive(false);
					monthCardBuyOrGetLab.text = GameTools.GetErrCodeText(2009);//购买
					monthBtn.GetComponent<BoxCollider>().enabled = true;
				}
			}
			else if(item.entry_id == 9)
			{
				if(item.day > 0)//周领取
				{
					weekDaysLab.gameObject.SetActive(true);
					weekDaysLab.text = GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2029),item.day.ToString());
					foreach(var roleBuy in res.role_buy)
					{
						if(roleBuy.entry_id == 9)
						{
							if(roleBuy.buy)//已领取
							{
								weekCardBuyOrGetLab.text = GameTools.GetErrCodeText(2007);//已领取
								weekBtn.GetComponent<SetButtonAtate>().SetState(false);
							}
							else
							{
								weekCardBuyOrGetLab.text = GameTools.GetErrCodeText(2008);//领取
							}
						}
					}
				}
				else//周购买
				{
					weekDaysLab.gameObject.SetActive(false);
					weekCardBuyOrGetLab.text = GameTools.GetErrCodeText(2010);//购买
					weekBtn.GetComponent<BoxCollider>().enabled = true;
				}
			}
		}
	}
	/// <summary>
	/// Builds a reward holding only diamonds, equal to the daily diamond amount of the last claimed
	/// card, and shows it as a popup.
	/// </summary>
	public void showRewardTip()
	{
		CommonReward reward = new CommonReward();
		reward.diamond = currentGetVo.day_diamond;
		
		Singleton<SceneMgr>.Instance.CreateCommandPanel(reward, null);
	}
	private void BtnClick(GameObject goObj)
	{
		switch (goObj.name)
		{
		case "weekBtn":
			foreach(var item in unit.entrys)
			{
				if(item.entry_id == 9)
				{
					// day above 0 sends a claim for that entry; otherwise the recharge UI signal
					// is broadcast with false. The return after the first matching entry means
					// only one entry ever acts per click.
					if(item.day>0)
					{
						currentGetVo = GameMain.Instance.staticDataPool.configRechargeStorePool.GetCfgRechargeStoreVo(9);
						GGameMsgProcess.GetInstance().SendGetWeekMonthCardReward(item.entry_id);
					}
					else
					{
						Messenger.Broadcast<bool>(NotiConst.uiLogic_open_vip_chongzhiSignal,false);
					}
					return;
				}
			}
			break;
		case "monthBtn":
			foreach(var item in unit.entrys)
			{
				if(item.entry_id == 1)
				{
					if(item.day>0)
					{
						currentGetVo = GameMain.Instance.staticDataPool.configRechargeStorePool.GetCfgRechargeStoreVo(1);
						GGameMsgProcess.GetInstance().SendGetWeekMonthCardReward(item.entry_id);
					}
					else//购买
					{
						// Month card purchase is skipped entirely on PLATFORM_NULL. The shared
						// pay_info is filled from config row 1. productName keeps only the text
						// before the first space, so a name such as "Month Card" becomes "Month".
						// The XINMATAI platform selects wallet payment and opens the pay prefab
						// instead of calling pay directly.
						if (PlatformManager.platform_type != PLATFORM_TYPE.PLATFORM_NULL)
						{
							CfgRechargeStoreVo info = Singleton<StaticDataPool>.Instance.configRechargeStorePool.GetCfgRechargeStoreVo(1);
							
							PlatformManager.pay_info.type = PAY_TYPE.PAY_NORMAL;
							PlatformManager.pay_info.amount = info.cost;
							PlatformManager.pay_info.roleId = GameMain.Instance.dataPool.acountInfo.rolerId;
							PlatformManager.pay_info.roleName = Singleton<DataPool>.Instance.roleInfo.nickname;
							PlatformManager.pay_info.grade = Singleton<DataPool>.Instance.roleInfo.level;
							
							PlatformManager.pay_info.rechargeId = info.id;
							PlatformManager.pay_info.productName = info.name.Split(' ')[0];
							PlatformManager.pay_info.productDesc = info.desc_common;
							PlatformManager.pay_info.googleId = info.googleId;
							PlatformManager.pay_info.ios_id = info.ios_id;
							PlatformManager.pay_info.samsung_id = info.samsung_id;
							PlatformManager.pay_info.adjustTrackToken = info.adjustTrackToken;
							if(PlatformManager.platform_type == PLATFORM_TYPE.PLATFORM_XINMATAI)
							{
								((XinMaTaiPlatform)PlatformManager.platform).payType = XinMaTaiPlatform.PayType.wallet;
								GameTools.AddChildInitialize(Singleton<SceneMgr>.Instance.current.gameObject,"UI/VIPPanel/RENLEVELPay",".prefab", CyraNia.Resource.ResourceType.ASSET, false);
							}else{
								PlatformManager.pay ();
							}
						}
					}
					return;
				}
			}
			break;
		default:
			break;
		}
	}
}
