/*
 * Shows the result of a military battle. InitModel fills the score labels, the streak labels and
 * the reward cells from the finish response. If that response carries no score reward, the panel
 * instead shows how many points remain to the next ranking tier. Separately, Awake builds the row
 * of fielded heroes from the saved military formation, each shown with no experience gained. The
 * return button ends the level by switching it to the reallyEnd state.
 */
using UnityEngine;
using System.Collections;
using com.torlebex.xxjn.proto;
using System.Collections.Generic;
using com.lorlatra.battlemodule;

public class MilitaryWinPanel : MonoBehaviour
{
    public UILabel labAddSocre;
    public UILabel labAddSocreDouble;
    public UILabel labAddSocreTeam;
    public UILabel labAddSocreTeamDouble;		//军团双倍声望加成
	
	/// <summary>
	/// 连胜场次
	/// </summary>
    public UILabel labComboWin1;
    public UILabel labComboWin2;
    public UIGrid gridComboWinReward;
    public UIGrid gridSocreReward;
    public UILabel LabScore;
    public UIGrid gridHero;
    public GameObject goLihui;
    /// <summary>
    /// Must already hold a list, since addBattleHero appends to it rather than creating it.
    /// </summary>
    public List<BattleExp> herosExp;

    /// <summary>
    /// Runs when the component wakes and uses only the saved formation, so the hero row does not
    /// wait for InitModel or the response data.
    /// </summary>
    public void Awake()
    {
        ShowHerosInfo();
    }
    /// <summary>
    /// Each nonzero reward field spawns one BoxItemGrid, so the streak grid gets zero to three
    /// cells and the score grid zero to four. Item and equipment cells are wrapped as an ItemDrop
    /// whose Drop_Type tells them apart; gold and diamonds pass the bare amount.
    /// </summary>
    public void InitModel(ForcesWarBattleFinishResponse data)
    {
        // The personal and team double labels share one switch and are always shown or hidden
        // together.
        if (data.is_double == B_BOOL.True)
        {
            labAddSocreDouble.gameObject.SetActive(true);
            labAddSocreTeamDouble.gameObject.SetActive(true);
        }
        else
        {
            labAddSocreDouble.gameObject.SetActive(false);
            labAddSocreTeamDouble.gameObject.SetActive(false);
        }

        if (data.combo_win_gold != 0)
        {
            BoxItemGrid grid = NGUITools.SpawnItemGrid(gridComboWinReward.gameObject).GetComponent<BoxItemGrid>();
            grid.InitModel(new object[] { BoxRewardType.gold, data.combo_win_gold });
        }
        if (data.combo_win_diamond != 0)
        {
            BoxItemGrid grid = NGUITools.SpawnItemGrid(gridComboWinReward.gameObject).GetComponent<BoxItemGrid>();
            grid.InitModel(new object[] { BoxRewardType.diamond, data.combo_win_diamond });
        }
        if (data.combo_win_item != 0)
        {
            BoxItemGrid grid = NGUITools.SpawnItemGrid(gridComboWinReward.gameObject).GetComponent<BoxItemGrid>();
            grid.InitModel(new object[] { BoxRewardType.item, new ItemDrop()
            {
                type = (int)CommonReward.Drop_Type.Drop_Item,
                itemId = data.combo_win_item,
                num = data.combo_win_item_num,
            } });
        }


        // The personal and team score labels both show the same add_score value.
        labAddSocre.text = data.add_score.ToString();
        labAddSocreTeam.text = data.add_score.ToString();

        // labComboWin1 takes the streak from the military manager's stored main data, while
        // labComboWin2 takes the streak carried by this response.
        labComboWin1.text = Singleton<DataPool>.Instance.mMilitaryManager.mainData.combo_win.ToString();
        labComboWin2.text = data.combo_win.ToString();

        if (data.score_reward_gold != 0)
        {
            BoxItemGrid grid = NGUITools.SpawnItemGrid(gridSocreReward.gameObject).GetComponent<BoxItemGrid>();
            grid.InitModel(new object[] { BoxRewardType.gold, data.score_reward_gold });
        }
        if (data.score_reward_diamond != 0)
        {
            BoxItemGrid grid = NGUITools.SpawnItemGrid(gridSocreReward.gameObject).GetComponent<BoxItemGrid>();
            grid.InitModel(new object[] { BoxRewardType.diamond, data.score_reward_diamond });
        }
        if (data.score_reward_item != 0)
        {
            BoxItemGrid grid = NGUITools.SpawnItemGrid(gridSocreReward.gameObject).GetComponent<BoxItemGrid>();
            grid.InitModel(new object[] { BoxRewardType.item, new ItemDrop()
            {
                type = (int)CommonReward.Drop_Type.Drop_Item,
                itemId = data.score_reward_item,
                num = data.score_reward_item_num,
            } });
        }
        if (data.score_reward_ship_equip != 0)
        {
            BoxItemGrid grid = NGUITools.SpawnItemGrid(gridSocreReward.gameObject).GetComponent<BoxItemGrid>();
            grid.InitModel(new object[] { BoxRewardType.item, new ItemDrop()
            {
                type = (int)CommonReward.Drop_Type.Drop_Equip,
                itemId = data.score_reward_ship_equip,
                num = data.score_reward_ship_equip_num,
            } });
        }
        // The next-tier tip is hidden whenever any score reward was paid and is only worked out
        // when none was.
        if (data.score_reward_gold != 0 || data.score_reward_diamond != 0 || data.score_reward_item != 0 || data.score_reward_ship_equip != 0)
        {
            LabScore.gameObject.SetActive(false);
        }
        else
        {
            // Finds the first entry, in list order, whose point is above the stored score plus
            // this battle's gain. For example, stored 120 plus 30 gives 150; against points 100
            // and 200 the tip gets a gap of 50. If no entry is above 150, the loop ends without
            // touching LabScore, which keeps its previous state.
            List<CfgWarIntegralVo> ls = GameMain.Instance.staticDataPool.staticCfgWarIntegalVoPool.GetTodayAndAdvance(Singleton<DataPool>.Instance.mMilitaryManager.mainData.group_rank);
            for (int i = 0; i < ls.Count; i++)
            {
                int _score = Singleton<DataPool>.Instance.mMilitaryManager.mainData.score + data.add_score;
                if (_score < ls[i].point)
                {

                    LabScore.gameObject.SetActive(true);
                    LabScore.text = GameTools.GetErrCodeText((int)ERR_CODE.WAR_INT_RANK_TIP, (ls[i].point - _score).ToString());
                    break;
                }
            }
        }
    }

    public void ShowHerosInfo()
    {
        // herosExp must be filled before the loop below turns it into spawn parameters.
        addBattleHero();

        ArrayList paramters = new ArrayList();
        foreach (BattleExp exp in herosExp)
        {
            // Each parameter here is a one-element array holding only the BattleExp.
            paramters.Add(new object[] { exp });
        }

        // The coroutine runs on GameMain's behaviour, so it is not tied to this panel's own
        // object.
        GameMain.Instance.StartCoroutine(NGUITools.SpawnDragItems(gridHero, paramters, UI.DragItem.battlePrePath + "/" + UI.DragItem.EndScene_mSoulGird));
        Singleton<UILiHuiManager>.Instance.SpawnJiNiangLiHui(goLihui, GameMain.Instance.dataPool.roleModel.avatarId, UI_LiHui_Source.BookSoul, false);
    }
    /// <summary>
    /// Reads the saved military formation and adds one zero-gain BattleExp per occupied cell. If no
    /// saved formation is found, nothing is added.
    /// </summary>
    public void addBattleHero()
    {
        PersistentModel persistInstanceFightingOutside = PersistentModel.getPersistInstanceFightingOutside(PersistentModel.GetIdentity(PersistentModel.Kind._military, new object[0]));
        if (persistInstanceFightingOutside != null)
        {

            // Walks the grid column by column, bottom row first. Cells whose dbId is long.MinValue
            // are empty and are skipped.
            for (int j = 0; j < GlobalFightConfig.MapConfig.GRID_SIDE_COLUMN_NUM; j++)
            {
                for (int k = GlobalFightConfig.MapConfig.GRID_ROW_NUM - 1; k >= 0; k--)
                {
                    long id = persistInstanceFightingOutside._curSaveMatrix[k][j].dbId;
                    if (id != long.MinValue)
                    {
                        CacheSoul soul = GameMain.Instance.dataPool.herosDic[id];
                        // The old and new level and exp are both copied from the cached hero, and
                        // addExp is 0, so the entry shows the hero's current state without any
                        // gain.
                        BattleExp heroExp = new BattleExp();
                        heroExp.type = Const.BATTLE_EXP_TYPE.SOUL;
                        heroExp.oldLevel = soul.level;
                        heroExp.oldExp = soul.exp;
                        heroExp.oldExpMax = Formula.GetSoulExp(soul.level);
                        heroExp.level = soul.level;
                        heroExp.exp = soul.exp;
                        heroExp.expMax = Formula.GetSoulExp(soul.level);
                        heroExp.avatarId = soul.soulId;
                        heroExp.addExp = 0;
                        heroExp.quality = soul.quality;

                        herosExp.Add(heroExp);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Leaves the result screen by moving the current level to reallyEnd.
    /// </summary>
    public void OnReturnBtnClick()
    {
        CurLevelManager.current.SwitchState(CurLevelState.reallyEnd);
    }
}
