/*
 * Shows the result of an equipment upgrade from the UpEquipLvResponse in res, which must be
 * assigned before the panel is enabled because OnEnable reads it straight away. OnEnable hides the
 * "bg" group, works out how many effect clones to play, and starts showAnimation. showAnimation
 * re-schedules itself through TimeLine until that count runs out, then calls InitView to reveal
 * and fill the labels. The OK button refreshes the upgrade panel and the hero detail panel before
 * closing this one.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;
using CyraNia.Resource;

public class MainScene_UpdateEquipConfimPanel : PanelUnit
{
	public GameObject backBtn;
	public UILabel initLevel;
	public UILabel nowLevel;
	public UILabel baoJiNum;
	public UILabel moneyUse;
	public long itemdbId;
	public UpEquipLvResponse res;

	public Animator animat;

	/// <summary>
	/// Number of effect clones still to play: levels gained minus crit. For example, oldLv 3, newLv
	/// 8 and crit 1 give 4 clones before the labels appear; zero or less shows the labels at once.
	/// </summary>
	int UpdateEquipNum;
	public override void InitWidget()
	{
		backBtn = mRoot.transform.Find("bg/okBtn").gameObject;
		UIEventListener.Get(backBtn).onClick += BtnClick;

		initLevel = mRoot.transform.Find("bg/text/minText").GetComponent<UILabel>();
		nowLevel = mRoot.transform.Find("bg/text/minText/maxText").GetComponent<UILabel>();
		baoJiNum = mRoot.transform.Find("bg/text/baojicishuText").GetComponent<UILabel>();
		moneyUse = mRoot.transform.Find("bg/text/xiaohaozijinText").GetComponent<UILabel>();
		animat = mRoot.transform.Find("strenthEffects").GetComponent<Animator>();
	}

	public override void OnEnable()
	{
		mRoot.transform.Find("bg").gameObject.SetActive(false);
		UpdateEquipNum = (res.newLv - res.oldLv - res.crit);
		showAnimation(null);

	}

	private void BtnClick(GameObject goObj)
	{
		switch (goObj.name)
		{
			case "okBtn":
				(SceneMgr.Instance.current.panels[PANEL_ID.MainScene_UpgradeEquipPanel] as MainScene_UpgradeEquipPanel).InitVew();
				MainScene_HeroDetailPanel detailpanel = SceneMgr.Instance.current.panels[PANEL_ID.MainScene_HeroDetailPanel] as MainScene_HeroDetailPanel;
				detailpanel.resp_upEquipLv();
				GameTools.ClosePanelIDManage(PANEL_ID.MainScene_UpdateEquipConfimPanel);
				break;
		}
	}

	/// <summary>
	/// Each call with a count above zero queues the next call after the configured delay
	/// (milliseconds divided by 1000 to get seconds) and spawns one clone. The call that finds the
	/// count at zero or below shows the final view.
	/// </summary>
	public void showAnimation(object obj)
	{
		int time = GameMain.Instance.staticDataPool.configConstPool.GetCfgConstVo(ConstForClient.EQUIP_STRENGTHEN_SPEED).value;
		if (UpdateEquipNum > 0)
		{
			TimeLine.GetInstance().AddTimeEvent(new TimeLineCall(showAnimation), time / 1000f);
			GameObject effectPrefab = mRoot.transform.Find("strenthEffects").gameObject;
			// The template is deactivated before cloning, so only the clone plays and the template
			// stays hidden.
			effectPrefab.SetActive(false);
			GameObject effect = NGUITools.AddChild(mRoot.gameObject, effectPrefab);
			// Each clone destroys itself through animationOverCallBack when its sprite animation
			// ends.
			effect.GetComponent<mUISpriteAnimation>().animationEnd = animationOverCallBack;
			effect.SetActive(true);
			UpdateEquipNum -= 1;
		}
		else
		{
			InitView();
		}
	}

	public void InitView()
	{
		MainScene_HeroDetailPanel heropanel = SceneMgr.Instance.current.panels[PANEL_ID.MainScene_HeroDetailPanel] as MainScene_HeroDetailPanel;
		mRoot.transform.Find("bg").gameObject.SetActive(true);
		initLevel.text = GameTools.GetErrCodeText(8158, res.oldLv.ToString());
		nowLevel.text = string.Empty + res.newLv;
		if (res.crit > 0)
		{
			baoJiNum.text = GameTools.GetErrCodeText(8159, res.crit.ToString());
		}
		else
		{
			// With no crit the line is hidden rather than left empty.
			baoJiNum.gameObject.SetActive(false);
		}
		moneyUse.text = GameTools.GetErrCodeText(8160, res.cost.ToString());

	}

	public void animationOverCallBack(GameObject obj)
	{
		NGUITools.Destroy(obj);
	}
}
