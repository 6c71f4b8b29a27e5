/*
 * Shows the general battle-win result for arena, ectype, event, military and tower battles. For a
 * tower battle, OnEnable first sends a GetTowerMainPacket, and drawing waits for
 * Response_GetTowerMain_Handler, which stores the latest battled flag. Every other type draws at
 * once. The same four steps run in both paths, and InitModel must come first because the others
 * read what it sets. The hero row comes from the reward or else from the saved formation for the
 * battle type. It is then padded with empty cells up to maxSoulUseNum.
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
    public class WinPanel : PanelUnit
    {

        /// <summary>
        /// Drives both the tower network round trip in OnEnable and the choice of saved formation
        /// in ShowHerosInfo.
        /// </summary>
        public BattleType type;
        /// <summary>
        /// 胜利经验掉落
        /// </summary>
        public BattleReward reward;
        /// <summary>
        /// 增加的金币
        /// </summary>
        public int roleAddGold = 0;
        /// <summary>
        /// 升级后的等级
        /// </summary>
        public int roleNewLevel = 0;
        /// <summary>
        /// 玩家增的经验值
        /// </summary>
        public int roleAddExp = 0;
        public List<ItemDrop> dropItems = new List<ItemDrop>();

        public List<BattleExp> herosExp;
        /// <summary>
        /// Holds one array per hero cell: the BattleExp and a flag. AddHeroEmptyBg reads its Count
        /// to know how many empty cells to add.
        /// </summary>
        public ArrayList paramters;
        public GameObject rolePanel;

        /// <summary>
        /// Widgets are read through basePanel slots on each access rather than being cached.
        /// </summary>
        public GameObject Level { get { return basePanel.view[1]; } }
        public GameObject Money { get { return basePanel.view[2]; } }
        public UILabel labEventPointNum { get { return basePanel.label[3]; } }
        public UILabel labEventPoint { get { return basePanel.label[4]; } }
        /// <summary>
        /// The number labels sit at slots 3, 6 and 8 and their captions at 4, 5 and 7, so the fame
        /// pair runs in the opposite order to the other two.
        /// </summary>
        public UILabel labEventShengWangNum { get { return basePanel.label[6]; } }
        public UILabel labEventShengWang { get { return basePanel.label[5]; } }
        public UILabel labEventJunXianNum { get { return basePanel.label[8]; } }
        public UILabel labEventJunXian { get { return basePanel.label[7]; } }


        #region UI

        public override void InitWidget()
        {
            UIEventListener.Get(basePanel.btns[0]).onClick += this.OnReturnBtnClick;
        }

        /// <summary>
        /// A tower win draws nothing here; it waits for the GetTowerMain response, whose handler
        /// runs the same four steps.
        /// </summary>
        public override void OnEnable()
        {
            if (type == BattleType.BATTLE_TOWER)
            {
                GetTowerMainPacket pack = new GetTowerMainPacket();
                GameMain.Instance.Send(pack);
            }
            else
            {
                InitModel();
                ShowRoleInfo();
                ShowHerosInfo();
                ShowDropItems();
            }

        }

        /// <summary>
        /// Paired with OnRemoveListener so that the handler stops being called once the listener is
        /// removed.
        /// </summary>
        protected override void OnAddListener()
        {
            GameMain.Instance.evt.AddListener(Opcodes.Response_GetTowerMain, Response_GetTowerMain_Handler);
        }

        protected override void OnRemoveListener()
        {
            GameMain.Instance.evt.RemoveListener(Opcodes.Response_GetTowerMain, Response_GetTowerMain_Handler);
        }

        // 守心塔对应的打开该界面的网络，目的：以获取结果前最新的是否挑战过标志为依据来显示解锁英雄相关数据
        public void Response_GetTowerMain_Handler(object arg)
        {
            GetTowerMainResponse response = UnitySingleton<NetworkManager>.Instance.Parse<GetTowerMainResponse>(arg);
            // The battled flag is stored before drawing, so the steps below see the fresh value.
            Singleton<TowerModel>.Instance.battled = response.battled;

            InitModel();
            ShowRoleInfo();
            ShowHerosInfo();
            ShowDropItems();
        }

        public void InitModel()
        {
            // When reward is null, the fields keep their previous values. When there is no ROLE
            // entry, only a debug line is logged.
            if (reward != null)
            {
                roleAddGold = reward.gold;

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
        public void OnReturnBtnClick(GameObject returnBtn)
        {
            Singleton<UILiHuiManager>.Instance.RemoveCurShowUnit();
            CurLevelManager.current.SwitchState(CurLevelState.reallyEnd);
        }
        /// <summary>
        /// Shows the new level, or the role's current level when InitModel found none (roleNewLevel
        /// 0). Label 1 and label 2 show arena fame and score if either is positive, otherwise exp
        /// and gold. For example, fame 0 and score 5 still shows 0 and 5.
        /// </summary>
        public void ShowRoleInfo()
        {
            if (roleNewLevel != 0)
                basePanel.label[0].text = roleNewLevel.ToString();
            else
                basePanel.label[0].text = GameMain.Instance.dataPool.roleInfo.level.ToString();
            if (reward != null)
            {
                Money.SetActive(true);
                if (reward.arenaFame > 0 || reward.arenaScore > 0)
                {
                    basePanel.label[1].text = string.Empty + reward.arenaFame;
                    basePanel.label[2].text = string.Empty + reward.arenaScore;
                }
                else
                {
                    basePanel.label[1].text = string.Empty + roleAddExp;
                    basePanel.label[2].text = string.Empty + roleAddGold;
                }
                if (reward.exp != null && reward.exp.Count > 0)
                {
                    BattleExp roleExp = reward.exp.Find(t => t.type == Const.BATTLE_EXP_TYPE.ROLE);
                    if (roleExp != null)
                    {
                        // The tip opens only if the level rose, for example from oldLevel 9 to
                        // level 10.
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
                Money.SetActive(false);

            // Must run last, because for event battles it overwrites labels 1 and 2 with "0".
            ShowEventPoint();
        }


        /// <summary>
        ///显示英雄的信息的界面
        /// </summary>
        public void ShowHerosInfo()
        {
            // With no hero entries from the reward, the battle type picks the saved formation. An
            // unlisted type leaves the row empty apart from the padding cells.
            if (herosExp == null || herosExp.Count <= 0)
            {
                paramters = new ArrayList();
                switch (type)
                {
                    case BattleType.BATTLE_ARENA:
                        addBattleHero(PersistentModel.Kind._arena);
                        break;
                    case BattleType.BATTLE_ECTYPE:
                        addBattleHero(PersistentModel.Kind._ectype);
                        break;
                    case BattleType.BATTLE_EVENT:
                        addBattleHero(PersistentModel.Kind._event);
                        break;
                    case BattleType.BATTLE_MILITARY:
                        addBattleHero(PersistentModel.Kind._military);
                        break;
                    case BattleType.BATTLE_TOWER:
                        addBattleHero(PersistentModel.Kind._tower);
                        break;
                    default:
                        break;
                }
            }
            else
            {
                paramters = new ArrayList();
                foreach (BattleExp exp in herosExp)
                {
                    paramters.Add(new object[] { exp, false });
                }
            }

            // AddHeroEmptyBg is handed to the spawn call and reads paramters.Count, so paramters
            // must not be replaced between the two.
            GameMain.Instance.StartCoroutine(
                NGUITools.SpawnDragItems(
                basePanel.grid[0],
                paramters,
                UI.DragItem.battlePrePath + "/" + UI.DragItem.EndScene_mSoulGird,
                1f,
                null,
                this.AddHeroEmptyBg));
        }




        /// <summary>
        /// Fills the grid up to maxSoulUseNum with empty slots; for example, 3 heroes with a limit
        /// of 5 adds slots 3 and 4.
        /// </summary>
        public void AddHeroEmptyBg()
        {


            ArrayList arr = new ArrayList();
            for (int i = paramters.Count; i < SystemDataContant.maxSoulUseNum; i++)
            {
                // Each empty cell gets its slot index as its only parameter. When paramters
                // already holds maxSoulUseNum or more entries, the list stays empty.
                arr.Add(new object[] { i });
            }
            string emptyItemPath = GameTools.GetArrStringToString(UI.DragItem.battlePrePath, "/", UI.DragItem.EndScene_mSoulEmptyItem);

            GameMain.Instance.StartCoroutine(NGUITools.SpawnDragItems(
                basePanel.grid[0],
                arr,
                emptyItemPath,
                1f,
                null,
                null,
                false));
        }
        /// <summary>
        /// Builds hero cells from the saved formation for the given kind; only _event adds
        /// fight_chapter_id to the identity. Cells are read column by column, bottom row first, and
        /// dbId long.MinValue marks an empty cell. Each hero is shown with equal old and new values
        /// and addExp 0.
        /// </summary>
        public void addBattleHero(PersistentModel.Kind type)
        {
            PersistentModel persistInstanceFightingOutside;
            if (type == PersistentModel.Kind._event)
            {
                persistInstanceFightingOutside = PersistentModel.getPersistInstanceFightingOutside(
                    PersistentModel.GetIdentity(type, new object[] { Singleton<EventModel>.Instance.fight_chapter_id }));
            }
            else
            {
                persistInstanceFightingOutside = PersistentModel.getPersistInstanceFightingOutside(PersistentModel.GetIdentity(type));
            }

            if (persistInstanceFightingOutside != null)
            {
                // Replaces paramters, dropping the empty list ShowHerosInfo created just before.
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
                            // For tower battles the flag is true only when the hero joined the
                            // tower and then died there.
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

        public void ShowDropItems()
        {
            if (dropItems != null && dropItems.Count > 0)
            {
                // This local reward hides the field of the same name. It only wraps the drop list
                // for the shared reward display.
                CommonReward reward = new CommonReward();
                reward.item.AddRange(dropItems);
                NGUITools.ShowCommonReward(basePanel.grid[1], reward);
            }

        }


        GameObject CreateRoleChangeTipPanel()
        {
            string path = GameTools.GetArrStringToString(new string[] { UI.systemCommonPanelPath, "/", UI.RoleLevelChangeTipPanel });
            // Instantiates the level-change tip prefab under basePanel's object.
            GameObject go = GameTools.AddChildInitialize(basePanel.gameObject, path, ".prefab", CyraNia.Resource.ResourceType.ASSET, false);
            return go;
        }
        public void ShowEventPoint()
        {
            // Checks the ready-fight model's battle type, not this panel's type field, to decide
            // whether event rows show.
            if (GameMain.Instance.dataPool.shareFightData.readyFightModel.battleType == BattleType.BATTLE_EVENT)
            {
                labEventPoint.gameObject.SetActive(true);
                labEventPointNum.gameObject.SetActive(true);
                labEventJunXian.gameObject.SetActive(true);
                labEventJunXianNum.gameObject.SetActive(true);
                labEventShengWang.gameObject.SetActive(true);
                labEventShengWangNum.gameObject.SetActive(true);
                // The point value comes from the ready-fight model, while the other two values are
                // read from client config keys.
                labEventPointNum.text = GameMain.Instance.dataPool.shareFightData.readyFightModel.event_reward_point.ToString();
                labEventShengWangNum.text = GameTools.GetConstForClientValue(Const.CONF_KEY.EVENT_DAY_AWARD1).ToString();
                labEventJunXianNum.text = GameTools.GetConstForClientValue(Const.CONF_KEY.EVENT_DAY_AWARD2).ToString();
                basePanel.label[1].text = "0";
                basePanel.label[2].text = "0";
            }
            else
            {
                labEventPoint.gameObject.SetActive(false);
                labEventPointNum.gameObject.SetActive(false);
                labEventJunXian.gameObject.SetActive(false);
                labEventJunXianNum.gameObject.SetActive(false);
                labEventShengWang.gameObject.SetActive(false);
                labEventShengWangNum.gameObject.SetActive(false);
            }
        }
        #endregion
    }
}
