/*
 * One numbered hero slot of the expedition panel. It shows the assigned hero's details, or, for an
 * empty slot, whether the slot must or may be filled and any troop-type restriction. InitModel
 * sets the 1-based slot index and redraws. A click records that index as the model's heroBoxIndex,
 * then opens the hero picker if the model's hasMeetConditionsHero check passes and otherwise shows
 * a tip.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;
using com.lorlatra.battlemodule;

public class ExpeditionHeroBoxItem : MonoBehaviour {
	
	/// <summary>
	/// 1-based slot number; it is the key into expeditionHeroList and selects which of soultype_1
	/// to soultype_6 applies.
	/// </summary>
	public int index;
	public GameObject noChooseHero;
	public GameObject hasChooseHero;
	public UILabel mustChooseLab;   //必须上阵（喇叭）
	public UILabel canChooseLab;    //可以上阵（喇叭）
	public UILabel bingzhongLab;    //限兵种（喇叭）
	public starManager starMgr;
	public UILabel level;
	public UILabel jiniangName;
	public UILabel strengthLv;
	public UISprite bingzhongType;
	public UILabel bingzhongName;
	public UI2DSprite heroImg;
	public UI2DSprite qualityImg;
	
	void Start () {
		UIEventListener.Get (gameObject).onClick += BtnClick;
	}
	
	public void InitModel (int curargs)
	{
		index = curargs;
		InitView ();
	}
	
	protected void BtnClick (GameObject goObj)
	{
		// Recorded before the check, so it is set even when only the tip is shown.
		GameMain.Instance.dataPool.expeditionModel.heroBoxIndex = index;
		if (GameMain.Instance.dataPool.expeditionModel.hasMeetConditionsHero ()) {
			GameTools.OpenPanelID (PANEL_ID.ExpeditionChooseHeroPanel, null);	
		} else {
			Singleton<SceneMgr>.Instance.CreateTip (GameTools.GetErrCodeText (8095), 0f, false);	
		}
	}	
	
	public void InitView ()
	{
		// The dictionary key is the slot index, so a slot with no hero falls through to the
		// empty-slot view.
		if (GameMain.Instance.dataPool.expeditionModel.expeditionHeroList.ContainsKey (index)) {//已经有武将	
			noChooseHero.SetActive (false);
			hasChooseHero.SetActive (true);			
			CacheSoul cacheSoul = GameMain.Instance.dataPool.expeditionModel.expeditionHeroList [index];
			ConfigHeroVo configHeroVo = GameMain.Instance.staticDataPool.configHeroPool.GetConfigHeroVo (cacheSoul.soulId);
			// Star count is the hero's quality cast to int.
			starMgr.SetStar ((int)cacheSoul.quality);
			level.text = GameTools.GetArrStringToString ("lv.", cacheSoul.level.ToString ());
			jiniangName.text = configHeroVo.name.ToString ();
			NGUITools.ShowSoulIcon (heroImg, cacheSoul.soulId);
			GameTools.ShowQualityIcon (qualityImg, cacheSoul.quality);
			GameTools.ShowSoulJobLabel (bingzhongName, (BingZhongType)configHeroVo.type);
			// The sprite name is the troop type's enum name followed by "1".
			bingzhongType.spriteName = (BingZhongType)(configHeroVo.type) + "1";

		} else {//没有武将
			noChooseHero.SetActive (true);
			hasChooseHero.SetActive (false);
			// vo.number is the count of required slots: with number 3, slots 1 to 3 show the
			// must-fill label and slots 4 and above show the optional one.
			if (index <= GameMain.Instance.dataPool.expeditionModel.curSelectExpedition.vo.number) {
				mustChooseLab.gameObject.SetActive (true);
				canChooseLab.gameObject.SetActive (false);
			} else {
				mustChooseLab.gameObject.SetActive (false);
				canChooseLab.gameObject.SetActive (true);
			}
			// Hidden first so that it stays hidden unless this slot's restriction is set; slots
			// above 6 match no case and never show it.
			bingzhongLab.gameObject.SetActive (false);
			switch (index) {
			case 1:
				// A soultype value of 0 means no restriction; otherwise the label text is built
				// from code 8096 with the troop type's name.
				if (GameMain.Instance.dataPool.expeditionModel.curSelectExpedition.vo.soultype_1 != 0) {
					bingzhongLab.text = GameTools.GetErrCodeText (8096, GameMain.Instance.dataPool.getBingZhongName (GameMain.Instance.dataPool.expeditionModel.curSelectExpedition.vo.soultype_1).ToString ());
					bingzhongLab.gameObject.SetActive (true);
				}
				break;
			case 2:

				if (GameMain.Instance.dataPool.expeditionModel.curSelectExpedition.vo.soultype_2 != 0) {
					bingzhongLab.text = GameTools.GetErrCodeText (8096, GameMain.Instance.dataPool.getBingZhongName (GameMain.Instance.dataPool.expeditionModel.curSelectExpedition.vo.soultype_2).ToString ());
					bingzhongLab.gameObject.SetActive (true);
				}
				break;
			case 3:

				if (GameMain.Instance.dataPool.expeditionModel.curSelectExpedition.vo.soultype_3 != 0) {
					bingzhongLab.text = GameTools.GetErrCodeText (8096, GameMain.Instance.dataPool.getBingZhongName (GameMain.Instance.dataPool.expeditionModel.curSelectExpedition.vo.soultype_3).ToString ());
					bingzhongLab.gameObject.SetActive (true);
				}
				break;
			case 4:
				if (GameMain.Instance.dataPool.expeditionModel.curSelectExpedition.vo.soultype_4 != 0) {
					bingzhongLab.text = bingzhongLab.text = GameTools.GetErrCodeText (8096, GameMain.Instance.dataPool.getBingZhongName (GameMain.Instance.dataPool.expeditionModel.curSelectExpedition.vo.soultype_4).ToString ());
					bingzhongLab.gameObject.SetActive (true);
				}
				break;
			case 5:

				if (GameMain.Instance.dataPool.expeditionModel.curSelectExpedition.vo.soultype_5 != 0) {
					bingzhongLab.text = GameTools.GetErrCodeText (8096, GameMain.Instance.dataPool.getBingZhongName (GameMain.Instance.dataPool.expeditionModel.curSelectExpedition.vo.soultype_5).ToString ());
					bingzhongLab.gameObject.SetActive (true);
				}
				break;
			case 6:

				if (GameMain.Instance.dataPool.expeditionModel.curSelectExpedition.vo.soultype_6 != 0) {		
					bingzhongLab.text = bingzhongLab.text = GameTools.GetErrCodeText (8096, GameMain.Instance.dataPool.getBingZhongName (GameMain.Instance.dataPool.expeditionModel.curSelectExpedition.vo.soultype_6).ToString ());
					bingzhongLab.gameObject.SetActive (true);
				}
				break;
			}
		}
	} 
}
