/*
 * Lists the heroes and mother ships chosen for an upcoming fight, and lets the player switch
 * between the two lists, filter heroes by type, toggle the info view, repair a ship and pick the
 * mother ship. Awake subscribes to the fight model's add and remove hero signals, the repair
 * response and the camera-move messages, builds both icon lists, and starts a re-sort whose
 * callback broadcasts that loading is finished. OnDestroy removes the same subscriptions. Every
 * button is routed to BtnClick, which dispatches on the clicked GameObject's name. Hero icons are
 * shown and hidden in place, while ship icons are destroyed and rebuilt by addShipList; each
 * re-layout goes through GridReSort, which also refreshes the empty-list tip.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using com.torlebex.xxjn.proto;
using System.Linq;


namespace com.lorlatra.battlemodule
{
    public class HeroShipListPanel : MonoBehaviour
    {
        /// <summary>
        /// 当前选的母舰
        /// </summary>
        public ReadyFightScene_MotherShipGrid curSelectShip;

        /// <summary>
        /// Whether heroIsSelect or shipIsSelect is active doubles as the record of which list is
        /// showing: showHeroList and showShipList return early on it, and ShowOrHideSoulEmptyTips
        /// and the flexible button read it.
        /// </summary>
        public GameObject heroIsSelect;

        public GameObject shipIsSelect;

        public GameObject heroBtn;

        public GameObject shipBtn;

        public GameObject flexibleBtn;

        public GameObject repairBtn;
        
        public GameObject chooseBtn;
        
        public GameObject jobTipView;
        public GameObject shipRepairView;

        /// <summary>
        /// Shows one of two error-code texts, chosen by isStrength in Start, the flexible button
        /// and showHeroShipList.
        /// </summary>
        public UILabel flexibleBtnState;

        public UILabel jobNameLab;
        public UILabel jobDesLab;

        public UILabel labShipName;
        public UILabel labShipInfo;
        public UILabel labShipSkill;


        public GameObject jobInfoBg;
        /// <summary>
        /// The names of these GameObjects must match the type cases in BtnClick. Their index is
        /// also read as a soul type by HeroTypeBtnEnableByEvent, which pairs button i with
        /// btnDisEnable[i].
        /// </summary>
        public GameObject[] heroTypeBtnList;

        /// <summary>
        /// Indexed by the integer value of readyFightModel.type; showHeroListType activates only
        /// the picture at that index.
        /// </summary>
        public GameObject[] heroTypeSelectPicList;

        public GameObject infoView;

        /// <summary>
        /// Holds one entry per selected hero, in display order. addHeroList appends to it without
        /// clearing, and AddOneToSelectHeroList and RemoveOneFromSelectHeroList look entries up by
        /// dbId.
        /// </summary>
        public List<ReadyFightScene_HeroGrid> heroGirds = new List<ReadyFightScene_HeroGrid>();

        /// <summary>
        /// Cleared and refilled by addShipList, with the current mother ship always placed first.
        /// </summary>
        public List<ReadyFightScene_MotherShipGrid> motherShips = new List<ReadyFightScene_MotherShipGrid>();

        public UIGrid heroGrid;

        public UIGrid shipGrid;

        public UIScrollView scroll;

        /// <summary>
        /// Read from the data pool on every access rather than cached, so it always follows the
        /// instance the pool currently holds.
        /// </summary>
        public ReadyFightModel readyFightModel
        {
            get { return GameMain.Instance.dataPool.shareFightData.readyFightModel; }
        }

        public PersistentModel persistentModel
        {
            get { return GameMain.Instance.dataPool.shareFightData.persistentData; }
        }

        /// <summary>
        /// The dbId of the ship that was current when the ship list was last built. The selectBtn
        /// case compares curSelectShip against it to decide whether a change is needed.
        /// </summary>
        private long defaultMotherShipDbId;

        //弹性留人按扭失效
        public GameObject[] btnDisEnable;

        public GameObject motherShipReplaceAnimate;
        
        public GameObject tipSoulAddType;
        public GameObject tipSoulEmpty;
        public UILabel labTipSoulEmpty;

        /// <summary>
        /// Starts true, so Start shows infoView on the first frame.
        /// </summary>
        private bool _isStrength = true;

        public bool isStrength
        {
            get { return _isStrength; }
            // strengthChangeSignal fires only on a real change and receives the old and new
            // values; assigning the current value does nothing.
            set
            {
                if (isStrength != value)
                {
                    var old = _isStrength;
                    _isStrength = value;

                    if (strengthChangeSignal != null)
                    {
                        strengthChangeSignal(old, _isStrength);
                    }

                }
            }
        }

        public Callback<bool, bool> strengthChangeSignal;


        void Awake()
        {
            //注册监听
            readyFightModel.addHeroDataSignal += AddOneToSelectHeroList;
            readyFightModel.removeHeroDataSignal += RemoveOneFromSelectHeroList;
            //请求维修母舰回包
            GameMain.Instance.evt.AddListener(Opcodes.Response_RepairShipDurable, response_RepairShipDurable);
            Messenger.AddListener("ReadyFight_startMoveCamera", StartMoveCamera);
            Messenger.AddListener("ReadyFight_finishMoveCamera", finishMoveCamera);
            addShipList();
            addHeroList();
            // After the first layout and one end-of-frame wait, OnLoadingFinished broadcasts the
            // hero-list-finished notification.
            GameMain.Instance.StartCoroutine(GridReSort(heroGrid, OnLoadingFinished));
        }

        // Use this for initialization
        void Start()
        {
            // BtnClick dispatches on btn.name, so each wired GameObject's name must equal one of
            // its case labels, or the click is ignored.
            foreach (GameObject btn in heroTypeBtnList)
            {
                UIEventListener.Get(btn.gameObject).onClick += BtnClick;
            }

            UIEventListener.Get(heroBtn.gameObject).onClick += BtnClick;

            UIEventListener.Get(shipBtn.gameObject).onClick += BtnClick;

            UIEventListener.Get(flexibleBtn.gameObject).onClick += BtnClick;

            UIEventListener.Get(repairBtn).onClick += BtnClick;

            UIEventListener.Get(chooseBtn).onClick += BtnClick;

            // Runs only while heroIsSelect is inactive, because showHeroList returns early once
            // the hero list is marked as showing.
            showHeroList();

            infoView.SetActive(isStrength);
            flexibleBtnState.text =  isStrength ? GameTools.GetErrCodeText(2077) : GameTools.GetErrCodeText(2076);

            if (tipSoulAddType)
            {
                // The add-type tip is shown only while the role level is below the client constant
                // read here.
                tipSoulAddType.SetActive(GameMain.Instance.dataPool.roleModel.level < GameTools.GetConstForClientValue(65));
            }
            HeroTypeBtnEnableByEvent(heroTypeBtnList.ToList());
        }

        /// <summary>
        /// 根据超时争夺战的开放英雄类型设置英雄的生选中禁用状态
        /// </summary>
        /// <param name="heroTypeBtns"></param>
        private void HeroTypeBtnEnableByEvent(List<GameObject> heroTypeBtns)
        {
            if (GameMain.Instance.dataPool.shareFightData.readyFightModel.battleType != BattleType.BATTLE_EVENT)
            {
                return;
            }
            else
            {
                // The loop starts at 1, so button 0 is never disabled. For i = 1, 2, …, the
                // overlay btnDisEnable[i] is activated when i is not in allowedSoulTypes. With
                // five buttons and allowed types {1, 3}, overlays 2 and 4 turn on. Overlays are
                // only switched on here, never off.
                for (int i = 1; i < heroTypeBtns.Count; i++)
                {
                    bool contains = GameMain.Instance.dataPool.shareFightData.readyFightModel.allowedSoulTypes.Contains(i);
                    if (!contains)
                    {
                        btnDisEnable[i].SetActive(true);
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors every subscription made in Awake, so no signal or message calls back into a
        /// destroyed panel.
        /// </summary>
        void OnDestroy()
        {
            readyFightModel.addHeroDataSignal -= AddOneToSelectHeroList;
            readyFightModel.removeHeroDataSignal -= RemoveOneFromSelectHeroList;
            GameMain.Instance.evt.RemoveListener(Opcodes.Response_RepairShipDurable, response_RepairShipDurable);
            Messenger.RemoveListener("ReadyFight_startMoveCamera", StartMoveCamera);
            Messenger.RemoveListener("ReadyFight_finishMoveCamera", finishMoveCamera);
        }

        /// <summary>
        /// Builds a ModelData for each selected hero, holding its power, level and quality, and
        /// sorts those with GameTools.SoulOrder. In the BossStart state, heroes whose soulId is in
        /// specialSoulId go into temp2 instead and are put in front unsorted, in selection order.
        /// For example, if A, B and C are selected and only B is special, the order is B, then A
        /// and C as SoulOrder sorts them.
        /// </summary>
        public void addHeroList()
        {
            List<GameTools.ModelData> temp1 = new List<GameTools.ModelData>();
            List<GameTools.ModelData> temp2 = new List<GameTools.ModelData>();
            for (int i = 0; i < readyFightModel._curSelectHeroList.Count; i++)
            {
                GameTools.ModelData modelData = new GameTools.ModelData();
                modelData.id = readyFightModel._curSelectHeroList[i];
                modelData.power = Formula.GetSoulBattlePower(modelData.id);
                var cacheSoul = GameMain.Instance.dataPool.herosDic[modelData.id];
                modelData.level = cacheSoul.level;
                modelData.quality = cacheSoul.quality;
                if (Singleton<GameStateManager>.Instance.fsm.curStateName == GameStateManager.LevelState.BossStart.ToString())
                {
                    bool trailHero = false;
                    for (int j = 0; j < Singleton<DataPool>.Instance.armyMgr.bossTestPanelData.specialSoulId.Count; j++)
                    {
                        if (Singleton<DataPool>.Instance.armyMgr.bossTestPanelData.specialSoulId[j] == cacheSoul.soulId)
                        {
                            temp2.Add(modelData);
                            trailHero = true;
                            break;
                        }
                    }
                    if (!trailHero)
                    {
                        temp1.Add(modelData);
                    }
                }
                else
                {
                    temp1.Add(modelData);
                }
            }
            temp1.Sort(GameTools.SoulOrder);
            if (Singleton<GameStateManager>.Instance.fsm.curStateName == GameStateManager.LevelState.BossStart.ToString())
            {
                temp1.InsertRange(0, temp2);
            }
            // Icons are spawned in the final list order, so heroGirds and the grid's children
            // follow that order.
            for (int k = 0; k < temp1.Count; k++)
            {
                long dbId = temp1[k].id;
                ReadyFightScene_HeroGrid fightScene_HeroGrid = SpawnHeroIcon(heroGrid, dbId);

                heroGirds.Add(fightScene_HeroGrid);
            }

            // Newly spawned icons are all active, so the current type filter is applied straight
            // away.
            showHeroListType();
        }

        /// <summary>
        /// Lights the selection picture for the current type. An icon is shown only if its hero is
        /// not in battle and either the type is all or the hero's type equals it. Outside
        /// BossStart, the job tip is filled in: fixed texts for all, otherwise the job config row
        /// whose id is the type's integer value.
        /// </summary>
        public void showHeroListType()
        {
            for (int i = 0; i < heroTypeSelectPicList.Length; i++)
            {
                if ((int)readyFightModel.type == i)
                {
                    heroTypeSelectPicList[i].SetActive(true);
                }
                else
                {
                    heroTypeSelectPicList[i].SetActive(false);
                }
            }
            foreach (var grid in heroGirds)
            {
                // Unlike AddOneToSelectHeroList, this path also hides heroes that persistentModel
                // reports as in battle.
                if (!persistentModel.isInBattle(grid.dbId) && ((int) readyFightModel.type == (int) BingZhongType.all ||
                                                               grid.heroInfo.type == (int) readyFightModel.type))
                {
                    grid.gameObject.SetActive(true);

                }
                else
                {
                    grid.gameObject.SetActive(false);
                }
            }
            if (Singleton<GameStateManager>.Instance.fsm.curStateName != GameStateManager.LevelState.BossStart.ToString())
            {
                jobTipView.SetActive(true);
                labShipName.gameObject.SetActive(false);
                labShipInfo.gameObject.SetActive(false);
                labShipSkill.gameObject.SetActive(false);
                jobNameLab.gameObject.SetActive(true);
                jobDesLab.gameObject.SetActive(true);
                if ((int) readyFightModel.type == (int) BingZhongType.all)
                {
                    jobNameLab.text = GameTools.GetErrCodeText(2124);
                    jobDesLab.text = GameTools.GetErrCodeText(2125);
                }
                else
                {
                    Cfg_Job_Info job_Info =
                        GameMain.Instance.staticDataPool.configJobInfopool.GetStateDataVoById((int) readyFightModel.type);
                    jobNameLab.text = job_Info.job;
                    jobDesLab.text = job_Info.des;
                }
            }

            GameMain.Instance.StartCoroutine(GridReSort(heroGrid));
        }

        /// <summary>
        /// Hides the tip whenever the ship list is showing or any child of heroGrid is active.
        /// Otherwise it shows the tip with one text for all, and for every other type a shared
        /// format filled with that type's name text. A type with no case here leaves the old text
        /// in place.
        /// </summary>
        public void ShowOrHideSoulEmptyTips()
        {
            if (shipIsSelect.activeSelf)
            {
                tipSoulEmpty.SetActive(false);
                return;
            }
            // Checks the grid's transform children rather than heroGirds, so any active child,
            // hero icon or not, counts as non-empty.
            for (var i = 0; i < heroGrid.transform.childCount; i++)
            {
                var tran = heroGrid.transform.GetChild(i);
                if (tran.gameObject.activeSelf)
                {
                    tipSoulEmpty.SetActive(false);
                    return;
                } 
            }
            tipSoulEmpty.SetActive(true);
            switch (readyFightModel.type)
            {
                case BingZhongType.all:
                    labTipSoulEmpty.text = GameTools.GetErrCodeText(3134);
                    break;
                case BingZhongType.gedou:
                    labTipSoulEmpty.text = GameTools.GetErrCodeText(3135,
                        GameTools.GetErrCodeText(3096));
                    break;
                case BingZhongType.juji:
                    labTipSoulEmpty.text = GameTools.GetErrCodeText(3135,
                        GameTools.GetErrCodeText(3101));
                    break;
                case BingZhongType.sheji:
                    labTipSoulEmpty.text = GameTools.GetErrCodeText(3135,
                        GameTools.GetErrCodeText(3100));
                    break;
                case BingZhongType.tuji:
                    labTipSoulEmpty.text = GameTools.GetErrCodeText(3135,
                       GameTools.GetErrCodeText(3097));
                    break;
                case BingZhongType.zhiyuan:
                    labTipSoulEmpty.text = GameTools.GetErrCodeText(3135,
                        GameTools.GetErrCodeText(3099));
                    break;
                case BingZhongType.zhuangjia:
                    labTipSoulEmpty.text = GameTools.GetErrCodeText(3135,
                       GameTools.GetErrCodeText(3098));
                    break;

            }
        }

        public void showHeroList()
        {
            if (heroIsSelect.activeSelf)
            {
                return;
            }
            else
            {
                heroIsSelect.SetActive(true);
                shipIsSelect.SetActive(false);

                shipGrid.gameObject.SetActive(false);
                heroGrid.gameObject.SetActive(true);

                repairBtn.SetActive(false);
                chooseBtn.SetActive(false);
                
                if (Singleton<GameStateManager>.Instance.fsm.curStateName != GameStateManager.LevelState.BossStart.ToString())
                {
                    jobTipView.SetActive(true);
                    labShipName.gameObject.SetActive(false);
                    labShipInfo.gameObject.SetActive(false);
                    labShipSkill.gameObject.SetActive(false);
                    jobNameLab.gameObject.SetActive(true);
                    jobDesLab.gameObject.SetActive(true);
                    if ((int) readyFightModel.type == (int) BingZhongType.all)
                    {
                        jobNameLab.text = GameTools.GetErrCodeText(2124);
                        jobDesLab.text = GameTools.GetErrCodeText(2125);
                    }
                    else
                    {
                        Cfg_Job_Info job_Info = GameMain.Instance.staticDataPool.configJobInfopool.GetStateDataVoById((int) readyFightModel.type);
                        jobNameLab.text = job_Info.job;
                        jobDesLab.text = job_Info.des;
                    }
                }

                // Re-shows the type buttons, which showShipList hides.
                for (int i = 0; i < heroTypeBtnList.Length; i++)
                {
                    heroTypeBtnList[i].SetActive(true);
                }

                GameMain.Instance.StartCoroutine(GridReSort(heroGrid));
            }
        }


        /// <summary>
        /// Does nothing unless all three ship labels exist. It describes curSelectShip, or falls
        /// back to the persisted current mother ship when none is chosen yet.
        /// </summary>
        public void ShowShipInfo()
        {
            if (labShipName && labShipInfo && labShipSkill)
            {
                labShipName.gameObject.SetActive(true);
                labShipInfo.gameObject.SetActive(true);
                labShipSkill.gameObject.SetActive(true);
                jobNameLab.gameObject.SetActive(false);
                jobDesLab.gameObject.SetActive(false);
                Ship ship = null;
                if (curSelectShip == null)
                {
                    ship = Singleton<ShipMgr>.Instance.GetByDBID(persistentModel._curSelectMotherShip);
                }
                else
                {
                    ship = Singleton<ShipMgr>.Instance.GetByDBID(curSelectShip.dbId);
                }
                // Config text holds the literal two-character sequence backslash-n, which is
                // turned into a real line break here.
                labShipName.text = ship.vo.name.Replace("\\n", "\n");
                labShipSkill.text = ship.vo.desc.Replace("\\n", "\n");
                labShipInfo.text = ship.vo.ship_info.Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// Rebuilds the ship icons from scratch. Destroy takes effect only at the end of the frame,
        /// so the old icons stay children during this call; repositionNow leaves the layout to the
        /// grid's next update.
        /// </summary>
        public void addShipList()
        {
            foreach (Transform tran in shipGrid.transform)
            {
                GameObject.Destroy(tran.gameObject);
            }
            motherShips.Clear();
            #region 生成当前母舰的icon

            //生成当前选择的母舰
            {
                // The current mother ship goes first, marked as selected and in battle, and
                // becomes both curSelectShip and the default. The rest of _curSelectMotherShipList
                // follows in list order, unselected, with the current dbId skipped. For example,
                // with current ship 7 and list [5, 7, 9], the icons are 7, 5, 9.
                ReadyFightScene_MotherShipGrid shipModel = SpawnMotherShipIcon(persistentModel._curSelectMotherShip);
                shipModel.isSelectPic.SetActive(true);
                shipModel.inBattle.SetActive(true);
                shipModel.changeBtn.SetActive(false);
                motherShips.Add(shipModel);
                curSelectShip = shipModel;
                defaultMotherShipDbId = curSelectShip.dbId;
                // Keeps the ShipModel singleton's default ship in step with the persisted current
                // mother ship.
                Singleton<ShipModel>.Instance.defaultShipDBid = persistentModel._curSelectMotherShip;
                for (int i = 0; i < readyFightModel._curSelectMotherShipList.Count; i++)
                {
                    long shipDbId = readyFightModel._curSelectMotherShipList[i];
                    JNDebugger.Debugger.Log("---- silent ==== mothership dbid = " + shipDbId);
                    if (persistentModel._curSelectMotherShip == shipDbId)
                    {
                        continue;
                    }
                    else
                    {
                        ReadyFightScene_MotherShipGrid model = SpawnMotherShipIcon(shipDbId);
                        model.changeBtn.SetActive(false);
                        model.isSelectPic.SetActive(false);
                        model.inBattle.SetActive(false);
                        motherShips.Add(model);
                    }
                }
                shipGrid.repositionNow = true;
                ShowShipInfo();
            }
            #endregion
        }

        /// <summary>
        /// Switches to the ship view. It re-marks the persisted current ship as selected and resets
        /// every other icon through setNotSelectState. ShowShipInfo runs only after the re-sort and
        /// an end-of-frame wait.
        /// </summary>
        public void showShipList()
        {
            if (shipIsSelect.activeSelf)
            {
                return;
            }
            else
            {
                if (Singleton<GameStateManager>.Instance.fsm.curStateName != GameStateManager.LevelState.BossStart.ToString())
                {
                    jobTipView.SetActive(false);
                }
                heroIsSelect.SetActive(false);
                shipIsSelect.SetActive(true);

                shipGrid.gameObject.SetActive(true);
                heroGrid.gameObject.SetActive(false);

                repairBtn.SetActive(true);
                chooseBtn.SetActive(true);

                // Inside this loop, shipGrid names the icon and hides the UIGrid field. After the
                // loop, the GridReSort call uses the field again.
                foreach (ReadyFightScene_MotherShipGrid shipGrid in motherShips)
                {
                    if (shipGrid.dbId == persistentModel._curSelectMotherShip)
                    {
                        Singleton<ShipModel>.Instance.defaultShipDBid = shipGrid.dbId;
                        shipGrid.isSelectPic.SetActive(true);
                    }
                    else
                    {
                        shipGrid.setNotSelectState();
                    }
                }

                for (int i = 0; i < heroTypeBtnList.Length; i++)
                {
                    heroTypeBtnList[i].SetActive(false);
                }

                GameMain.Instance.StartCoroutine(GridReSort(shipGrid, delegate
                {
                    ShowShipInfo();
                }));
            }
        }

        /// <summary>
        /// 生成一个工作母舰的头像
        /// </summary>
        public ReadyFightScene_MotherShipGrid SpawnMotherShipIcon(long dbId)
        {
            // Creates the ship icon prefab under shipGrid, scales it to 0.7 and names it "dbId :
            // config id:name" so it can be found in the hierarchy. The icon receives its dbId and
            // a reference back to this panel.
            string path = UI.DragItem.battlePrePath + "/" + UI.DragItem.ReadyFightScene_MotherShipGrid;
            GameObject motherShipIcon = GameTools.AddChild(shipGrid.gameObject, path);
            JNDebugger.Debugger.Log("生成母舰dbid为" + dbId + "的母舰头像");
            CfgShipVo shipVo = Singleton<ShipMgr>.Instance.GetByDBID(dbId).vo;

            motherShipIcon.name = dbId + " : " + shipVo.id + ":" + shipVo.name;
            motherShipIcon.transform.localScale = new Vector2(0.7f, 0.7f);
            ReadyFightScene_MotherShipGrid cmp =
                motherShipIcon.GetComponent<ReadyFightScene_MotherShipGrid>();

            cmp.dbId = dbId;
            cmp.goHeroShipListPanel = this;
            return cmp;
        }

        public void AddOneToSelectHeroList(long dbId)
        {
            // Precondition: dbId must already have an icon in heroGirds, because grid is used
            // without a null check. The in-battle check done by showHeroListType is not made here.
            var grid = heroGirds.Find(t => t.dbId == dbId);

            if ((int) readyFightModel.type == (int) BingZhongType.all ||
                grid.heroInfo.type == (int) readyFightModel.type)
            {
                grid.gameObject.SetActive(true);
                GameMain.Instance.StartCoroutine(GridReSort(heroGrid));
            }
        }

        public void RemoveOneFromSelectHeroList(long dbId)
        {
            // First() throws when no icon has this dbId, so the hero must have been added by
            // addHeroList.
            var grid = heroGirds.Where(t => t.dbId == dbId).First();
            
            grid.gameObject.SetActive(false);
            GameMain.Instance.StartCoroutine(GridReSort(heroGrid));
        }

        public ReadyFightScene_HeroGrid SpawnHeroIcon(UIGrid skillsGrid, long dbId)
        {
            string path = UI.DragItem.battlePrePath + "/" + UI.DragItem.ReadyFightScene_HeroGrid;

            // Hero data is looked up by dbId in the fight model's info table, which must already
            // hold this hero.
            ReadyFightModel.HeroInfo info = GameMain.Instance.dataPool.shareFightData.readyFightModel._curSelectHeroInfosList[dbId];

            GameObject item = GameTools.AddChild(skillsGrid.gameObject, path);
            item.transform.localScale = new Vector2(0.7f, 0.7f);
            item.name = dbId + " : " + info.heroId + " :  " + info.name;

            // Enabling the drag-scroll component lets a drag that starts on the icon scroll the
            // list.
            item.GetComponent<UIDragScrollView>().gameObject.SetActive(true);
            item.GetComponent<UIDragScrollView>().enabled = true;

            HeroFramePanel framepanel = item.GetComponent<HeroFramePanel>();
            // Tower battles use view Type2 for the frame, and every other battle type uses Type3.
            if (readyFightModel.battleType == BattleType.BATTLE_TOWER)
            {
                framepanel.SetViewType(HeroFramePanel.ViewType.Type2);
            }
            else
            {
                framepanel.SetViewType(HeroFramePanel.ViewType.Type3);
            }
            framepanel.SetViewDate(info.soul);

            // A new ReadyFightScene_HeroGrid is added on each call, since the prefab is not
            // fetched for an existing one.
            ReadyFightScene_HeroGrid cmp =
                item.AddComponent<ReadyFightScene_HeroGrid>();

            cmp.dbId = dbId;
            cmp.heroInfo = info;

            return cmp;
        }

        /// <summary>
        /// Shows jobInfoBg, refreshes the empty tip from the activation states the caller has just
        /// set, and lays the grid out at once. The optional callback runs only after the end of the
        /// current frame, when the new layout is in place.
        /// </summary>
        IEnumerator GridReSort(UIGrid grid, Callback callBack = null)
        {
            if (jobInfoBg)
            {
                jobInfoBg.SetActive(true);
            }
            ShowOrHideSoulEmptyTips();
            grid.Reposition();
            yield return new WaitForEndOfFrame();
            if (callBack != null)
            {
                callBack();
            }
        }

        void response_RepairShipDurable(object param)
        {
            SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(2119));
            // Uses curSelectShip, which addShipList sets as early as Awake, to redraw the repaired
            // ship's icon.
            curSelectShip.initView();

            shipRepairView.SetActive(false);
        }

        public void OnLoadingFinished()
        {
            Messenger.Broadcast(NotiConst.uiLogic_trigger_startFight_heroList_finish_Signal);
        }

        public void BtnClick(GameObject btn)
        {
            string btnName = btn.name;
            switch (btnName)
            {
                // Each type case changes readyFightModel.type only when it differs from the
                // current one, then refilters, scrolls back to the top and shows jobInfoBg. The
                // button named duancheng selects BingZhongType.zhiyuan.
                case "all":
                    if ((int) readyFightModel.type != 0 )
                    {
                        readyFightModel.type = BingZhongType.all;

                        showHeroListType();
                        scroll.ResetPosition();
                        if (jobInfoBg)
                        {
                            jobInfoBg.SetActive(true);
                        }
                    }

                    break;

                case "gedou":
                    if (readyFightModel.type != BingZhongType.gedou)
                    {
                        readyFightModel.type = BingZhongType.gedou;

                        showHeroListType();
                        scroll.ResetPosition();
                        if (jobInfoBg)
                        {
                            jobInfoBg.SetActive(true);
                        }
                    }

                    break;

                case "tuji":
                    if (readyFightModel.type != BingZhongType.tuji)
                    {
                        readyFightModel.type = BingZhongType.tuji;

                        showHeroListType();
                        scroll.ResetPosition();

                        if (jobInfoBg)
                        {
                            jobInfoBg.SetActive(true);
                        }
                    }

                    break;

                case "zhuangjia":
                    if (readyFightModel.type != BingZhongType.zhuangjia)
                    {
                        readyFightModel.type = BingZhongType.zhuangjia;

                        showHeroListType();
                        scroll.ResetPosition();

                        if (jobInfoBg)
                        {
                            jobInfoBg.SetActive(true);
                        }
                    }

                    break;

                case "duancheng":
                    if (readyFightModel.type != BingZhongType.zhiyuan)
                    {
                        readyFightModel.type = BingZhongType.zhiyuan;

                        showHeroListType();
                        scroll.ResetPosition();

                        if (jobInfoBg)
                        {
                            jobInfoBg.SetActive(true);
                        }
                    }

                    break;

                case "sheji":
                    if (readyFightModel.type != BingZhongType.sheji)
                    {
                        readyFightModel.type = BingZhongType.sheji;

                        showHeroListType();
                        scroll.ResetPosition();

                        if (jobInfoBg)
                        {
                            jobInfoBg.SetActive(true);
                        }
                    }

                    break;

                case "juji":
                    if (readyFightModel.type != BingZhongType.juji)
                    {
                        readyFightModel.type = BingZhongType.juji;

                        showHeroListType();
                        scroll.ResetPosition();

                        if (jobInfoBg)
                        {
                            jobInfoBg.SetActive(true);
                        }
                    }

                    break;
                case "Girl":
                    showHeroList();
                    scroll.ResetPosition();
                    break;

                case "Ship":

                    tipSoulEmpty.SetActive(false);
                    showShipList();

                    break;

                case "flexible":
                    // Toggling goes through the isStrength setter, so strengthChangeSignal fires.
                    // The grid is re-sorted only while the hero list is showing.
                    isStrength = !isStrength;
                    infoView.SetActive(isStrength);
                    flexibleBtnState.text = isStrength ? GameTools.GetErrCodeText(2077) : GameTools.GetErrCodeText(2076);
                    if (heroIsSelect.activeSelf)
                    {
                        GameMain.Instance.StartCoroutine(GridReSort(heroGrid));
                    }
                    break;

                case "repairBtn":

                    shipRepairView.SetActive(true);
                    shipRepairView.GetComponent<ship_pari_view>().InitView();
                    break;

                case "selectBtn":
                    if (defaultMotherShipDbId != curSelectShip.dbId)
                    {
                        // long.MinValue is treated as meaning there is no current ship, so a reset
                        // is skipped in that case.
                        if (persistentModel._curSelectMotherShip != long.MinValue)
                        {
                            persistentModel.ResetCurMotherShip();
                        }
                        persistentModel.SetCurMotherShip(curSelectShip.dbId);

                        // Rebuilding puts the new ship first and makes it the default, so clicking
                        // again with the same choice does nothing.
                        addShipList();
                        if (motherShipReplaceAnimate)
                        {
                            // Switching the object off and on again replays whatever it runs on
                            // activation, even if it was already active.
                            motherShipReplaceAnimate.SetActive(false);
                            motherShipReplaceAnimate.SetActive(true);
                        }
                    }

                    break;
            }
        }

        public void showHeroShipList(bool isShow)
        {
            // Going through the setter fires strengthChangeSignal only on a change. The
            // camera-move messages hide the panel when movement starts and show it when it
            // finishes.
            isStrength = isShow;
            infoView.SetActive(isStrength);
            flexibleBtnState.text = isStrength ? GameTools.GetErrCodeText(2077) : GameTools.GetErrCodeText(2076);
        }
        public void StartMoveCamera()
        {
            showHeroShipList(false);
        }

        public void finishMoveCamera()
        {
            showHeroShipList(true);
        }
    }
}
