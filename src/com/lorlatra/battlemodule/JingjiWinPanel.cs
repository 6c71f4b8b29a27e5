/*
 * Shows the win or loss result of an arena battle. InitWidget binds the fields to basePanel's
 * grid, view, button and label slots. Then, each time the panel is enabled, four steps run in
 * order. InitModel copies score, fame, the player's level and exp, the hero entries and the drops
 * out of reward. ShowRoleInfo, ShowHerosInfo and ShowDropItems then draw them. If the reward has
 * no hero entries, the hero row is rebuilt from the saved arena formation with zero gain.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using com.torlebex.xxjn.proto;
using System.Linq;
using JNDebugger;
using com.lorlatra.battlemodule;

namespace com.lorlatra.battlemodule
{
    public class JingjiWinPanel : PanelUnit
    {
        /// <summary>
        /// 胜利经验掉落
        /// </summary>
        public BattleReward reward;
        /// <summary>
        /// Picks which of winLab and loseLab ShowRoleInfo shows.
        /// </summary>
        public bool isWin = false;
        /// <summary>
        /// 增加积分
        /// </summary>
        public int roleAddScore = 0;
        /// <summary>
        /// 增加声望
        /// </summary>
        public int roleAddFame = 0;
        /// <summary>
        /// 升级后的等级
        /// </summary>
        public int roleNewLevel = 0;
        /// <summary>
        /// 玩家增加经验数值
        /// </summary>
        public int roleAddExp = 0;

        public List<ItemDrop> dropItems = new List<ItemDrop>();
        public UIGrid heroGrid;
        public UIGrid itemGrid;
        public GameObject Level;
        public GameObject Money;
        public GameObject settleAccountsView;
        public GameObject backBtn;
        public UILabel newLevel;
        public UILabel addExp;
        public UILabel addScore;
        public UILabel addFame;
        public UILabel winLab;
        public UILabel loseLab;
        public List<BattleExp> herosExp;
        /// <summary>
        /// Holds one array per hero cell: the BattleExp followed by a flag. It is rebuilt on every
        /// ShowHerosInfo call.
        /// </summary>
        public ArrayList paramters;
        public GameObject rolePanel;
        /// <summary>
        /// Binds every widget field by slot index. OnEnable reads these fields, so a prefab whose
        /// slots are ordered differently would show values in the wrong places.
        /// </summary>
        public override void InitWidget()
        {
            heroGrid = basePanel.grid[0];
            itemGrid = basePanel.grid[1];
            settleAccountsView = basePanel.view[0];
            Level = basePanel.view[1];
            Money = basePanel.view[2];

            backBtn = basePanel.btns[0];

            newLevel = basePanel.label[0];
            addExp = basePanel.label[1];
            addScore = basePanel.label[2];
            addFame = basePanel.label[3];
            winLab = basePanel.label[4];
            loseLab = basePanel.label[5];

            UIEventListener.Get(backBtn).onClick += this.OnReturnBtnClick;

        }
        /// <summary>
        /// InitModel must run first, because the three Show steps read the fields it sets.
        /// </summary>
        public override void OnEnable()
        {
            InitModel();
            ShowRoleInfo();
            ShowHerosInfo();
            ShowDropItems();
        }

        /// <summary>
        /// When reward is null, every field keeps its previous value. When there is no ROLE entry,
        /// the level and exp stay as they were and only a debug line is logged. Everything else in
        /// reward.exp counts as a hero entry.
        /// </summary>
        public void InitModel()
        {

            if (reward != null)
            {
                roleAddScore = reward.arenaScore;
                roleAddFame = reward.arenaFame;

                BattleExp roleExp = reward.exp.Find(t => t.type == Const.BATTLE_EXP_TYPE.ROLE);
                if (roleExp != null)
                {
                    roleNewLevel = roleExp.level;
                    roleAddExp = roleExp.addExp;
                }
                else
                {
                    Debugger.Log("roleExp == null" + roleExp);
                }
                herosExp = reward.exp.Where(t => t.type != Const.BATTLE_EXP_TYPE.ROLE).ToList();
                dropItems = reward.item;
            }

        }
        public void OnRestarBtnClick(GameObject resartBtn)
        {
        }
        /// <summary>
        /// Removes the currently shown unit from UILiHuiManager before ending the level.
        /// </summary>
        public void OnReturnBtnClick(GameObject returnBtn)
        {
            Singleton<UILiHuiManager>.Instance.RemoveCurShowUnit();
            CurLevelManager.current.SwitchState(CurLevelState.reallyEnd);
        }
        /// <summary>
        /// The fame and score labels read reward directly, while the exp label uses roleAddExp as
        /// set by InitModel.
        /// </summary>
        public void ShowRoleInfo()
        {
            newLevel.text = roleNewLevel.ToString();
            winLab.gameObject.SetActive(isWin);
            loseLab.gameObject.SetActive(!isWin);
            if (reward != null)
            {
                Money.SetActive(true);
                addFame.text = reward.arenaFame.ToString();
                addScore.text = reward.arenaScore.ToString();
                addExp.text = roleAddExp.ToString();
                BattleExp roleExp;
                if (reward.exp != null && reward.exp.Count > 0)
                {
                    roleExp = reward.exp.Find(t => t.type == Const.BATTLE_EXP_TYPE.ROLE);
                    if (roleExp != null)
                    {
                        // The level-up tip is created only when the role's level went up, for
                        // example from oldLevel 9 to level 10. It is also handed the energy at
                        // fight start and the role's current energy.
                        if (roleExp.level > roleExp.oldLevel)
                        {
                            rolePanel = CreateRoleChangeTipPanel();
                            rolePanel.GetComponent<RoleLevelUpTipPanel>().InitView(roleExp.oldLevel, roleExp.level
                                , GameMain.Instance.dataPool.shareFightData.readyFightModel.initEnergy
                                , Singleton<RoleModel>.Instance.energy, 0);
                        }
                    }

                }
            }
            else
            {
                // With no reward, the whole Money view is hidden and its labels are left as they
                // were.
                Money.SetActive(false);
            }
        }

        public void ShowHerosInfo()
        {
            // With no hero entries from the reward, the row falls back to the saved arena
            // formation. If that formation is also missing, the fresh empty list stays and no hero
            // cells spawn.
            if (herosExp == null || herosExp.Count <= 0)
            {
                paramters = new ArrayList();
                addBattleHero(PersistentModel.Kind._arena);
            }
            else
            {
                paramters = new ArrayList();
                foreach (BattleExp exp in herosExp)
                {
                    // Heroes from the reward always get false as their flag.
                    paramters.Add(new object[] { exp, false });
                }
            }

            GameMain.Instance.StartCoroutine(NGUITools.SpawnDragItems(heroGrid, paramters, UI.DragItem.battlePrePath + "/" + UI.DragItem.EndScene_Arena_mSoulGird, 1f));
            Singleton<UILiHuiManager>.Instance.SpawnJiNiangLiHui(settleAccountsView, GameMain.Instance.dataPool.roleModel.avatarId, UI_LiHui_Source.BookSoul, false);
        }

        /// <summary>
        /// Looks up the saved formation for the given kind; only _event keys its identity with the
        /// current fight_chapter_id. Each occupied cell becomes a zero-gain BattleExp, read column
        /// by column, bottom row first. With _tower the flag is true only for a hero that both
        /// joined the tower and died there; every other kind gets false.
        /// </summary>
        public void addBattleHero(PersistentModel.Kind type)
        {
            PersistentModel persistInstanceFightingOutside;
            if (type == PersistentModel.Kind._event)
            {
                persistInstanceFightingOutside = PersistentModel.getPersistInstanceFightingOutside(PersistentModel.GetIdentity(type, new object[]{Singleton<EventModel>.Instance.fight_chapter_id}));
            }
            else
            {
                persistInstanceFightingOutside = PersistentModel.getPersistInstanceFightingOutside(PersistentModel.GetIdentity(type));
            }

            if (persistInstanceFightingOutside != null)
            {
                // Replaces paramters outright, so anything added before this call is dropped.
                paramters = new ArrayList();

                for (int j = 0; j < GlobalFightConfig.MapConfig.GRID_SIDE_COLUMN_NUM; j++)
                {
                    for (int k = GlobalFightConfig.MapConfig.GRID_ROW_NUM - 1; k >= 0; k--)
                    {

                        long id = persistInstanceFightingOutside._curSaveMatrix[k][j].dbId;
                        if (id != long.MinValue)
                        {

                            CacheSoul soul = GameMain.Instance.dataPool.herosDic[id];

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

                            if (type == PersistentModel.Kind._tower)
                            {
                                //死战
                                paramters.Add(new object[] { heroExp, Singleton<TowerModel>.Instance.isJoinTower(id) && Singleton<TowerModel>.Instance.isJoinTower_ThenDead(id) });
                            }
                            else
                            {
                                paramters.Add(new object[] { heroExp, false });
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Wraps the drops in a new CommonReward for the shared display. When there are no drops,
        /// the item grid is not touched.
        /// </summary>
        public void ShowDropItems()
        {
            if (dropItems != null && dropItems.Count > 0)
            {
                CommonReward reward = new CommonReward();
                reward.item.AddRange(dropItems);
                NGUITools.ShowCommonReward(itemGrid, reward);
            }
        }

        /// <summary>
        /// Loads the level-change tip prefab and adds an instance under basePanel's object, so the
        /// tip goes away with that panel.
        /// </summary>
        GameObject CreateRoleChangeTipPanel()
        {
            string path = UI.systemCommonPanelPath + "/" + UI.RoleLevelChangeTipPanel;
            GameObject roleLevelChangeTipPanel = NGUITools.LoadAsset<GameObject>(path);
            GameObject go = NGUITools.AddChild(basePanel.gameObject, roleLevelChangeTipPanel);

            return go;
        }
    }
}
