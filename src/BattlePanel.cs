/*
 * Drives a tabbed battle menu whose tabs switch sub-panels through ShowSub. Three of the tabs stay
 * locked until the role level reaches a configured value. InitWidget draws the locks, hooks every
 * button in basePanel.btns to OnBtnClick, shows a first reminder when the system guide is over,
 * and draws red dots. After that, showRuby reruns whenever the data pool raises updataReddot,
 * between OnAddListener and OnRemoveListener. OnUpdate keeps a three-second timer that shows a
 * popup for the first pending reminder it finds.
 */
using UnityEngine;
using net;
using com.torlebex.xxjn.proto;

public class BattlePanel : GroupListPanel
{

	/// <summary>
	/// Seconds between reminder popups in OnUpdate.
	/// </summary>
	private const float fTime = 3f;
	private GameObject remindPanel;
	/// <summary>
	/// Cleared after the hero-strength reminder is shown once, so that reminder never repeats for
	/// this panel instance and the lower reminders get their turn.
	/// </summary>
	private bool bViewHeroStrengSatisfy= true;      // 主角培养是否满足条件
	private float curTime = 0;

	public override void Init ()
	{
		this.default_panelId = PANEL_ID.FuBenInitShowPanel;
	}

	public override void InitWidget ()
	{
		ShowLockForBtns();
		foreach (var item in basePanel.btns)
		{
			UIEventListener.Get(item).onClick += OnBtnClick;// 添加按钮监听
		}
		if(GameMain.Instance.systemGuideMgr != null && GameMain.Instance.systemGuideMgr.isOver)
		{
			ShowRemindPanel();
		}
		showRuby (null);
	}

	protected override void OnAddListener()
	{
		GameMain.Instance.dataPool.updataReddot += showRuby;
	}
	protected override void OnRemoveListener()
	{
		GameMain.Instance.dataPool.updataReddot -= showRuby;
	}
	// 添加红点
	public void showRuby( object obj )
	{
		// Dot slots differ from lock slots: normal_sprite 0 is the event tab, 1 the tower tab and
		// 2 the expedition tab. A dot is only toggled once its tab's level is reached; below that
		// level the dot keeps its previous state.
		CfgConstVo cfgConstVoAtk = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.EVENT_OPEN_LEVEL);
		CfgConstVo cfgConstVoTower = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.TOWER_OPEN_LEVEL);
		CfgConstVo cfgConstVoCrusade = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.EXPEDITION_OPEN_LEVEL);

		if (Singleton<DataPool>.Instance.roleInfo.level >= cfgConstVoAtk.value)
		{
			if (GameTools.GetRubyView(RubyType.EVENT_ATK_NUM)) {
				basePanel.normal_sprite [0].gameObject.SetActive(true);
			} else {
				basePanel.normal_sprite [0].gameObject.SetActive(false);
			}
		}

		if (Singleton<DataPool>.Instance.roleInfo.level >= cfgConstVoTower.value)
		{
			if (GameTools.GetRubyView(RubyType.TOWER_ATK_NUM)) {
				basePanel.normal_sprite [1].gameObject.SetActive(true);
			} else {
				basePanel.normal_sprite [1].gameObject.SetActive(false);
			}
		}

		if (Singleton<DataPool>.Instance.roleInfo.level >= cfgConstVoCrusade.value)
		{
				if (GameTools.GetRubyView(RubyType.EXPEDITION)) {
					basePanel.normal_sprite [2].gameObject.SetActive(true);
			} else {
				basePanel.normal_sprite [2].gameObject.SetActive(false);
			}
		}
	
	}

	/// <summary>
	/// Routes by the clicked GameObject's name, so renaming a button object in the scene silently
	/// stops its case from matching.
	/// </summary>
	public void OnBtnClick(GameObject btn)
	{
		CfgConstVo cfgConstVoCrusade = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.EXPEDITION_OPEN_LEVEL);  // 征讨等级限制
		CfgConstVo cfgConstVoTower = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.TOWER_OPEN_LEVEL);     // 塔息限制
		CfgConstVo cfgConstVoAtk = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.EVENT_OPEN_LEVEL);       //  遭遇限制

		switch (btn.name)
		{
		case "fanghuiB":
			GameTools.ClosePanelIDManage(panelId);
			break;
		case "ectype_tab":
			ShowSub(PANEL_ID.FuBenInitShowPanel);
			break;

		case "event_tab":
			// A locked tab shows the configured desc as a tip and keeps its lock visible instead
			// of switching. otherController uses the same slots as ShowLockForBtns.
			if(Singleton<DataPool>.Instance.roleInfo.level < cfgConstVoAtk.value)
			{
				Singleton<SceneMgr>.Instance.CreateTip(cfgConstVoAtk.desc, 0, false);
				basePanel.otherController[0].SetActive(true);
			}
			else
			{
				basePanel.otherController[0].SetActive(false);
				ShowSub(PANEL_ID.EventInitShowPanel);
			}
			break;

		case "expedition_tab":
			if(Singleton<DataPool>.Instance.roleInfo.level < cfgConstVoCrusade.value)
			{
				basePanel.otherController[1].SetActive(true);
				Singleton<SceneMgr>.Instance.CreateTip(cfgConstVoCrusade.desc, 0, false);
			}
			else
			{
				basePanel.otherController[1].SetActive(false);
				ShowSub(PANEL_ID.ExpeditionPanel);
			}
			break;

		case "tower_tab":
			if(Singleton<DataPool>.Instance.roleInfo.level < cfgConstVoTower.value)
			{
				basePanel.otherController[2].SetActive(true);
				Singleton<SceneMgr>.Instance.CreateTip(cfgConstVoTower.desc, 0, false);
			}
			else
			{
				basePanel.otherController[2].SetActive(false);
				ShowSub(PANEL_ID.TowerInitShowPanel);
			}
			break;
		}
	}

	public override void OnUpdate ()
	{
		CfgConstVo curConstVo = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.FORCE_GUIDE_OVER_ID);
		// The reminder timer only runs while the guide step is past the configured forced-guide
		// value.
		if(GameMain.Instance.systemGuideMgr!=null && GameMain.Instance.dataPool.acountInfo.guideStep > curConstVo.value)
		{
			curTime += Time.deltaTime;
			if(curTime >= fTime)
			{
				// Subtracting instead of resetting keeps the overshoot: 2.98 s plus a 0.05 s frame
				// gives 3.03, a popup fires, and 0.03 s carries into the next cycle.
				curTime -= fTime;
				ShowRemindPanel();
			}
		}
	}
	/// <summary>
	/// 显示快捷键提醒
	/// </summary>
	private void ShowRemindPanel()
	{
		string remindContent = null;
		// Checks run in a fixed priority order and only the first match produces text. If none
		// match, remindContent stays null and no popup is made.
		if (GameTools.GetHeroStrengSatisfy() && bViewHeroStrengSatisfy)
		{
			StaticRubyTypeVo curpReminderVo = Singleton<StaticDataPool>.Instance.staticRubyTypePool.GetStaticDataVo(101);
			remindContent = curpReminderVo.desc;
			bViewHeroStrengSatisfy = false;
		}
		else if(GameTools.GetRubyReminderView(RubyType.GOLD_MANU))
		{
			StaticRubyTypeVo rubyVo = Singleton<StaticDataPool>.Instance.staticRubyTypePool.GetStaticDataVo(7);
			remindContent = rubyVo.desc;
		}
		else if (GameTools.GetRubyReminderView(RubyType.DIAMOND_MANU))
		{
			StaticRubyTypeVo rubyVo = Singleton<StaticDataPool>.Instance.staticRubyTypePool.GetStaticDataVo(8);
			remindContent = rubyVo.desc;
		}
		else if (GameTools.GetRubyReminderView(RubyType.DAILY_TASK))
		{
			StaticRubyTypeVo rubyVo = Singleton<StaticDataPool>.Instance.staticRubyTypePool.GetStaticDataVo(10);
			remindContent = rubyVo.desc;
		}
		else if (GameTools.GetRubyReminderView(RubyType.ACHIEVEMENT))
		{
			StaticRubyTypeVo rubyVo = Singleton<StaticDataPool>.Instance.staticRubyTypePool.GetStaticDataVo(11);
			remindContent = rubyVo.desc;
		}
		else if (GameTools.GetRubyReminderView(RubyType.SYSTEM_MAIL))
		{
			StaticRubyTypeVo rubyVo = Singleton<StaticDataPool>.Instance.staticRubyTypePool.GetStaticDataVo(1);
			remindContent = rubyVo.desc;
		}

		if(remindContent != null)
		{
			//	如果没有关闭提示面板 则将其销毁然后再创建
			if(remindPanel != null)
			{
				NGUITools.Destroy(remindPanel.gameObject);
				remindPanel = null ;
			}
			remindPanel = GameTools.AddChildInitialize(mRoot.gameObject,UI.ReminderPanelPath,".prefab",CyraNia.Resource.ResourceType.ASSET); 
			remindPanel.GetComponent<ReminderPanel>().Create(remindContent);
		}
	}

	public override void ShowSub(PANEL_ID newPanaleId)
	{
		base.ShowSub(newPanaleId);
		// Keeps default_panelId, the field Init seeds, pointing at the tab most recently shown.
		this.default_panelId = newPanaleId;
		basePanel.view [0].GetComponent<selectManager> ().SetStar ((int)newPanaleId - 61);

		// The Bg child under mRoot is hidden only for the FuBenInitShowPanel tab and shown for
		// every other tab.
		if (newPanaleId == PANEL_ID.FuBenInitShowPanel) {
			mRoot.transform.Find ("Bg").gameObject.SetActive (false);
		} else {
			mRoot.transform.Find ("Bg").gameObject.SetActive (true);
		}
	}

		/// <summary>
		/// 根据等级   控制  遭遇　征讨　爬塔　按钮上的锁
		/// </summary>
		public void  ShowLockForBtns()
		{

		CfgConstVo cfgConstVoCrusade = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.EXPEDITION_OPEN_LEVEL);
		CfgConstVo cfgConstVoTower = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.TOWER_OPEN_LEVEL);
		CfgConstVo cfgConstVoAtk = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.EVENT_OPEN_LEVEL);

		// otherController 0, 1 and 2 are the lock overlays of the event, expedition and tower
		// tabs. Each shows while the role level is below that tab's configured value; for example,
		// level 19 against a value of 20 stays locked and level 20 unlocks.
		if (Singleton<DataPool>.Instance.roleInfo.level < cfgConstVoAtk.value)
		{
			basePanel.otherController[0].SetActive(true);
		}
		else
		{
			basePanel.otherController[0].SetActive(false);
		}
		
		if (Singleton<DataPool>.Instance.roleInfo.level < cfgConstVoCrusade.value)
		{
			basePanel.otherController[1].SetActive(true);
		}
		else
		{
			basePanel.otherController[1].SetActive(false);
		}
		
		if (Singleton<DataPool>.Instance.roleInfo.level < cfgConstVoTower.value)
		{
			basePanel.otherController[2].SetActive(true);
		}
		else
		{
			basePanel.otherController[2].SetActive(false);
		}

		}
}
