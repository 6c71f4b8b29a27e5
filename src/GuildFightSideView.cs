/*
 * Shows one side of the guild fight scoreboard, with isLeft choosing which GuildModel fields it
 * reads: the left side uses the atk crystal fields and leftTotalKill, the right side the def
 * crystal fields and rightTotalKill. initView fills the guild name, kill count and crystal figures
 * and, for the left side only, the hero grid from GuildModel's PK data. While enabled, the view
 * follows GuildModel's crystal and kill change events, so after initView the labels keep up
 * without further calls.
 */
using UnityEngine;
using System.Collections.Generic;

public class GuildFightSideView : MonoBehaviour {
    /// <summary>
    /// Chooses between the atk/left and def/right fields everywhere in this class.
    /// </summary>
    public bool isLeft;
    public Dictionary<int, com.torlebex.xxjn.proto.WarPos> WarPosData;
    public GameObject[] heroGrids;
    public UILabel guildName;
    public UILabel CrystalNum;
    public UILabel killNum;
    public UILabel getCrystalNum;
    public UI2DSprite CrystalSprite;
	/// <summary>
	/// Subscribing here and removing in OnDisable stops a disabled view from receiving updates and
	/// keeps a handler from being added twice when the view is enabled again.
	/// </summary>
	private void OnEnable () {
        Singleton<GuildModel>.Instance.onCrystalNumChange += OnCrystalNumChange;
        Singleton<GuildModel>.Instance.onTotalKillChange += OnKillNumChange;
	}
    private void OnDisable() {
        Singleton<GuildModel>.Instance.onCrystalNumChange -= OnCrystalNumChange;
        Singleton<GuildModel>.Instance.onTotalKillChange -= OnKillNumChange;
    }
	public void initView () {
        if (isLeft)
        {
            guildName.text = Singleton<DataPool>.Instance.roleInfo.union_name;
            killNum.text = Singleton<GuildModel>.Instance.leftTotalKill.ToString();
            // Crystals gained are what the side has taken from the opponent: the opponent's total
            // minus its remaining count. For example, a total of 10 with 7 left shows 3.
            getCrystalNum.text = (Singleton<GuildModel>.Instance.defTotleCrystalNum - Singleton<GuildModel>.Instance.defCrystalNum).ToString();
            // The left side shows remaining and total crystals joined around "/", and the bar
            // fills by their ratio, e.g. 7 of 10 gives 0.7.
            CrystalNum.text = GameTools.GetArrStringToString(new string[] { Singleton<GuildModel>.Instance.atkCrystalNum.ToString(), "/", Singleton<GuildModel>.Instance.atkTotleCrystalNum.ToString() });
            CrystalSprite.fillAmount = (float)Singleton<GuildModel>.Instance.atkCrystalNum / (float)Singleton<GuildModel>.Instance.atkTotleCrystalNum;

            // Each PK slot's bg overlay is hidden; only slots that are non-null with a dbID above
            // zero get a hero. heroGrids needs at least as many entries as GetPKData returns.
            for (int index = 0; index < Singleton<GuildModel>.Instance.GetPKData().Length; index++)
            {
                heroGrids[index].transform.Find("bg").gameObject.SetActive(false);
                if (Singleton<GuildModel>.Instance.GetPKData()[index] != null && Singleton<GuildModel>.Instance.GetPKData()[index].dbID > 0)
                {
                    // The hero comes from the shared ready-fight model, looked up by the slot's
                    // dbID.
                    var hero = GameMain.Instance.dataPool.shareFightData.readyFightModel._curSelectHeroInfosList[Singleton<GuildModel>.Instance.GetPKData()[index].dbID];
                    heroGrids[index].GetComponent<HeroFramePanel>().SetViewType(HeroFramePanel.ViewType.Type3);
                    heroGrids[index].GetComponent<HeroFramePanel>().SetViewDate(hero.soul);
                    // dbId and heroInfo are stored on the grid for its drag and cooldown handling;
                    // inBattle starts hidden.
                    heroGrids[index].GetComponent<com.lorlatra.battlemodule.GuildFight_HeroGrid>().dbId = Singleton<GuildModel>.Instance.GetPKData()[index].dbID;
                    heroGrids[index].GetComponent<com.lorlatra.battlemodule.GuildFight_HeroGrid>().heroInfo = hero;
                    heroGrids[index].GetComponent<com.lorlatra.battlemodule.GuildFight_HeroGrid>().inBattle.SetActive(false);
                    string spriteName = string.Empty;
                    // Picks the troop-type sprite; a type with no case here leaves the sprite name
                    // empty.
                    switch ((com.lorlatra.battlemodule.BingZhongType)hero.type)
                    {
                        case com.lorlatra.battlemodule.BingZhongType.gedou:
                            spriteName = "a";
                            break;
                        case com.lorlatra.battlemodule.BingZhongType.tuji:
                            spriteName = "c";
                            break;
                        case com.lorlatra.battlemodule.BingZhongType.zhuangjia:
                            spriteName = "b";
                            break;
                        case com.lorlatra.battlemodule.BingZhongType.zhiyuan:
                            spriteName = "f";
                            break;
                        case com.lorlatra.battlemodule.BingZhongType.sheji:
                            spriteName = "e";
                            break;
                        case com.lorlatra.battlemodule.BingZhongType.juji:
                            spriteName = "d";
                            break;
                    }
                    heroGrids[index].transform.Find("heroName").GetComponent<UISprite>().spriteName = spriteName;
                    heroGrids[index].transform.Find("heroName").GetComponent<UISprite>().gameObject.SetActive(true);

                }
            }
        }
        else
        {
            // The right side shows its remaining crystal count without a total and leaves the hero
            // grid untouched.
            guildName.text = Singleton<GuildModel>.Instance.readyBattleInfo.name;
            killNum.text = Singleton<GuildModel>.Instance.rightTotalKill.ToString();
            getCrystalNum.text = (Singleton<GuildModel>.Instance.atkTotleCrystalNum - Singleton<GuildModel>.Instance.atkCrystalNum).ToString();
            CrystalNum.text = GameTools.GetArrStringToString(new string[] { Singleton<GuildModel>.Instance.defCrystalNum.ToString() });
            CrystalSprite.fillAmount = (float)Singleton<GuildModel>.Instance.defCrystalNum / (float)Singleton<GuildModel>.Instance.defTotleCrystalNum;
        }
	}
    /// <summary>
    /// Hides the name, level, icon and star parts of the HeroFramePanel on every hero grid.
    /// </summary>
    public void reSetDefInPosSoul() {
        foreach (var go in heroGrids)
        {
            HeroFramePanel panel = go.GetComponent<HeroFramePanel>();
            panel.goHeroName.SetActive(false);
            panel.goHeroLevel.SetActive(false);
            panel.goHeroIcon.SetActive(false);
            panel.goHeroStar.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Each side's gained count is computed from the opposing side's crystals, as in initView.
    /// Keep the two consistent when changing either.
    /// </summary>
    public void OnCrystalNumChange() {
        // Repeats the crystal text, fill and gained-count formulas from initView for the current
        // side.
        if (isLeft)
        {
            CrystalNum.text = GameTools.GetArrStringToString(new string[] { Singleton<GuildModel>.Instance.atkCrystalNum.ToString(), "/", Singleton<GuildModel>.Instance.atkTotleCrystalNum.ToString() });
            CrystalSprite.fillAmount = (float)Singleton<GuildModel>.Instance.atkCrystalNum / (float)Singleton<GuildModel>.Instance.atkTotleCrystalNum;
            getCrystalNum.text = (Singleton<GuildModel>.Instance.defTotleCrystalNum - Singleton<GuildModel>.Instance.defCrystalNum).ToString();
        }
        else
        {
            CrystalNum.text = GameTools.GetArrStringToString(new string[] { Singleton<GuildModel>.Instance.defCrystalNum.ToString() });
            CrystalSprite.fillAmount = (float)Singleton<GuildModel>.Instance.defCrystalNum / (float)Singleton<GuildModel>.Instance.defTotleCrystalNum;
            getCrystalNum.text = (Singleton<GuildModel>.Instance.atkTotleCrystalNum - Singleton<GuildModel>.Instance.atkCrystalNum).ToString();
        }
    }
    /// <summary>
    /// Refreshes only the kill label, reading the total for this view's side.
    /// </summary>
    public void OnKillNumChange() {
        if (isLeft)
        { 
            killNum.text = Singleton<GuildModel>.Instance.leftTotalKill.ToString();
        }
        else
            killNum.text = Singleton<GuildModel>.Instance.rightTotalKill.ToString();
    }
}
