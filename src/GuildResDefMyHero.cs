/*
 * Drives one slot in the guild resource defence view. initView fills the slot from a DefenceSoul
 * or shows it empty, and it starts a TimeWarch countdown to the soul's end_time that calls endTime
 * at zero. BtnClick records the slot index in Singleton<GuildModel> and acts on resDefSoulDic. On
 * an occupied slot it claims the reward once isFinish is set, or asks for confirmation and recalls
 * the soul. On an empty slot it opens the hero choice panel.
 */
using System.Linq.Expressions;
using UnityEngine;
using com.torlebex.xxjn.proto;
using com.lorlatra.battlemodule;

public class GuildResDefMyHero : MonoBehaviour {
	/// <summary>
	/// This is the slot number and also the key into resDefSoulDic.
	/// </summary>
	public int _index;
	/// <summary>
	/// endTime sets this and initView clears it; BtnClick uses it to choose between claiming and
	/// recalling.
	/// </summary>
	public bool isFinish;
	public UILabel timeLabel;
	public UILabel rewardNumLabel;
	public UILabel nameLabel;
	public UILabel expLabel;
	public UILabel BtnNameLab;
	public TimeWarch timeWarch;

	public GuildResWarHeroGrid heroGrid;

	public GameObject dispatchBtn;

	void Start () {
		UIEventListener.Get(dispatchBtn).onClick += BtnClick;
	}
	void OnDestory()
	{
		heroGrid.goHeroIcon.sprite2D = null;
		heroGrid.qualityIcon.sprite2D = null;
	}
	public void initView(int index,DefenceSoul soul)
	{
		_index = index;
		// All hero widgets are switched back on, so a slot that was empty before shows them once
		// it is filled.
		heroGrid.goHeroIcon.gameObject.SetActive (true);
		heroGrid.goHeroLevel.gameObject.SetActive (true);
		heroGrid.goHeroStar.gameObject.SetActive (true);
		heroGrid.goHeroPower.gameObject.SetActive (true);
		isFinish = false;
		// A null soul marks an empty slot: the countdown stops, the labels clear, and only the
		// quality frame for 5 stays visible.
		if (soul == null) {
			timeWarch.stop ();
			timeLabel.text = string.Empty;
			rewardNumLabel.text = string.Empty;
			nameLabel.text = string.Empty;
			expLabel.text = string.Empty;
			heroGrid.goHeroIcon.gameObject.SetActive (false);
			GameTools.ShowQualityIcon (heroGrid.qualityIcon, 5);
			heroGrid.goHeroLevel.gameObject.SetActive (false);
			heroGrid.goHeroStar.gameObject.SetActive (false);
			heroGrid.goHeroPower.gameObject.SetActive (false);
			BtnNameLab.text = GameTools.GetErrCodeText(2161);
		} else {
			// The remaining time is end_time minus server time. With end_time 1000 and server time
			// 940, a 60 countdown starts; zero or less goes straight to endTime.
			if(soul.end_time - GameTools.GetServerTimeToCliend()>0)
			{
				timeWarch.SetIntervalTime (soul.end_time - GameTools.GetServerTimeToCliend (), endTime);
				BtnNameLab.text = GameTools.GetErrCodeText(2162);
			}else
			{
				endTime();
			}
			rewardNumLabel.text = soul.reward_gold.ToString();
			ConfigHeroVo heroinfo = GameMain.Instance.staticDataPool.configHeroPool.GetConfigHeroVo(soul.sid);
			nameLabel.text = heroinfo.name;
			expLabel.text = soul.reward_exp.ToString();
			GameTools.ShowSoulQIcon(heroGrid.goHeroIcon,soul.sid);
			GameTools.ShowQualityIcon(heroGrid.qualityIcon,soul.quality);
			heroGrid.goHeroLevel.text = soul.level.ToString();
			heroGrid.goHeroPower.gameObject.SetActive(false);
			heroGrid.goHeroStar.ShowSoulStar(soul.sid,soul.refactor_num);
		}
	}
	public  void endTime()
	{
		isFinish = true;
		timeLabel.text = "00:00:00";
		BtnNameLab.text = GameTools.GetErrCodeText(2163);
	}
	public void BtnClick(GameObject obj){
		Singleton<GuildModel>.Instance.resDefIndex = _index;
		// A slot counts as occupied only when resDefSoulDic holds its index with a pid above 0.
		if(Singleton<GuildModel>.Instance.resDefSoulDic.ContainsKey(_index)&&Singleton<GuildModel>.Instance.resDefSoulDic[_index].pid>0)
		{
			if(isFinish)
			{
				Core.GGameMsgProcess.GetInstance().SendGetDefenceRewardMessage(Singleton<GuildModel>.Instance.resDefSoulDic[_index].pid);
			}else{
				SceneMgr.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(2182),delegate(object msg) {
					// The callback looks up resDefSoulDic again when the player confirms, so it
					// sends the pid held at that moment.
					Core.GGameMsgProcess.GetInstance().SendRemoveDefenceSoulMessage(Singleton<GuildModel>.Instance.resDefSoulDic[_index].pid);
				},null);
			}
		}else{
			GuildResDefPanel panel = SceneMgr.Instance.current.panels [PANEL_ID.Guild_Res_Def_Panel] as GuildResDefPanel;
			if (panel.isVisable) {
				// If the defence panel is visible, its renderer's sortingOrder is reset to 0
				// before the chooser opens.
				panel.renderer.sortingOrder = 0;
			}
			GameTools.OpenPanelID (PANEL_ID.Guild_ResDef_Choose_Hero_Panel);
		}
	}
}
