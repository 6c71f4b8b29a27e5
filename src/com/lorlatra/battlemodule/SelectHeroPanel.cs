/*
 * Drives the pre-battle lineup screen, where the player places souls in a formation, picks a
 * mother ship and either starts a fight or saves an arena defence formation. Init subscribes to
 * the "ReadyFight" message so the panel shows itself. Each time the panel is enabled, OnEnable
 * rebuilds the view and asks the server for enemy data for the current battle type. Button clicks
 * go to BtnClick, which checks the lineup and ship durability before the attack request goes out.
 * StartFight may then show a confirmation first. Response_Atk_Handler parses the reply for the
 * active battle type, loads it into the shared fight data and switches the level state to
 * shipFight.
 */
using com.torlebex.xxjn.proto;
using JNDebugger;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace com.lorlatra.battlemodule
{
    public class SelectHeroPanel : PanelUnit
    {
       
        /// <summary>
        /// Marks that the panel's resources have finished loading; it starts false.
        /// </summary>
        public bool isFinishLoading = false;
        /// <summary>
        /// Lock-enemy widgets keyed by hero dbId, so each hero has at most one widget under
        /// lockEnemyGrid. RefreshHeroLockEnemy adds and reuses entries, and RemoveHeroLockEnemy
        /// hides and drops them.
        /// </summary>
        public Dictionary<long, LockEnemy> lockEnemieInfos = new Dictionary<long, LockEnemy>();

        #region 界面对象

        /// <summary>
        /// Widget accessors read basePanel's view, btns, sprite, label and grid arrays by position
        /// on each access. The indexes must stay in step with how those arrays are filled.
        /// </summary>
        public UnityEngine.GameObject newGuideTip { get { return basePanel.view[0]; } }
        public UnityEngine.GameObject enemy { get { return basePanel.view[1]; } }

        public UnityEngine.GameObject startFightBtn { get { return basePanel.btns[0]; } }
        public UnityEngine.GameObject saveBtn { get { return basePanel.btns[3]; } }

        public UI2DSprite shipPic { get { return basePanel.sprite[0]; } }

        public UnityEngine.GameObject backBtn { get { return basePanel.btns[1]; } }
        public UnityEngine.GameObject maskBtn { get { return basePanel.btns[6]; } }
        public UnityEngine.GameObject heroListView { get { return basePanel.view[2]; } }

        public UILabel shipName { get { return basePanel.label[3]; } }
        public UILabel levelLab { get { return basePanel.label[4]; } }
        public UILabel expLab { get { return basePanel.label[5]; } }

        public UIGrid lockEnemyGrid { get { return basePanel.grid[0]; } }

        public UnityEngine.GameObject zhuZhenBtn { get { return basePanel.btns[2]; } }
        public UnityEngine.GameObject soulInfoPanel { get { return basePanel.view[4]; } }

        #endregion

        #region 数据属性

        /// <summary>
        /// Both models are read through the global data pool on every access, so the panel always
        /// sees the current shared fight state rather than a cached copy.
        /// </summary>
        public ReadyFightModel readyFightModel { get { return GameMain.Instance.dataPool.shareFightData.readyFightModel; } }
        public PersistentModel persistentModel { get { return GameMain.Instance.dataPool.shareFightData.persistentData; } }

        #endregion

        public SelectHeroPanel() {
        }
      
        public override void Init()
        {
            // The "ReadyFight" broadcast opens this panel through Show. Release removes the same
            // listener, so the two calls must stay paired.
            Messenger.AddListener("ReadyFight", Show);
        }

        public override void Release()
        {
            Messenger.RemoveListener("ReadyFight", Show);
        }

        public override void InitWidget()
        {
            // Every button in basePanel.btns routes to BtnClick, which tells buttons apart by
            // GameObject name. A renamed button in the prefab silently stops working.
            foreach (var btn in basePanel.btns)
            {
                UIEventListener.Get(btn.gameObject).onClick += BtnClick;
            }
            // view[3] is shown only while the player's role level is 5 or below. For example,
            // level 5 shows it and level 6 hides it.
            if (Singleton<DataPool>.Instance.roleInfo.level <= 5)
            {
                basePanel.view[3].SetActive(true);
            }
            else
            {
                basePanel.view[3].SetActive(false);
            }
        }

        public override void OnEnable()
        {
            // InitView runs before the enemy request, so labels and buttons are set up for the
            // current battle type before any server reply can arrive.
            InitView();
            SendGetEnemyRequest();
        }

        protected override void OnAddListener()
        {
            // These signals keep the soul count, power label and ship icon in step while the
            // player edits the formation. OnRemoveListener detaches the same handlers.
            persistentModel.setMatrixUnitSignal += OnPersistSoulSet;
            persistentModel.reSetMatrixUnitSignal += OnPersitSoulReset;
            persistentModel.setCurSelectMotherShipSignal += showShipIcon;

            GameMain.Instance.evt.AddListener(Opcodes.Response_SaveDefMatrix, Response_SaveDefMatrix_Handler);

            Messenger.AddListener("ReadyFight_finishMoveCamera", finishMoveCamera);
   
            // Attack-response listeners are registered by battle type at this moment.
            // RemoveListenAtkResponse picks its opcode the same way, so battleType must not change
            // while the panel is listening.
            ListenAtkResponse();
        }

        protected override void OnRemoveListener()
        {
            persistentModel.setMatrixUnitSignal -= OnPersistSoulSet;
            persistentModel.reSetMatrixUnitSignal -= OnPersitSoulReset;
            persistentModel.setCurSelectMotherShipSignal -= showShipIcon;

            GameMain.Instance.evt.RemoveListener(Opcodes.Response_SaveDefMatrix, Response_SaveDefMatrix_Handler);

            Messenger.RemoveListener("ReadyFight_finishMoveCamera", finishMoveCamera);

            RemoveListenAtkResponse();
        }

        public override void OnDisable()
        {
            // Persists the formation being edited when the panel closes and drops the ship sprite
            // reference.
            GameMain.Instance.dataPool.shareFightData.persistentData.SaveItSelf();
            shipPic.sprite2D = null;
        }

        public void BtnClick(UnityEngine.GameObject btn)
        {
            // A nonzero isMoveCamera means the camera move is still running. Broadcasting its
            // finish message ends the wait; this panel handles that message by drawing the
            // lock-enemy widgets.
            if (BgControl.current.isMoveCamera != 0)
            {
                Messenger.Broadcast("ReadyFight_finishMoveCamera");
            }

            switch (btn.name)
            {
                case "startFightBtn":
                    EctypeUnitInfo info = Singleton<EctypeModel>.Instance.curSelectChapter.select_ectype;
                    mlevel ectype_diff = GameMain.Instance.dataPool.shareFightData.readyFightModel.ectype_diff;

                    // An ectype counts as passed when its star count plus one exceeds the selected
                    // difficulty. For example, with starNum 2, difficulty 2 gives 3 > 2 (passed),
                    // while difficulty 3 gives 3 > 3 (not passed). A null selected ectype counts
                    // as not passed.
                    bool isEctype_Info_pass = info == null ? false : (info.starNum + 1) > (int)ectype_diff;
                    // Ectype fights that are already passed, or whose id is missing from
                    // ectypeDic, go straight to StartFight. Every other case, including all
                    // non-ectype battle types, first checks ship durability and the formation,
                    // then opens soulInfoPanel.
                    if ((readyFightModel.battleType == BattleType.BATTLE_ECTYPE && isEctype_Info_pass == true) ||
                        (readyFightModel.battleType == BattleType.BATTLE_ECTYPE && !GameMain.Instance.dataPool.ectypeDic.ContainsKey(readyFightModel.ectype_ectypeId)))
                    {
                        StartFight(btn);
                    }
                    else
                    {
                        // The ship is looked up by the current mother-ship id. A broken ship
                        // (durable 0 or less) gets an error tip and the ship list is opened so the
                        // player can pick another one.
                        Ship ship = ShipMgr.Instance.ships[persistentModel._curSelectMotherShip];
                        if (ship.durable <= 0)
                        {
                            SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(1073, new string[0]), 0);
                            heroListView.GetComponent<HeroShipListPanel>().showShipList();
                            heroListView.GetComponent<HeroShipListPanel>().showHeroShipList(true);
                        }
                        else if (persistentModel.isMatrixZero())
                        {
                            SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(1053, new string[0]), 0);
                        }
                        else
                        {
                            soulInfoPanel.SetActive(true);
                        }
                    }
                    break;

                case "back_btn":
                    OnReturnBtnClick(btn);
                    break;
                case "zhuZhen_btn":
                    Singleton<FightCtrl>.Instance.AskZhuZhenFriendList();
                    break;
                case "saveBtn":
                    OnSaveMatrixBtnClick(btn);
                    break;
                case "btn_fighting":
                    StartFight(btn);
                    break;
                case "closeMask":
                    {
                        // Closing the mask hides every lock-enemy info popup at once, then hides
                        // the mask button itself.
                        foreach (var lockinfo in lockEnemieInfos)
                        {
                            lockinfo.Value.lockInfo.SetActive(false);
                        }
                        maskBtn.SetActive(false);
                    }
                    break;
            }
        }

        private void StartFight(UnityEngine.GameObject startFightBtn)
        {
            // Three checks run in order: an empty formation, then a formation at its limit, then
            // ship durability. Only when all three pass does the soul-availability check below
            // run.
            if (persistentModel.isMatrixZero())
            {
                SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(1053, new string[0]), 0);

            }
            else if (persistentModel.isReachLimit())
            {
                // level is the soul count the player would need room for next. For example, 6
                // placed souls give level 7, which is over 6, so tip 1080 is shown instead of a
                // level requirement. Otherwise tip 1054 is filled with the role level needed for
                // that count and the count itself.
                int level = persistentModel.curStandSoulNum + 1;
                if (level > 6)
                {
                    GameTools.CreateTip(1080);
                    return;
                }

                SceneMgr.Instance.CreateTip(GameTools.GetReplaceStriing(GameTools.GetErrCodeText(1054, new string[0]), new string[] { Formula.GetCurSoulNumLimit(level,Formula.CurSoulNumLimitType.getLevelFromNum).ToString(), level.ToString() }), 0);
            }
            else
            {
                Ship ship = ShipMgr.Instance.ships[persistentModel._curSelectMotherShip];

                if (ship.durable <= 0)
                {
                    SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(1073, new string[0]), 0);
                    heroListView.GetComponent<HeroShipListPanel>().showShipList();
                    heroListView.GetComponent<HeroShipListPanel>().showHeroShipList(true);
                }

                else
                {
                    ReadyFightModel fightModel = GameMain.Instance.dataPool.shareFightData.readyFightModel;

                    bool hasSoul = false;

                    // Scans active hero grids for a soul that could still be placed. In tower
                    // fights this is a hero for which either tower check returns false. In event
                    // fights it is a hero whose type is in allowedSoulTypes. In every other battle
                    // type, any active grid counts.
                    foreach (ReadyFightScene_HeroGrid girds in heroListView.GetComponent<HeroShipListPanel>().heroGirds)
                    {
                        if (girds.gameObject.activeSelf)
                        {
                            if (fightModel.battleType == BattleType.BATTLE_TOWER)
                            {
                                if (!Singleton<TowerModel>.Instance.isJoinTower(girds.heroInfo.dbId) || !Singleton<TowerModel>.Instance.isJoinTower_ThenDead(girds.heroInfo.dbId))
                                {
                                    hasSoul = true;
                                    break;
                                }
                            }

                            else if (fightModel.battleType == BattleType.BATTLE_EVENT)
                            {
                                bool flag = GameMain.Instance.dataPool.shareFightData.readyFightModel.allowedSoulTypes.Contains(girds.heroInfo.type);

                                if (flag)
                                {
                                    hasSoul = true;
                                    break;
                                }
                            }
                            else
                            {
                                hasSoul = true;
                                break;
                            }
                        }
                    }

                    // If fewer souls are placed than the role level allows and a usable soul
                    // remains, the player must confirm on a tower tips panel. Accepting calls
                    // _SendAtkRequest; otherwise the request goes out at once with a null
                    // argument.
                    if (persistentModel.curStandSoulNum < Formula.GetCurSoulNumLimit(GameMain.Instance.dataPool.roleInfo.level, Formula.CurSoulNumLimitType.getNumFromLevel) && hasSoul)
                    {
                        var confirmPanel = SceneMgr.Instance.CreateConfirmPanelV2(UI.TowerTipsPanel);
                        confirmPanel.Create(GameTools.GetErrCodeText(8019, new string[0])+ GameTools.GetErrCodeText(8020, new string[0]),_SendAtkRequest, null, null, null);
                    }
                    else
                    {
                        _SendAtkRequest(null);
                    }


                }
            }
        }


        private void _SendAtkRequest(object arg)
        {
            // Hides the hero and ship list before the fight starts, in both the debug path and the
            // server path.
            heroListView.GetComponent<HeroShipListPanel>().showHeroShipList(false);

            // In fight debug mode no packet is sent. The fight data is built locally from the
            // saved formation and the level switches straight to shipFight.
            if (AppConst.FightDebugMode)
            {
                bool isSelfSide = true;

                // isSelfSide is fixed to true, so these three references always point at the
                // left-side collections of shareFightData.
                List<ArmyData> armyList = isSelfSide ? GameMain.Instance.dataPool.shareFightData.leftArmyData : Singleton<GlobalShareFightData>.Instance.rightArmyData;
                Dictionary<int, HeroData> herosList = isSelfSide ? GameMain.Instance.dataPool.shareFightData.leftHeros : Singleton<GlobalShareFightData>.Instance.rightHeros;
                Dictionary<int, List<FightData>> soliderDics = isSelfSide ? GameMain.Instance.dataPool.shareFightData.leftSoliders : Singleton<GlobalShareFightData>.Instance.rightSoliders;

                for (int row = 0; row < GlobalFightConfig.MapConfig.GRID_ROW_NUM; row++)
                {
                    for (int col = 0; col < GlobalFightConfig.MapConfig.GRID_SIDE_COLUMN_NUM; col++)
                    {
                        // Slots whose dbId is long.MinValue are empty and are skipped. Filled
                        // slots resolve to a hero through herosDic, then to its config entry
                        // through soulId.
                        long equipId = GameMain.Instance.dataPool.shareFightData.persistentData._curSaveMatrix[row][col].dbId;
                        if (equipId != long.MinValue)
                        {

                            int heroID = Singleton<DataPool>.Instance.herosDic[equipId].soulId;

                            var heroVo = GameMain.Instance.staticDataPool.configHeroPool._datapool.Find((ConfigHeroVo t) =>
                            {
                                return t.id == heroID;
                            });

                            // The local row and column are converted to the server's position
                            // index, which the new ArmyData uses. Its index then keys both
                            // herosList and soliderDics.
                            int serverPosCol = GlobalFightConfig.MapConfig.LocalPos_To_ServerPos(row, col);

                            ArmyData armyData = new ArmyData(serverPosCol, isSelfSide ? SideType.Left : SideType.Right, heroVo.id);

                            armyList.Add(armyData);

                            HeroData heroData = new HeroData(isSelfSide ? SideType.Left : SideType.Right, heroVo.id);

                            // Dictionary.Add throws on a repeated key, so each army index must be
                            // new to herosList and soliderDics.
                            herosList.Add(armyData.index, heroData);

                            List<FightData> fightDatas = new List<FightData>();

                            // Every placed hero gets six FightData entries, one for each srt_type
                            // from 0 to 5, all sharing the same HeroData.
                            for (int srt_type = 0; srt_type < 6; srt_type++)
                            {
                                var fightData = new FightData(srt_type, heroData);
                                fightDatas.Add(fightData);
                            }

                            soliderDics.Add(armyData.index, fightDatas);

                        }
                    }
                }

                CurLevelManager.current.SwitchState(CurLevelState.shipFight);
            }
            else
            {
                SendAtkRequest();
            }

        }
        public void OnSaveMatrixBtnClick(UnityEngine.GameObject saveMatrixBtn)
        {
            // An empty formation cannot be saved as a defence formation and shows tip 1074.
            // Otherwise the matrix and ship id are sent, and the reply is handled by
            // Response_SaveDefMatrix_Handler, which leaves the screen.
            if (persistentModel.isMatrixZero())
            {
                SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(1074, new string[0]), 0);
            }

            else
            {
                SaveDefMatrixPacket atkPacket = new SaveDefMatrixPacket();
                atkPacket.data.matrix = persistentModel.matrix;
                Debugger.Log(" atkPacket.data.matrix " + atkPacket.data.matrix);
                atkPacket.data.rsId = persistentModel._curSelectMotherShip;
                GameMain.Instance.Send(atkPacket);
            }
        }

        public void OnReturnBtnClick(UnityEngine.GameObject returnBtn)
        {
            ReadyFightModel readyFightModel = GameMain.Instance.dataPool.shareFightData.readyFightModel;

            // Leaving goes to the end state with the justBack source only when the fight is not
            // driven locally. When isDriverByLocal is set, the click does nothing.
            if (!readyFightModel.isDriverByLocal)
            {
                CurLevelManager.current.SwitchState(CurLevelState.end, CurLevelManager.ToEndSource.justBack);
            }
        }

        //--------BTNCLICK  END




        public void InitView()
        {
            // Labels 6 and 7 get one text pair for ectypes missing from ectypeDic and another pair
            // in all other cases.
            if (readyFightModel.battleType == BattleType.BATTLE_ECTYPE && !GameMain.Instance.dataPool.ectypeDic.ContainsKey(readyFightModel.ectype_ectypeId))
            {
                basePanel.label[6].text = GameTools.GetErrCodeText(3187, new string[0]);
                basePanel.label[7].text = GameTools.GetErrCodeText(3188, new string[0]);
            }
            else
            {
                basePanel.label[6].text = GameTools.GetErrCodeText(3185, new string[0]);
                basePanel.label[7].text = GameTools.GetErrCodeText(3186, new string[0]);
            }
            maskBtn.SetActive(false);
            // In arena defence-save mode the start button and enemy view are hidden and the save
            // button is shown. Otherwise the reverse applies.
            if (!readyFightModel.isToSaveJJCMatrix)
            {
                startFightBtn.SetActive(true);
                enemy.SetActive(true);
                saveBtn.SetActive(false);
            }
            else
            {
                startFightBtn.SetActive(false);
                enemy.SetActive(false);
                saveBtn.SetActive(true);
            }

            // view[5] is hidden under the same conditions that change the labels above, and also
            // in defence-save mode.
            if ((readyFightModel.battleType == BattleType.BATTLE_ECTYPE && !GameMain.Instance.dataPool.ectypeDic.ContainsKey(readyFightModel.ectype_ectypeId)) || readyFightModel.isToSaveJJCMatrix)
            {
                basePanel.view[5].SetActive(false);
            }
            else
            {
                basePanel.view[5].SetActive(true);
            }

            showShipIcon(GameMain.Instance.dataPool.shareFightData.persistentData._curSelectMotherShip);
            // Reuses the soul-set handler to refresh the soul count and power labels. Its
            // arguments are ignored, so zeros are passed.
            OnPersistSoulSet(0, 0, 0);

            updatePowerNum();
            updateOtherPwNum();

            levelLab.text = GameMain.Instance.dataPool.roleInfo.level.ToString();
            // The experience label reads as current exp, a slash, then the account exp value from
            // getAcountExp.
            expLab.text = GameTools.GetArrStringToString(new string[] {Singleton<DataPool>.Instance.roleInfo.exp.ToString(), "/" , Singleton<DataPool>.Instance.getAcountExp().ToString() });
            // The zhuZhen button, which requests the zhuZhen friend list, is shown only in tower
            // battles.
            zhuZhenBtn.gameObject.SetActive(readyFightModel.battleType == BattleType.BATTLE_TOWER);
        }

        public void showShipIcon(long dbid)
        {
            // The ship is resolved by database id, and its config name and picture fill the ship
            // widgets. This method also runs whenever the selected mother ship changes.
            Ship mothership = ShipMgr.Instance.GetByDBID(dbid);
            shipName.text = mothership.vo.name;
            GameTools.ShowMotherShipPicIcon(shipPic, mothership.shipId);
        }

        public void updatePowerNum()
        {
            // Shows the formation's power as computed by persistentModel.powerNum.
            basePanel.label[1].text = persistentModel.powerNum().ToString() + "";
        }        

        public void updateOtherPwNum()
        {
            // The enemy power label starts as "???" and keeps it unless a value is found. Arena,
            // event and tower never replace it, military does so only when enemyPower is nonzero,
            // and ectype does so only for difficulty 1, 2 or 3.
            basePanel.label[2].text = "???";
            GlobalShareFightData data = GameMain.Instance.dataPool.shareFightData;
            ReadyFightModel readyFightModel = data.readyFightModel;

            switch (readyFightModel.battleType)
            {
                case BattleType.BATTLE_ECTYPE:

                   
                    // The difficulty picks a power column from the ectype's power config entry.
                    // For example, diff 2 reads power_2, and a difficulty outside 1–3 leaves
                    // "???".
                    int diff = (int)readyFightModel.ectype_diff;

                    switch (diff)
                    {
                        case 1:
                            basePanel.label[2].text = Singleton<StaticDataPool>.Instance.configPowerPool.GetCfgPowerVo(readyFightModel.ectype_ectypeId).power_1 + "";
                            break;
                        case 2:
                            basePanel.label[2].text = Singleton<StaticDataPool>.Instance.configPowerPool.GetCfgPowerVo(readyFightModel.ectype_ectypeId).power_2 + "";
                            break;
                        case 3:
                            basePanel.label[2].text = Singleton<StaticDataPool>.Instance.configPowerPool.GetCfgPowerVo(readyFightModel.ectype_ectypeId).power_3 + "";
                            break;
                    }
                    break;
                case BattleType.BATTLE_ARENA:
                    break;
                case BattleType.BATTLE_EVENT:
                    break;
                case BattleType.BATTLE_TOWER:

                    break;

                case BattleType.BATTLE_MILITARY:
                    if (readyFightModel.enemyPower != 0)
                    {
                        basePanel.label[2].text = readyFightModel.enemyPower.ToString();
                    }
                    break;
            }
        }


        public void showHeroLockEnemy()
        {
            LevelReady_MatrixMgr leftMgr = LevelReady_MatrixMgr.Instance;
            ReadyFightModel readyFightModel = GameMain.Instance.dataPool.shareFightData.readyFightModel;

            // Lock-enemy widgets are skipped in defence-save mode and for ectypes missing from
            // ectypeDic. Otherwise every cell of the left matrix is refreshed.
            if (!readyFightModel.isToSaveJJCMatrix)
            {
                if (readyFightModel.battleType == BattleType.BATTLE_ECTYPE && !GameMain.Instance.dataPool.ectypeDic.ContainsKey(readyFightModel.ectype_ectypeId))
                {
                    return;
                }
                for (int row = 0; row < leftMgr.leftMatrix.Length; row++)
                {
                    for (int col = 0; col < leftMgr.leftMatrix[row].Length; col++)
                    {
                        RefreshHeroLockEnemy(leftMgr.leftMatrix[row][col]);
                    }
                }
            }
        }

        /// <summary>
        /// 刷新英雄的锁敌信息 
        /// </summary>
        /// <param name="matrixUnit"></param>
        public void RefreshHeroLockEnemy(MatrixUnit matrixUnit)
        {
            // getEnemyLocked returns the locked enemy's drag grid, or null when nothing is locked.
            // With null, no widget is created and any existing widget for this hero is left
            // unchanged.
            ReadyFightScene_DragHeroGrid dragHeroGrid = matrixUnit.getEnemyLocked();

            if (dragHeroGrid != null)
            {
                if (!lockEnemieInfos.ContainsKey(matrixUnit.heroModel.dbId))
                {
                    // The first lock for a hero creates a widget from the lock-enemy prefab under
                    // lockEnemyGrid. It is given maskBtn so it can raise the mask that "closeMask"
                    // later hides.
                    string path = GameTools.GetArrStringToString(new string[] { UI.DragItem.prePath, "/", UI.DragItem.BattleScene_Lock_EnemyPrefab });

                    UnityEngine.GameObject lockEnemyInfoOb = GameTools.AddChild(lockEnemyGrid.gameObject, path);

                    LockEnemy lockEnemy = lockEnemyInfoOb.GetComponent<LockEnemy>();
                    lockEnemy.mask = maskBtn;
                    lockEnemy.InitModel(matrixUnit.heroModel, dragHeroGrid);

                    lockEnemieInfos[matrixUnit.heroModel.dbId] = lockEnemy;

                    // Reposition lays out the grid right away, and repositionNow asks UIGrid to
                    // lay out again on its next update.
                    lockEnemyGrid.Reposition();
                    lockEnemyGrid.repositionNow = true;

                }
                else
                {

                    // A hero that already has a widget only has its model and target
                    // re-initialised, so no duplicate child is created.
                    lockEnemieInfos[matrixUnit.heroModel.dbId].InitModel(matrixUnit.heroModel, dragHeroGrid);
                }
            }
        }


        public void RemoveHeroLockEnemy(long id)
        {
            // Unknown ids are ignored. A known id has its widget hidden, its entry removed and the
            // grid re-laid out.
            if (lockEnemieInfos.ContainsKey(id))
            {
                lockEnemieInfos[id].Hide();

                lockEnemieInfos.Remove(id);

                lockEnemyGrid.Reposition();
                lockEnemyGrid.repositionNow = true;
            }
        }

        public void finishMoveCamera()
        {
            // Lock-enemy widgets are drawn only after the camera move ends, whether the move
            // finishes by itself or is cut short by a click in BtnClick.
            showHeroLockEnemy();
        }

        public void SetStartBtnState(bool enable)
        {
            // Turning off the collider stops the start button from receiving clicks without hiding
            // it.
            startFightBtn.collider.enabled = enable ? true : false;
        }
        public void OnPersistSoulSet(int a, int b, long c)
        {
            updatePowerNum();
            // The signal's arguments are ignored, and the count and limit come from the shared
            // model, with the limit based on roleModel.level. At the limit the whole text is
            // wrapped in an NGUI colour tag (for example 5 of 5 reads "[00ffff]5/5[-]"). Below it,
            // only the slash and limit are coloured ("3[00ffff]/5[-]").
            if (GameMain.Instance.dataPool.shareFightData.persistentData.curStandSoulNum == Formula.GetCurSoulNumLimit(GameMain.Instance.dataPool.roleModel.level, Formula.CurSoulNumLimitType.getNumFromLevel))
            {
                basePanel.label[0].text = GameTools.GetArrStringToString(new string[] {"[00ffff]", GameMain.Instance.dataPool.shareFightData.persistentData.curStandSoulNum.ToString(), "/", Formula.GetCurSoulNumLimit(GameMain.Instance.dataPool.roleModel.level, Formula.CurSoulNumLimitType.getNumFromLevel).ToString() , "[-]"});
            }
            else
            {
                basePanel.label[0].text = GameTools.GetArrStringToString(new string[] { GameMain.Instance.dataPool.shareFightData.persistentData.curStandSoulNum.ToString(), "[00ffff]/", Formula.GetCurSoulNumLimit(GameMain.Instance.dataPool.roleModel.level, Formula.CurSoulNumLimitType.getNumFromLevel).ToString(), "[-]" });
            }
        }

        public void OnPersitSoulReset(int a, int b)
        {
            updatePowerNum();
            // After a reset, the text always uses the below-limit format, with only the slash and
            // the limit coloured.
            basePanel.label[0].text = GameTools.GetArrStringToString(new string[] { GameMain.Instance.dataPool.shareFightData.persistentData.curStandSoulNum.ToString(), "[00ffff]/", Formula.GetCurSoulNumLimit(GameMain.Instance.dataPool.roleModel.level, Formula.CurSoulNumLimitType.getNumFromLevel).ToString(), "[-]" });
        }

        //----------------网络请求------------

        public void Response_Atk_Handler(object arg)
        {
            Debugger.Log(" 战斗请求回应 ");

            // Each battle type has its own response message, but all of them carry a Battle. A
            // battle type not listed leaves curBattle null when it is passed to InitFightData.
            Battle curBattle = null;
            switch (readyFightModel.battleType)
            {
                case BattleType.BATTLE_ECTYPE:

                    AtkEctypeResponse ectypeResponse = NetworkManager.Instance.Parse<AtkEctypeResponse>(arg);
                    curBattle = ectypeResponse.battle;

                    break;

                case BattleType.BATTLE_ARENA:


                    AtkArenaResponse arenaResponse = NetworkManager.Instance.Parse<AtkArenaResponse>(arg);
                    curBattle = arenaResponse.battle;

                    break;

                case BattleType.BATTLE_EVENT:


                    AtkEventResponse eventResponse = NetworkManager.Instance.Parse<AtkEventResponse>(arg);
                    curBattle = eventResponse.battle;
                    break;

                case BattleType.BATTLE_TOWER:
                    AtkTowerResponse towerResponse = NetworkManager.Instance.Parse<AtkTowerResponse>(arg);
                    curBattle = towerResponse.battle;
                    break;

                case BattleType.BATTLE_MILITARY:
                    ForcesWarAttackResponse militaryResponse = NetworkManager.Instance.Parse<ForcesWarAttackResponse>(arg);
                    curBattle = militaryResponse.battle;
                    break;

            }

            Debugger.Log("Response_AtkEctype_Handler");
            GameMain.Instance.dataPool.shareFightData.InitFightData(curBattle);
            CurLevelManager.current.SwitchState(CurLevelState.shipFight);
        }


        public void Response_Atk_ErrorHandler(object arg)
        {
            // The error argument is cast to int, and only arena fights react to it. Code 16 offers
            // a confirm dialog that resends the arena attack with forceAtk set. Code 75 offers one
            // that leaves the screen through OnReturnBtnClick.
            int errCode = (int)arg;


            switch (readyFightModel.battleType)
            {
                case BattleType.BATTLE_ECTYPE:
                    break;

                case BattleType.BATTLE_ARENA:
                    if (errCode == 16)
                    {
                        SceneMgr.Instance.CreateConfirmPanel( GameTools.GetErrCodeText(8021, new string[0]),(param) => { SendArenaAtkRequest(true); });
                    }
                    else if (errCode == 75)
                    {
                        SceneMgr.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(8022, new string[0]), (param) => { OnReturnBtnClick(null); });

                    }
                    break;
                case BattleType.BATTLE_EVENT:
                    break;

                case BattleType.BATTLE_TOWER:
                    break;
            }
        }
        public void Response_SaveDefMatrix_Handler(object arg)
        {
            // A successful defence-formation save closes the screen through the same path as the
            // back button.
            Debugger.Log("保存防守阵型回应");
            OnReturnBtnClick(null);
        }

        //分类添加监听
        public void ListenAtkResponse()
        {
            // The error handler is registered on SocketMsgError, so it runs for any socket error
            // raised while this panel is listening, not only for attack replies.
            GameMain.Instance.evt.AddListener(Opcodes.SocketMsgError, Response_Atk_ErrorHandler);
            switch (readyFightModel.battleType)
            {
                case BattleType.BATTLE_ECTYPE:
                    GameMain.Instance.evt.AddListener(Opcodes.Response_AtkEctype, Response_Atk_Handler);
                    break;

                case BattleType.BATTLE_ARENA:
                    GameMain.Instance.evt.AddListener(Opcodes.Response_AtkArena, Response_Atk_Handler);
                    break;

                case BattleType.BATTLE_EVENT:
                    GameMain.Instance.evt.AddListener(Opcodes.Response_AtkEvent, Response_Atk_Handler);
                    break;

                case BattleType.BATTLE_TOWER:
                    GameMain.Instance.evt.AddListener(Opcodes.Response_AtkTower, Response_Atk_Handler);
                    break;

                case BattleType.BATTLE_MILITARY:
                    GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_FORCES_WAR_ATTACK, Response_Atk_Handler);
                    break;
            }
        }

        public void RemoveListenAtkResponse()
        {
            GameMain.Instance.evt.RemoveListener(Opcodes.SocketMsgError, Response_Atk_ErrorHandler);
            switch (readyFightModel.battleType)
            {
                case BattleType.BATTLE_ECTYPE:
                    GameMain.Instance.evt.RemoveListener(Opcodes.Response_AtkEctype, Response_Atk_Handler);
                    break;

                case BattleType.BATTLE_ARENA:
                    GameMain.Instance.evt.RemoveListener(Opcodes.Response_AtkArena, Response_Atk_Handler);
                    break;

                case BattleType.BATTLE_EVENT:
                    GameMain.Instance.evt.RemoveListener(Opcodes.Response_AtkEvent, Response_Atk_Handler);
                    break;

                case BattleType.BATTLE_TOWER:
                    GameMain.Instance.evt.RemoveListener(Opcodes.Response_AtkTower, Response_Atk_Handler);
                    break;

                case BattleType.BATTLE_MILITARY:
                    GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_FORCES_WAR_ATTACK, Response_Atk_Handler);
                    break;
            }
        }


        public void SendAtkRequest()
        {
            GlobalShareFightData data = GameMain.Instance.dataPool.shareFightData;
            ReadyFightModel readyFightModel = data.readyFightModel;
            // Routes to the attack sender for the current battle type. A battle type not listed
            // sends nothing.
            switch (readyFightModel.battleType)
            {
                case BattleType.BATTLE_ECTYPE:
                    SendEctypAtkRequest();
                    break;

                case BattleType.BATTLE_ARENA:
                    SendArenaAtkRequest(false);
                    break;

                case BattleType.BATTLE_EVENT:
                    SendEventAtkRequest();
                    break;

                case BattleType.BATTLE_TOWER:
                    SendTowerAtkRequest();
                    break;

                case BattleType.BATTLE_MILITARY:
                    SendMilitaryAtkRequest();
                    break;
            }
        }

        /// <summary>
        /// Mirrors SendAtkRequest, but for the enemy-data request sent when the panel is enabled.
        /// </summary>
        public void SendGetEnemyRequest()
        {
            GlobalShareFightData data = GameMain.Instance.dataPool.shareFightData;
            ReadyFightModel readyFightModel = data.readyFightModel;
            switch (readyFightModel.battleType)
            {
                case BattleType.BATTLE_ECTYPE:
                    SendEctypGetEnemyRequest();
                    break;

                case BattleType.BATTLE_ARENA:
                    SendArenaGetEnemyRequest();
                    break;

                case BattleType.BATTLE_EVENT:
                    SendEventGetEnemyRequest();
                    break;

                case BattleType.BATTLE_TOWER:
                    SendTowerGetEnemyRequest();
                    break;

                case BattleType.BATTLE_MILITARY:
                    SendMilitaryGetEnemyRequest();
                    break;

            }
        }

        public void SendEctypGetEnemyRequest()
        {
            GlobalShareFightData data = GameMain.Instance.dataPool.shareFightData;
            ReadyFightModel readyFightModel = data.readyFightModel;

            GetEctypeEnemyPacket getEctypeEnemyPacket = new GetEctypeEnemyPacket();

            // Ectype enemy data is requested by ectype id and difficulty, with the difficulty cast
            // to int.
            getEctypeEnemyPacket.data.ectypeId = readyFightModel.ectype_ectypeId;
            getEctypeEnemyPacket.data.diff = (int)(readyFightModel.ectype_diff);

            GameMain.Instance.Send(getEctypeEnemyPacket);
        }

        public void SendArenaGetEnemyRequest()
        {
            GlobalShareFightData data = GameMain.Instance.dataPool.shareFightData;
            ReadyFightModel readyFightModel = data.readyFightModel;
            GetArenaEnemyPacket getArenaEnemyPacket = new GetArenaEnemyPacket();
            // Arena enemy data is requested by the arena attack id and the defender's rank.
            getArenaEnemyPacket.data.id = readyFightModel.arena_atkId;
            getArenaEnemyPacket.data.defRank = readyFightModel.arena_rankNo;
            GameMain.Instance.Send(getArenaEnemyPacket);
        }
        public void SendEventGetEnemyRequest()
        {
        }
        public void SendTowerGetEnemyRequest()
        {
            // The tower enemy request carries no fields.
            GetTowerEnemyPacket towerEnemyPacket = new GetTowerEnemyPacket();
            GameMain.Instance.Send(towerEnemyPacket);
        }

        public void SendMilitaryGetEnemyRequest()
        {
            GetMilitaryEnemyPacket militaryEnemyPacket = new GetMilitaryEnemyPacket();

            // The military target comes from the shared forcesWarAttackData, which
            // SendMilitaryAtkRequest also fills.
            militaryEnemyPacket.data.target_role_id = GameMain.Instance.dataPool.shareFightData.forcesWarAttackData.target_role_id;


            GameMain.Instance.Send(militaryEnemyPacket);
        }
        public void SendEctypAtkRequest() {

            GlobalShareFightData data = GameMain.Instance.dataPool.shareFightData;
            ReadyFightModel readyFightModel = data.readyFightModel;
            PersistentModel persistentModel = GameMain.Instance.dataPool.shareFightData.persistentData;

            // Sends the ectype id, difficulty, formation matrix and current mother ship. The reply
            // arrives on Response_AtkEctype.
            AtkEctypePacket atkPacket = new AtkEctypePacket();
            atkPacket.data.ectypeId = readyFightModel.ectype_ectypeId;
            atkPacket.data.diff = (int)(readyFightModel.ectype_diff);
            atkPacket.data.matrix = persistentModel.matrix;
            Debugger.Log(" atkPacket.data.matrix " + atkPacket.data.matrix);
            atkPacket.data.rsId = persistentModel._curSelectMotherShip;
            GameMain.Instance.Send(atkPacket);
        }
        public void SendArenaAtkRequest(bool needForceAtk)
        {
            GlobalShareFightData data = GameMain.Instance.dataPool.shareFightData;
            ReadyFightModel readyFightModel = data.readyFightModel;
            PersistentModel persistentModel = GameMain.Instance.dataPool.shareFightData.persistentData;

            AtkArenaPacket atkPacket = new AtkArenaPacket();
            atkPacket.data.id =readyFightModel.arena_atkId;
            atkPacket.data.matrix = persistentModel.matrix;
            Debugger.Log(" atkPacket.data.matrix " + atkPacket.data.matrix);
            atkPacket.data.defRank = readyFightModel.arena_rankNo;
            // forceAtk is sent as 1 or 0. It is set only when the player accepts the error-code-16
            // dialog in Response_Atk_ErrorHandler.
            atkPacket.data.forceAtk = needForceAtk ? 1 : 0;
            atkPacket.data.rsId = persistentModel._curSelectMotherShip; 
            GameMain.Instance.Send(atkPacket);
        }
        public void SendEventAtkRequest() {
            AtkEventPacket atkPacket = new AtkEventPacket();

            ReadyFightModel readyFightModel = GameMain.Instance.dataPool.shareFightData.readyFightModel;
            // Event attacks send event id, difficulty and matrix. The mother ship goes in
            // ship_db_id rather than rsId.
            atkPacket.data.event_id = readyFightModel.event_id;
            atkPacket.data.difficult = readyFightModel.event_diff;

            PersistentModel persistentModel = GameMain.Instance.dataPool.shareFightData.persistentData;
            atkPacket.data.matrix = persistentModel.matrix;
            Debugger.Log(" atkPacket.data.matrix " + atkPacket.data.matrix);
            atkPacket.data.ship_db_id = persistentModel._curSelectMotherShip;
            GameMain.Instance.Send(atkPacket);
        }

        public void SendTowerAtkRequest() {
            AtkTowerPacket atkPacket = new AtkTowerPacket();


            PersistentModel persistentModel = GameMain.Instance.dataPool.shareFightData.persistentData;
            atkPacket.data.matrix = persistentModel.matrix;
            Debugger.Log(" atkPacket.data.matrix " + atkPacket.data.matrix);
            atkPacket.data.rsId = persistentModel._curSelectMotherShip;



            // When the formation holds a friend's soul, the current zhuZheng friend id is sent as
            // cheerRid. Otherwise cheerRid is 0.
            if (persistentModel.hasFriendSoul)
            {
                atkPacket.data.cheerRid = Singleton<FightModel>.Instance.curZhuZheng_friendbId;
            }
            else
            {
                atkPacket.data.cheerRid = 0;
            }



            GameMain.Instance.Send(atkPacket);
        }

        public void SendMilitaryAtkRequest()
        {
            // Military attacks write the matrix and ship into the shared forcesWarAttackData and
            // send it through GGameMsgProcess. The reply arrives on RESPONSE_FORCES_WAR_ATTACK.
            GameMain.Instance.dataPool.shareFightData.forcesWarAttackData.matrix = persistentModel.matrix;
            GameMain.Instance.dataPool.shareFightData.forcesWarAttackData.rsId = persistentModel._curSelectMotherShip;
            Core.GGameMsgProcess.GetInstance().SendForcesWarAttackMessage(GameMain.Instance.dataPool.shareFightData.forcesWarAttackData);
        }
    }
}
