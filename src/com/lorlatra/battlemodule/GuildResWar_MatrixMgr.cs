/*
 * Builds and tracks the two grids of ground markers for the guild resource war and places hero
 * models on them as the server pushes positions. Awake spawns a hero model for each attacking and
 * defending soul with a positive pid and hands it back to the shared pool; OnEnable then builds
 * both grids through InitView, which creates one ground object per cell. CreatSoulModel, the
 * removal handler and the dbId lookup all index these grids, so they rely on InitView having run.
 * Only the left grid's ground colliders are switched on and off for drag detection.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using CyraNia.Resource;
using CyraNia;
using JNDebugger;

namespace com.lorlatra.battlemodule
{
    public class GuildResWar_MatrixMgr : UnityNormalSingleton<GuildResWar_MatrixMgr>
    {
        public GuildFight_MatrixUnit[][] leftMatrix;
        public GuildFight_MatrixUnit[][] rightMatrix;
        public Vector3 offset = Vector3.forward * -3;

        public ReadyFightModel readyFightModel
        {
            get { return GameMain.Instance.dataPool.shareFightData.readyFightModel; }
        }

        public void ClearWarring()
        {
        }

        void Awake()
        {
            // Attackers are spawned with the enemy flag false and defenders with true; only souls
            // with a pid above 0 are spawned, and each model is pushed back to the pool right
            // away.
            List<com.torlebex.xxjn.proto.WarSoul> attakeSoulList = Singleton<GuildModel>.Instance.attakeWarSouls.Values.ToList<com.torlebex.xxjn.proto.WarSoul>();
            for(int i=0;i<attakeSoulList.Count;i++)
            {
                if(attakeSoulList[i].pid > 0)
                {
                    GuildFightHeroModel model = UnityNormalSingleton<GuildFightHeroModelPool>.Instance.SpawnDragHeroModel(false, attakeSoulList[i].pid);
                    UnityNormalSingleton<GuildFightHeroModelPool>.Instance.PushDragHeroModel(model);
                }
            }
            List<com.torlebex.xxjn.proto.WarSoul> defSoulList = Singleton<GuildModel>.Instance.defWarSouls.Values.ToList<com.torlebex.xxjn.proto.WarSoul>();
            for (int i = 0; i < defSoulList.Count; i++)
            {
                if (defSoulList[i].pid > 0)
                {
                    GuildFightHeroModel model = UnityNormalSingleton<GuildFightHeroModelPool>.Instance.SpawnDragHeroModel(true, defSoulList[i].pid);
                    UnityNormalSingleton<GuildFightHeroModelPool>.Instance.PushDragHeroModel(model);
                }
            }
        }

        void OnEnable()
        {
            InitView();
        }

        void OnDisable()
        {
        }

        public void InitView()
        {
            // Each side is a jagged array of GRID_ROW_NUM rows by GRID_SIDE_COLUMN_NUM columns,
            // and each call instantiates a new ground per cell.
            leftMatrix = new GuildFight_MatrixUnit[GlobalFightConfig.GuildResWarMapConfig.GRID_ROW_NUM][];

            for (int row = 0; row < GlobalFightConfig.GuildResWarMapConfig.GRID_ROW_NUM; row++)
            {
                leftMatrix[row] = new GuildFight_MatrixUnit[GlobalFightConfig.GuildResWarMapConfig.GRID_SIDE_COLUMN_NUM];
                // The ground position depends only on the row and side, so all cells of one row on
                // a side share the same spot.
                for (int coloum = 0; coloum < GlobalFightConfig.GuildResWarMapConfig.GRID_SIDE_COLUMN_NUM; coloum++)
                {
                    //左边格子
                    leftMatrix[row][coloum] = new GuildFight_MatrixUnit()
                    {
                        isLeft = true,
                        row = row,
                        coloum = coloum,
                        ground = spawnGroundFx(row, true)
                    };
                }
            }

            rightMatrix = new GuildFight_MatrixUnit[GlobalFightConfig.GuildResWarMapConfig.GRID_ROW_NUM][];

            for (int row = 0; row < GlobalFightConfig.GuildResWarMapConfig.GRID_ROW_NUM; row++)
            {
                rightMatrix[row] = new GuildFight_MatrixUnit[GlobalFightConfig.GuildResWarMapConfig.GRID_SIDE_COLUMN_NUM];
                // Right cells keep a local array index but store a column shifted past the left
                // side and the empty gap; for example, with 3 side columns and 2 empty ones, local
                // column 0 is stored as 5.
                for (int coloum = 0; coloum < GlobalFightConfig.GuildResWarMapConfig.GRID_SIDE_COLUMN_NUM; coloum++)
                {
                    //右测格子
                    rightMatrix[row][coloum] = new GuildFight_MatrixUnit()
                    {
                        isLeft = true,
                        row = row,
                        coloum = (coloum + GlobalFightConfig.GuildResWarMapConfig.GRID_SIDE_COLUMN_NUM + GlobalFightConfig.GuildResWarMapConfig.GRID_EMPTY_COLUMN_NUM),
                        ground = spawnGroundFx(row, false)
                    };
                    // spawnGroundFx already leaves the collider off, and the detection toggles
                    // below touch only leftMatrix, so right-side grounds stay without collision.
                    rightMatrix[row][coloum].ground.collider.enabled = false;
                }
            }
        }

        /// <summary>
        /// 服务器推送 战斗进行时, 某个神将下阵
        /// </summary>
        /// <param name="gridRow"></param>
        /// <param name="gridColumn"></param>
        public void OnPersistentModel_RemoveOneHero(int gridRow, int gridColumn)
        {
            // Only the left grid is handled; the model goes back to the pool before the cell is
            // cleared, and both indexes must lie within the grid.
            GuildFight_MatrixUnit gridUnit = leftMatrix[gridRow][gridColumn];
            Debugger.Log(" 本地持久化阵型删除一个好友英雄 " + gridRow + " : " + gridColumn);
            UnityNormalSingleton<GuildFightHeroModelPool>.Instance.PushDragHeroModel(gridUnit.heroModel);
            gridUnit.heroModel = null;
        }

        /// <summary>
        /// 上阵布子 时, 实体化 结构体信息
        /// </summary>
        /// <param name="isEnemy"></param>
        /// <param name="res"></param>
        public void CreatSoulModel(bool isEnemy, com.torlebex.xxjn.proto.PushWarPos res)
        {
            com.torlebex.xxjn.proto.WarPos posProtoBuff = res.pos;

            // A soul pid of 0 or below means there is no hero, so nothing is placed.
            if (posProtoBuff.soul_pid <= 0)
            {
                return;
            }

            int gridRow = posProtoBuff.idx;
            // The column is always 0, so every placed hero goes to the first cell of its row.
            int gridColmn = 0;

            //取 原来的 hero 
            //或者复制 并不导航具体的格子 ..
            GuildFightHeroModel heroModel = UnityNormalSingleton<GuildFightHeroModelPool>.Instance.HasHeroModel(posProtoBuff.soul_pid);
            // When the pool lookup finds no model for the pid, one is spawned and pushed back to
            // the pool, but that same instance is still used below.
            if (heroModel == null)
            {
                GuildFightHeroModel idelheroModel = UnityNormalSingleton<GuildFightHeroModelPool>.Instance.SpawnDragHeroModel(isEnemy, posProtoBuff.soul_pid);
                UnityNormalSingleton<GuildFightHeroModelPool>.Instance.PushDragHeroModel(idelheroModel);
                heroModel = idelheroModel;
            }

            //获取格位
            GuildFight_MatrixUnit gridUnit = isEnemy ? rightMatrix[gridRow][gridColmn] : leftMatrix[gridRow][gridColmn];
            gridUnit.heroModel = heroModel;

            gridUnit.heroModel.animationMgr.playAnimation(AnimationClipNameEnum.stand, null);

            //摆到格内去
            if (!isEnemy)
            {
                // Own heroes stand at START_ROW on x and enemies at WAR_MAX_RANG, with y taken
                // from the row, matching the ground placement in spawnGroundFx.
                gridUnit.heroModel.transform.position = new Vector3(GlobalFightConfig.GuildResWarMapConfig.START_ROW, gridRow * GlobalFightConfig.GuildResWarMapConfig.GRID_HEIGHT + GlobalFightConfig.GuildResWarMapConfig.col_offset, 0);
            }
            else
            {
                gridUnit.heroModel.transform.position = new Vector3(GlobalFightConfig.GuildResWarMapConfig.WAR_MAX_RANG, gridRow * GlobalFightConfig.GuildResWarMapConfig.GRID_HEIGHT + GlobalFightConfig.GuildResWarMapConfig.col_offset, 0);
            }
            // startPos is read after parenting, so it holds the world position set just above.
            gridUnit.heroModel.transform.parent = gridUnit.ground.transform;
            gridUnit.heroModel.startPos = gridUnit.heroModel.transform.position;
            gridUnit.heroModel.pos_idx = (int)gridRow;
            gridUnit.heroModel.isFacingRight = !isEnemy;

            //优先级！ 以 Row 来计算
            gridUnit.heroModel.heroAnimGameObject.GetComponent<MeshRenderer>().sortingOrder = GlobalFightConfig.GuildResWarMapConfig.GRID_ROW_NUM - (int)gridRow;
            gridUnit.heroModel.InitHPView();
            gridUnit.heroModel.SetAlpha(true);
            // For own heroes, the first grid in the fight panel's left view with a matching dbId
            // starts the shared cooldown on all grids, then is marked in position, shows its
            // in-battle marker and has its collider turned off; this happens only when the panel
            // is visible.
            if (!isEnemy)
            {
                GuildFightPanel panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.GuildResWarFightPanel] as GuildFightPanel;
                if (panel.isVisable)
                {
                    GuildFightSideView teamView = panel.leftView.GetComponent<GuildFightSideView>();
                    foreach (GameObject go in teamView.heroGrids)
                    {
                        if (go.GetComponent<GuildFight_HeroGrid>().dbId == posProtoBuff.soul_pid)
                        {
                            Singleton<GuildManager>.Instance.setSoulCD(posProtoBuff.soul_pid, res.put_soul_time, true);
                            go.GetComponent<GuildFight_HeroGrid>().isInPos = true;
                            go.GetComponent<GuildFight_HeroGrid>().inBattle.SetActive(true);
                            go.GetComponent<BoxCollider>().enabled = false;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 激活 - 检测 格位
        /// </summary>
        public void Enable_KengWeiDetect()
        {
            for (int i = 0; i < GlobalFightConfig.GuildResWarMapConfig.GRID_ROW_NUM; i++)
            {
                for (int j = 0; j < GlobalFightConfig.GuildResWarMapConfig.GRID_SIDE_COLUMN_NUM; j++)
                {
                    leftMatrix[i][j].ground.collider.enabled = true;
                }
            }
        }

        /// <summary>
        /// 关闭 - 检测 格位
        /// </summary>
        public void UnEnable_KengWeiDetect()
        {
            for (int i = 0; i < GlobalFightConfig.GuildResWarMapConfig.GRID_ROW_NUM; i++)
            {
                for (int j = 0; j < GlobalFightConfig.GuildResWarMapConfig.GRID_SIDE_COLUMN_NUM; j++)
                {
                    leftMatrix[i][j].ground.collider.enabled = false;
                }
            }
        }

        public GameObject spawnGroundFx(int grid_row, bool isLeft)
        {
            // Each call instantiates a new ground from the loaded asset, with its collider off
            // until Enable_KengWeiDetect turns it on for left cells.
            ResourceUnit unit = Singleton<HeroResUnitPool>.Instance.Load_ReadyFight_HeroGroundStand();
            GameObject ground = Instantiate(unit.Asset) as GameObject;
            ground.collider.enabled = false;

            if (isLeft)
            {
                ground.transform.position = new Vector3(GlobalFightConfig.GuildResWarMapConfig.START_ROW, grid_row * GlobalFightConfig.GuildResWarMapConfig.GRID_HEIGHT + GlobalFightConfig.GuildResWarMapConfig.col_offset, 0);
            }
            else
            {
                // The crystal child is shown on right-side grounds only while the current game
                // state is GuildResWar.
                if (Singleton<GameStateManager>.Instance.fsm.curStateName == GameStateManager.LevelState.GuildResWar.ToString())
                {
                    ground.transform.Find("crystal").gameObject.SetActive(true);
                }

                ground.transform.position = new Vector3(GlobalFightConfig.GuildResWarMapConfig.WAR_MAX_RANG, grid_row * GlobalFightConfig.GuildResWarMapConfig.GRID_HEIGHT + GlobalFightConfig.GuildResWarMapConfig.col_offset, 0);
            }
            // The name carries the row number, and every ground is parented to this manager.
            ground.transform.name = "readyFight_heroGroundStand:" + grid_row;
            ground.transform.parent = this.transform;
            return ground;
        }

        public GuildFightHeroModel getDragHeroModel_through_dbId(long dbId)
        {
            // Scans only the left grid, row by row, and returns the first model with a matching
            // dbId, skipping empty cells; it returns null when nothing matches.
            for (int row = 0; row < GlobalFightConfig.GuildResWarMapConfig.GRID_ROW_NUM; row++)
            {
                for (int coloum = 0; coloum < GlobalFightConfig.GuildResWarMapConfig.GRID_SIDE_COLUMN_NUM; coloum++)
                {
                    if (leftMatrix[row][coloum].heroModel != null && leftMatrix[row][coloum].heroModel.dbId == dbId)
                    {
                        return leftMatrix[row][coloum].heroModel;
                    }
                }
            }
            return null;
        }
    }
}
