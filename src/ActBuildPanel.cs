/*
 * Drives one build-discount activity panel, whose variant is picked by actId in the inspector. For
 * the gold, soul and equip kinds it shows the discount text and a single price taken from config
 * entries 1, 2 or 3. For the rate-soul kind it instead shows the featured soul's name, icon and
 * full image, along with the single and ten-pull costs from config entry 2. A countdown runs to
 * the unit's end time.
 */
using com.torlebex.xxjn.proto;
using UnityEngine;

public class ActBuildPanel : MonoBehaviour
{

	public UILabel timeLabel,offLabel,valueLabel1,valueLabel10,descLabel, soulLabel;
	public UI2DSprite soulIcon;
	public GameObject soulModelRoot;
	public UIButton goBtn;
	public TimeWarch timeWarch;

	[Tooltip("gold 55 soul 56 equip 57 rate_soul 58")]
	[SerializeField]
	public int actId;

	void Start ()
	{
		UIEventListener.Get (goBtn.gameObject).onClick += BtnClick;
	}

	/// <summary>
	/// Reacts only to a button named "goToBtn". Any actId other than GOLD, SOUL or EQUIP closes the
	/// rate-soul panel. It then closes the activity panel and opens the build scene panel.
	/// </summary>
	void BtnClick (GameObject goObj)
	{
		switch (goObj.name) {
		case "goToBtn":
			if (actId == (int)ACT_TYPE.GOLD) {
				GameTools.ClosePanelIDManage(PANEL_ID.Activity_Build_Gold);
			}else if(actId == (int)ACT_TYPE.SOUL){
				GameTools.ClosePanelIDManage(PANEL_ID.Activity_Build_Diamond_Soul);
			}else if(actId == (int)ACT_TYPE.EQUIP){
				GameTools.ClosePanelIDManage(PANEL_ID.Activity_Build_Diamond_Equip);
			}else{
				GameTools.ClosePanelIDManage(PANEL_ID.Activity_Build_Rate_Soul);
			}
			GameTools.ClosePanelIDManage(PANEL_ID.ActivityPanel);
			GameTools.OpenPanelIDManage(PANEL_ID.MainScene_JianZaoPanel);
			break;
		}
	}

	public void OnResponseBuild (GetActBuildResponse res)
	{
		// Only the first unit is read, and an empty unit list throws.
		ActBuildUnit _info = res.unit [0];
		SetShowTime (_info.start, _info.end);
		if (res.act_id != (int)ACT_TYPE.RATE_SOUL) {
			offLabel.text = GameTools.GetErrCodeText (4024, new string[]{ _info.view_value });
			valueLabel10.text = _info.value.ToString ();
			if (res.act_id == (int)ACT_TYPE.GOLD) {
				valueLabel1.text = Singleton<StaticDataPool>.Instance.configManuPool.GetConfigManuVo (1).cost.ToString ();
				descLabel.text = GameTools.GetErrCodeText (4028, new string[]{ _info.value.ToString () });
			} else if (res.act_id == (int)ACT_TYPE.SOUL) {
				valueLabel1.text = Singleton<StaticDataPool>.Instance.configManuPool.GetConfigManuVo (2).cost.ToString ();
				descLabel.text = GameTools.GetErrCodeText (4025, new string[]{ _info.value.ToString () });
			} else {
				valueLabel1.text = Singleton<StaticDataPool>.Instance.configManuPool.GetConfigManuVo (3).cost.ToString ();
				descLabel.text = GameTools.GetErrCodeText (4025, new string[]{ _info.value.ToString () });
			}
		} else {
			// Find returns null when no hero has this soul_id, which makes the next line throw.
			ConfigHeroVo _heroVo = GameMain.Instance.staticDataPool.configHeroPool._datapool.Find (t => t.id == _info.soul_id);
			soulLabel.text = _heroVo.name;
			GameTools.ShowSoulQIcon (soulIcon, _info.soul_id);
		//show liHui
			Singleton<UILiHuiManager>.Instance.SpawnJiNiangLiHui (soulModelRoot, _info.soul_id, UI_LiHui_Source.MainScene, false);
			valueLabel1.text = Singleton<StaticDataPool>.Instance.configManuPool.GetConfigManuVo (2).cost.ToString ();
			valueLabel10.text = Singleton<StaticDataPool>.Instance.configManuPool.GetConfigManuVo (2).ten_cost.ToString ();
		}
	}

	/// <summary>
	/// Counts down from the later of start and the server's current time, with a floor of zero. For
	/// example, start 1000, now 3000 and end 5000 give 2000, and a past end gives 0.
	/// </summary>
	private void SetShowTime (int start, int end)
	{
		int showTime = 0;
		int currTime = GameTools.GetServerTimeToCliend ();
		if (currTime > start) {
			start = currTime;
		}
		showTime = end - start;
		if (showTime < 0) {
			showTime = 0;
		}

		timeWarch.SetIntervalTime (showTime, null, string.Empty, GameTools.GetErrCodeText (4027), true, false);
	}
}
