/*
 * Shows one day of a weekly bonus list and jumps to the matching feature when its button is
 * pressed. Create stores the entry, compares its id with a weekday index derived from server time,
 * and sets the colours, the time marker and canGo. BtnClick acts only when canGo is true, closes
 * the activity panel, and then routes by the entry id, with level checks for two routes and a
 * gold-purchase confirm for another.
 */
using com.torlebex.xxjn.proto;
using UnityEngine;

public class DoubleTipCell : MonoBehaviour
{
	public UISprite[] sps;
	public UILabel txtDesc;
	public UISprite spTime;
	public GameObject btnGo;
	StaticWealWeekVo vo;
	bool canGo = false;

	void Start()
	{
		UIEventListener.Get(btnGo).onClick = BtnClick;
	}


	void BtnClick(GameObject goObj)
	{
		// canGo is set only by Create, and is true just when the entry matches the current weekday
		// index.
		if(!canGo)
			return;
		
		// The activity panel closes before any branch runs, even when a level check then only
		// shows a tip.
		GameMain.Instance.evt.CallEvent(NotiConst.CLOSEPANEL,PANEL_ID.ActivityPanel);
		var cfgConst = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.TOWER_OPEN_LEVEL);
		var cfgConst1 = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.EVENT_OPEN_LEVEL);
		switch (vo.id)
		{
				case 1:
					GameTools.OpenPanelID(PANEL_ID.BattlePanel);
					break;
				case 2:
					// Cases 2 and 7 compare role level with a config constant, then set
					// BattlePanel's default sub-panel before opening it.
					if (GameMain.Instance.dataPool.roleInfo.level < cfgConst1.value)
					{
						Singleton<SceneMgr>.Instance.CreateTip(cfgConst1.desc, isBanEvent:false);
					}
					else
					{
						var pannel = (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.BattlePanel] as BattlePanel);
						pannel.default_panelId = PANEL_ID.TowerInitShowPanel;			
						GameTools.OpenPanelID(PANEL_ID.BattlePanel);
					}
					break;
				case 3:
					GameTools.OpenPanelIDManage(PANEL_ID.MainScene_ShopPanel);
					break;
				case 4:
					var buyGoldNum = Singleton<DataPool>.Instance.roleModel.goldBuyNum;
					var vipLvBuyGoldNum = Singleton<StaticDataPool>.Instance.configVipPool.GetConfigVipVo(Singleton<DataPool>.Instance.roleModel.vipLv).gold_buy_num;
					// n is the VIP level's purchase allowance minus purchases already made. For
					// example, an allowance of 10 with 3 used gives 7.
					var n = vipLvBuyGoldNum - buyGoldNum;

					var useDiamond = Formula.DiamondUse_OnBuyGold(n);
					var str = GameTools.GetErrCodeText(2012);
					// Fills text 2012 with the diamond cost for n purchases, "10000", the
					// remaining count and the allowance.
					str = GameTools.GetReplaceStriing(str, useDiamond.ToString(), "10000", n.ToString(),
						vipLvBuyGoldNum.ToString());
					Singleton<SceneMgr>.Instance.CreateConfirmPanel(str, diamondBuyGold);
					break;
				case 5:
					GameTools.OpenPanelID(PANEL_ID.BattlePanel);
					break;
				case 6:
					GameTools.OpenPanelIDManage(PANEL_ID.MainScene_ArenaPanel);
					break;
				case 7:
					if (GameMain.Instance.dataPool.roleInfo.level < cfgConst.value)
					{
						Singleton<SceneMgr>.Instance.CreateTip(cfgConst.desc, isBanEvent:false);
					}
					else
					{
						var pannel = (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.BattlePanel] as BattlePanel);
						pannel.default_panelId = PANEL_ID.EventInitShowPanel;
						GameTools.OpenPanelID(PANEL_ID.BattlePanel);
					}
					break;
		}
	}

	void diamondBuyGold(object obj)
	{
		// The confirm panel's object argument is not used, and the request is sent with no fields
		// set.
		var req = new BuyGoldPacket();
		GameMain.Instance.Send(req);
	}

	public void Create(StaticWealWeekVo wealWeekVo)
	{
		vo = wealWeekVo;
		txtDesc.text = vo.desc;
		// Server time is divided by 60, 60 and 24 to get days, and (4 + days) % 7 is the weekday
		// index compared with the entry id.
		var min = Singleton<DataPool>.Instance.GetServerTime() / 60;
		var h = min / 60;
		var d = h / 24;
		var week = (4 + d) % 7;
		if (wealWeekVo.id == week)
		{
			spTime.gameObject.SetActive(false);
			for (int i = 0; i < sps.Length; i++)
			{
				sps[i].color = Color.white;
			}
			txtDesc.color = Color.white;
			canGo = true;
		}
		else if (wealWeekVo.id < week || (week == 0 && wealWeekVo.id < 7))
		{
			spTime.gameObject.SetActive(true);
			spTime.spriteName = "close";
			btnGo.gameObject.SetActive(false);
			for (int i = 0; i < sps.Length; i++)
			{
				sps[i].color = Color.black;
			}
			txtDesc.color = Color.gray;
			canGo = false;
		}
		else if (week == 0 && wealWeekVo.id == 7)
		{
			spTime.gameObject.SetActive(false);
			for (int i = 0; i < sps.Length; i++)
			{
				sps[i].color = Color.white;
			}
			txtDesc.color = Color.white;
			canGo = true;
		}
		else
		{
			// Future entries show the "open" sprite and past entries show "close". The button is
			// hidden in both cases.
			spTime.spriteName = "open";
			btnGo.gameObject.SetActive(false);
			for (int i = 0; i < sps.Length; i++)
			{
				sps[i].color = Color.black;
			}
			txtDesc.color = Color.gray;
			canGo = false;
		}
	}
}
