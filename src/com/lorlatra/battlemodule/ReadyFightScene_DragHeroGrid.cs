/*
 * Drives a hero model on the pre-battle formation screen. While the model is dragged it follows
 * the pointer, and on drop it writes the result into the shared formation grid
 * (PersistentModel._curSaveMatrix) and the ready list of unplaced heroes (ReadyFightModel). Start
 * sets up the model's overhead health bar or sign for tower and boss-test battles. A drag runs
 * OnDragDropStart, then OnDragDropMove on each drag event, then OnDragDropRelease, which routes by
 * isFriend and modelSource to one of the finish handlers. A tap ends in OnPressFinish instead,
 * which auto-places list heroes into the first free slot. Grid cells are named prefix:i:j on both
 * the ground object and this model's parent, and an empty cell holds dbId long.MinValue.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;





namespace com.lorlatra.battlemodule
{
    /// <summary>
    /// 准备界面，拖拽的绑定在机娘模型上的控制脚本
    /// </summary>
    public class ReadyFightScene_DragHeroGrid : MonoBehaviour
    {

        /// <summary>
        /// Records where a non-friend model was picked up. fromUI is set by
        /// ReadyFightScene_HeroGrid for heroes taken from the list, and fromMatrix is for models
        /// already in the grid. The value chooses the handler in OnDragDropRelease and
        /// OnPressFinish.
        /// </summary>
        public enum ModelSource
        {
            fromUI  =  0,
            fromMatrix = 1,
        }

        public  bool isEnemy;
        public  long dbId;
        /// <summary>
        /// Delay in seconds before Update starts following the pointer. mTimerTemp counts it down
        /// and is only refilled in Start.
        /// </summary>
        float mTimer = 0.1f;
        float mTimerTemp;
        public  ReadyFightModel.HeroInfo heroInfo;

        public  Collider mCollider;

        public ModelSource modelSource;

        public GameObject heroAnimGameObject;



        /// <summary>
        /// Friend models go through DragDragFinishIfFriend on both drop and tap, and they show Sign
        /// instead of HUD in tower battles.
        /// </summary>
        public bool isFriend = true;


        /// <summary>
        /// Last pointer world position copied by Update, and OnDragDropMove places the model here.
        /// Until the delay runs out it keeps the (-1000, 0, 0) set in Start.
        /// </summary>
        Vector3 mV3Pos;

        /// <summary>
        /// Auto-placement order for a tapped list hero, as [i, j] pairs into the left grid. The
        /// three cells with i = 1 come first (j = 2, 1, 0), then (2,2), (0,2), (2,1), (0,1), (2,0),
        /// (0,0).
        /// </summary>
        int[][] leftMarixInts = new int[][]
        {
            new int[] { 1, 2 },
            new int[] { 1, 1 },
            new int[] { 1, 0 },
            new int[] { 2, 2 },
            new int[] { 0, 2 },
            new int[] { 2, 1 },
            new int[] { 0, 1 },
            new int[] { 2, 0 },
            new int[] { 0, 0 },
        };



        /// <summary>
        /// Looked up again on every access: the child named Camera under the first registered
        /// UIRoot. Drag start disables it, and drop or tap completion re-enables it.
        /// </summary>
        public UICamera uiCamera
        {
            get
            {
                var commonUI = UIRoot.list[0];

                return commonUI.transform.Find("Camera").GetComponent<UICamera>();
            }
        }

        /// <summary>
        /// Null while the game state machine is in BossStart, and also null when the registered
        /// panel is not a SelectHeroPanel because of the as cast. Every caller checks for null and
        /// isVisable before refreshing.
        /// </summary>
        public SelectHeroPanel selectHeroPanel
        {
            get 
            {
                if (Singleton<GameStateManager>.Instance.fsm.curStateName == GameStateManager.LevelState.BossStart.ToString())
                {
                    return null;
                }
                return Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.SelectHeroPanel] as SelectHeroPanel;
            }
        }



        public GameObject _HUD;
        public GameObject _Sign;

        /// <summary>
        /// Finds the child topHUD_bg on first use and caches it. If the child is missing it logs an
        /// error and returns null on every call, so code that uses the result directly needs that
        /// child to exist.
        /// </summary>
        public GameObject HUD
        {
            get
            {
                if (_HUD == null)
                {
                    if(transform.FindChild("topHUD_bg")==null)
                    {
                        Debug.LogError("这个机娘" + gameObject.name + "没有血条标识预制件");
                        return null;
                    }
                    _HUD = transform.FindChild("topHUD_bg").gameObject;
                }
                return _HUD;
   
            }
        }

        /// <summary>
        /// Same lazy lookup and null behaviour as HUD, but for the child top_sign.
        /// </summary>
        public GameObject Sign
        {
            get
            {
                if (_Sign == null)
                {
                    if (transform.FindChild("top_sign") == null)
                    {
                        Debug.LogError("这个机娘" + gameObject.name + "没有助战标识预制件");
                        return null;
                    }
                    _Sign = transform.FindChild("top_sign").gameObject;
                }
                return _Sign;

            }
        }




        



        /// <summary>
        /// Called by Unity, and again by ReadyFightScene_HeroGrid each time a pooled model is
        /// reused for a drag. It therefore resets the follow delay and parked position and clears
        /// the overhead markers before applying them again.
        /// </summary>
        public void Start()
        {
            mTimerTemp = mTimer;
            mV3Pos = new Vector3(-1000,0,0);
            mCollider = collider;



            ClearHudAndSign();

            // Enemy models get their collider switched off, so NGUI raycasts cannot pick them up.
            if(isEnemy )
            {
                mCollider.enabled = false;

              
            }

            // Tower battles only: enemies return here and so also skip the boss-test block below.
            // Friends get the Sign marker, and all other models get a health bar.
            if (com.torlebex.xxjn.proto.BattleType.BATTLE_TOWER == GameMain.Instance.dataPool.shareFightData.readyFightModel.battleType)
            {
                if (isEnemy)
                {
                    return;

                }



                if (isFriend)
                {
                    Sign.gameObject.SetActive(true);
                }
                else
                {
                    HUD.gameObject.SetActive(true);

                  // Sets every child sprite to full opacity while keeping its colour.
                  var  list=  GetComponentsInChildren<SpriteRenderer>();
                     

                     for(int i=0;list!=null&&i<list.Length;i++)
                    {
                      
                        SpriteRenderer tempSprRender = list[i];
                      tempSprRender.color =  new Color(tempSprRender.color.r, tempSprRender.color.g, tempSprRender.color.b, 1f);
                    }

                    float curHp = Singleton<TowerModel>.Instance.tower_getCurHpFromJson(heroInfo.dbId);

                    // Maximum durability is the base durable attribute plus the equipment bonus.
                    // For example, with curHp 450 and 300 + 300 = 600, _rate is 0.75.
                    float maxHp = (float)(GameMain.Instance.dataPool.getHeroAttribute(heroInfo.dbId, true)[((int)com.torlebex.xxjn.proto.HumanAttr.ATTR_DURABLE)] + GameMain.Instance.dataPool.getHeroEquipExternAttribute(heroInfo.dbId, true)[((int)com.torlebex.xxjn.proto.HumanAttr.ATTR_DURABLE)]);
                    float _rate = curHp / maxHp;

                    JNDebugger.Debugger.Log(this.transform.name + " curHp " + curHp + " maxHp " + maxHp + " modelSource " + modelSource);


                    HUD.transform.Find("text").gameObject.SetActive(true);
                    // The bar is drawn by scaling the text child on X only, so a rate of 0.75
                    // shows three quarters of its width.
                    HUD.transform.Find("text").localScale = new Vector3(_rate, 1f, 1f);



                    HUD.transform.Find("jian").gameObject.SetActive(false);



                    // The reduction label appears only for a hero that has joined the tower and is
                    // not recorded as dead there.
                    if (Singleton<TowerModel>.Instance.isJoinTower(heroInfo.dbId) && !Singleton<TowerModel>.Instance.isJoinTower_ThenDead(heroInfo.dbId))
                    {
                        HUD.transform.Find("jiangdi").gameObject.SetActive(true);

                        // downValue is divided by 1000, so 150 becomes 0.15. The 0% format then
                        // multiplies by 100 and rounds, giving the label -15%.
                        float _TowerDownBuff_rate = Singleton<TowerModel>.Instance.downValue(heroInfo.dbId) / 1000.0f;

                        JNDebugger.Debugger.Log(" _rate  " + _TowerDownBuff_rate);

                      string _TowerDownBuff_rate_desc=   string.Format("{0:0%}", _TowerDownBuff_rate);
                      

                        HUD.transform.Find("jiangdi/value").gameObject.GetComponent<TextMesh>().text = "-"+_TowerDownBuff_rate_desc;


                    }
                    else
                    {
                        HUD.transform.Find("jiangdi").gameObject.SetActive(false);
                        
                        
                    }





                   
                }
               
               
            }






            // Boss-test mode: every model loses its HUD and gets full-opacity sprites. Only heroes
            // whose heroId is in specialSoulId get the HUD back, showing just the jian child with
            // the bar's own sprite hidden.
            if (Singleton<DataPool>.Instance.armyMgr.bossTestPanelData != null && Singleton<GameStateManager>.Instance.fsm.curStateName == GameStateManager.LevelState.BossStart.ToString())
            {

                HUD.gameObject.SetActive(false);

                SpriteRenderer[] _heroSprList = GetComponentsInChildren<SpriteRenderer>();

                for (int i = 0; _heroSprList != null && i < _heroSprList.Length; i++)
                {

                    SpriteRenderer tempSprRender = _heroSprList[i];
                    tempSprRender.color = new Color(tempSprRender.color.r, tempSprRender.color.g, tempSprRender.color.b, 1f);
                }


                for (int index = 0; index < Singleton<DataPool>.Instance.armyMgr.bossTestPanelData.specialSoulId.Count; index++)
                {
                    // Models without heroInfo skip the special-soul marking.
                    if (heroInfo == null)
                        break;

                    if (heroInfo.heroId == Singleton<DataPool>.Instance.armyMgr.bossTestPanelData.specialSoulId[index])
                    {

                        HUD.gameObject.SetActive(true);
                        HUD.GetComponent<SpriteRenderer>().enabled = false;
                        HUD.transform.Find("jiangdi").gameObject.SetActive(false);
                        HUD.transform.Find("text").gameObject.SetActive(false);
                        HUD.transform.Find("jian").gameObject.SetActive(true);
                    }

                }


            }



        }

        /// <summary>
        /// Hides the Sign and HUD objects, checking each child by name before touching the lazy
        /// properties. When a child named top_hud exists it also hides the HUD's jian, jiangdi and
        /// text children, which Start later turns on selectively.
        /// </summary>
        public void ClearHudAndSign()
        {
            if (transform.FindChild("top_sign") != null)
            {
            
                Sign.SetActive(false);
            }

            if (transform.FindChild("top_hud") != null)
            {
             
                HUD.SetActive(false);
                HUD.transform.Find("jian").gameObject.SetActive(false);
                HUD.transform.Find("jiangdi").gameObject.SetActive(false);
                HUD.transform.Find("text").gameObject.SetActive(false);
            }

            if (transform.FindChild("topHUD_bg") != null)
            {
                HUD.SetActive(false);
            }

        
        }

        /// <summary>
        /// Sets the sorting order on the renderer of the skeleton-animated object, which decides
        /// whether this model draws over or under the others.
        /// </summary>
        public void SetLayerOrder(int order)
        {

            heroAnimGameObject.renderer.sortingOrder = order;


        }

        /// <summary>
        /// After the initial delay, copies UICamera.lastWorldPosition into mV3Pos every frame. The
        /// timer is not refilled here, so following continues until Start runs again.
        /// </summary>
        public void Update()
        {
            mTimerTemp -= Time.deltaTime;

            if(mTimerTemp<=0)
            {
                mV3Pos = UICamera.lastWorldPosition;

            }


        }

        void OnDragStart()
        {
            
            OnDragDropStart();

        }

        void OnDrag(Vector2 delta)
        {
            OnDragDropMove(delta);


        }

        /// <summary>
        /// Resolves the drop against whatever NGUI reports under the pointer. After 0.3 s it sets
        /// the shared isClickOrDragHero flag back to true; ReadyFightScene_HeroGrid clears that
        /// flag at drag start and ignores press releases while it is false.
        /// </summary>
        void OnDragEnd()
        {
            OnDragDropRelease(UICamera.hoveredObject);
            Invoke("SetIsClickOrDrag", 0.3f);

        }
        /// <summary>
        /// Called through Invoke by its name, so renaming it breaks the delayed calls.
        /// </summary>
        public void SetIsClickOrDrag()
        {
   
            Singleton<DataPool>.Instance.shareFightData.readyFightModel.isClickOrDragHero = true;
        }

        /// <summary>
        /// Disables this collider so the raycast under the pointer can no longer hit the model
        /// itself. It then loops the run animation, turns on slot detection, hides this hero's job
        /// text and disables the UI camera until the drag is finished.
        /// </summary>
        public virtual void OnDragDropStart()
        {
         

            if (mCollider != null)
            {
               mCollider.enabled = false;
            }

            heroAnimGameObject.GetComponent<SkeletonAnimation>().loop = true;
            heroAnimGameObject.GetComponent<SkeletonAnimation>().AnimationName=AnimationClipNameEnum.run.ToString();

            UnityNormalSingleton<LevelReady_MatrixMgr>.Instance.Enable_KengWeiDetect();

            //隐藏职能文字
            UnityNormalSingleton<LevelReady_MatrixMgr>.Instance.HideMatrixJobText(dbId);

            uiCamera.enabled = false;
        }

        /// <summary>
        /// Ignores delta and snaps to the pointer position captured in Update.
        /// </summary>
        public virtual void OnDragDropMove(Vector2 delta)
        {
            transform.position = mV3Pos;

        }

        /// <summary>
        /// Friends always go to DragDragFinishIfFriend, and other models go by modelSource.
        /// Afterwards the collider, slot detection and UI camera are switched back from what
        /// OnDragDropStart set.
        /// </summary>
        public virtual void OnDragDropRelease(GameObject surface)
        {

            if (isFriend)
            {
                DragDragFinishIfFriend();
            }
            else
            {
                switch (modelSource)
                {
                    case ModelSource.fromUI:
                        DealDragFinishFromUI();
                        break;
                    case ModelSource.fromMatrix:
                        DealDragFinishFromMatrix();
                        break;
                }
            }



            if (mCollider != null)
            {
                mCollider.enabled = true;
            }

            UnityNormalSingleton<LevelReady_MatrixMgr>.Instance.UnEnable_KengWeiDetect();



            uiCamera.enabled = true;

        }



        /// <summary>
        /// Tap completion, called by ReadyFightScene_HeroGrid on press release. It routes like a
        /// drop, except that fromUI models are auto-placed by DealPressFinishFromUI. Unlike
        /// OnDragDropRelease it does not call UnEnable_KengWeiDetect.
        /// </summary>
        public void OnPressFinish()
        {
            if (isFriend)
            {
                DragDragFinishIfFriend();
            }
            else
            {
                switch (modelSource)
                {
                    case ModelSource.fromUI:
                        DealPressFinishFromUI();
                        break;
                    case ModelSource.fromMatrix:
                        DealDragFinishFromMatrix();
                        break;
                }
            }


            if (mCollider != null)
            {
                mCollider.enabled = true;
            }

            uiCamera.enabled = true;
                
        }


        /// <summary>
        /// Drop handler for friend models. The source cell comes from the parent's name and the
        /// target from the hovered object's name, both split on ':' with parts 1 and 2 as i and j,
        /// so 'x:1:2' gives cell [1][2]. Friend units are written with the soul id from
        /// FightModel.GetFriendSoulId and with isFriend true.
        /// </summary>
        public void DragDragFinishIfFriend()
        {
              PersistentModel curModel = GameMain.Instance.dataPool.shareFightData.persistentData;

              string[] transformNameList = transform.parent.name.Split(":"[0]);



              int orginalI = int.Parse(transformNameList[1]);
              int orginalJ = int.Parse(transformNameList[2]);




              //这里有可能拖出去了，需要处理为留在原地，或者是删除


              GameObject targetGameObject = UICamera.hoveredObject;



              if (targetGameObject != null)
              {


                  // Only objects named with the hero-ground-stand prefix count as grid cells.
                  // Anything else, or nothing hovered at all, removes the hero from the grid.
                  if (targetGameObject.name.StartsWith(GameTools.GridParentType.readyFight_heroGroundStand))
                  {
                      string[] hoveredTransformNameList = targetGameObject.transform.name.Split(":"[0]);



                      int hoveredI = int.Parse(hoveredTransformNameList[1]);
                      int honveredJ = int.Parse(hoveredTransformNameList[2]);



                      // Empty target: the hero moves by clearing the source cell and then filling
                      // the target.
                      if (curModel._curSaveMatrix[hoveredI][honveredJ].dbId == long.MinValue)
                      {


                          curModel.ResetMarixUnit(orginalI, orginalJ);
                          curModel.SetMatrixUnit(hoveredI, honveredJ, dbId, Singleton<FightModel>.Instance.GetFriendSoulId(dbId).soulId,true);

                          if (selectHeroPanel != null && selectHeroPanel.isVisable)
                          {
                              selectHeroPanel.RefreshHeroLockEnemy(UnityNormalSingleton<LevelReady_MatrixMgr>.Instance.leftMatrix[hoveredI][honveredJ]);

                          }


                      }
                      else if (curModel._curSaveMatrix[hoveredI][honveredJ].dbId != dbId)
                      {


                          // Swap: the occupant's id, soul id and friend flag are read before
                          // ResetMarixUnit clears the cell, and the occupant is then written into
                          // the source cell. Both cells' panel entries are refreshed.
                          long tempDbid = curModel._curSaveMatrix[hoveredI][honveredJ].dbId;
                          int tempSoulId = curModel._curSaveMatrix[hoveredI][honveredJ].soulId;
                          bool tempIsFriend = curModel._curSaveMatrix[hoveredI][honveredJ].isFriend;

                          long curDbId = dbId;


                          curModel.ResetMarixUnit(hoveredI, honveredJ);
                          curModel.ResetMarixUnit(orginalI, orginalJ);



                          curModel.SetMatrixUnit(hoveredI, honveredJ, curDbId, Singleton<FightModel>.Instance.GetFriendSoulId(curDbId).soulId, true);
                          curModel.SetMatrixUnit(orginalI, orginalJ, tempDbid, tempSoulId, tempIsFriend);

                          if (selectHeroPanel != null && selectHeroPanel.isVisable)
                          {
                              selectHeroPanel.RefreshHeroLockEnemy(UnityNormalSingleton<LevelReady_MatrixMgr>.Instance.leftMatrix[hoveredI][honveredJ]);
                              selectHeroPanel.RefreshHeroLockEnemy(UnityNormalSingleton<LevelReady_MatrixMgr>.Instance.leftMatrix[orginalI][orginalJ]);
                          }



                      }
                      else
                      {
                          // The target already holds this hero's dbId, so the source is cleared
                          // and the target is written again with this hero.
                          curModel.ResetMarixUnit(orginalI, orginalJ);

                          curModel.SetMatrixUnit(hoveredI, honveredJ, dbId, Singleton<FightModel>.Instance.GetFriendSoulId(dbId).soulId, true);
                          if (selectHeroPanel != null && selectHeroPanel.isVisable)
                          {
                              selectHeroPanel.RefreshHeroLockEnemy(UnityNormalSingleton<LevelReady_MatrixMgr>.Instance.leftMatrix[hoveredI][honveredJ]);

                          }


                      }



                  }
                  else
                  {

                      // Dropped off the grid: the friend is only cleared from its cell. Unlike
                      // DealDragFinishFromMatrix, it is not added back to the ready list.
                      curModel.ResetMarixUnit(orginalI, orginalJ);

                      if (selectHeroPanel != null && selectHeroPanel.isVisable)
                      {
                          selectHeroPanel.RemoveHeroLockEnemy(dbId);


                      }


                  }





              }
              else
              {
                  // Nothing under the pointer is handled the same way as a drop off the grid.
                  curModel.ResetMarixUnit(orginalI, orginalJ);

                  if (selectHeroPanel != null && selectHeroPanel.isVisable)
                  {
                      selectHeroPanel.RemoveHeroLockEnemy(dbId);
                  }

              }



           
        
        }

        /// <summary>
        /// Completes a replacement when the lineup is full. It finds the cell holding this model's
        /// dbId and returns that cell's occupant to the ready list unless it is a friend. It then
        /// puts persistentData.curSoulDbId there as a non-friend unit and removes that hero from
        /// the ready list. DealPressFinishFromUI stores curSoulDbId before opening ChangeGirlPanel.
        /// </summary>
        public void ReplaceHeroFormUI()
        {
            PersistentModel curModel = GameMain.Instance.dataPool.shareFightData.persistentData;

            ReadyFightModel readyModel = GameMain.Instance.dataPool.shareFightData.readyFightModel;


            // The returned list holds [i, j]. An empty list means this dbId is not in the grid,
            // and nothing changes.
            List<int> curGirlIndex = curModel.GetCurSoulDbIdMartixPosition(dbId);

            if (curGirlIndex.Count <= 0)
                return;
            int _i = curGirlIndex[0];
            int _j = curGirlIndex[1];
            if (curModel._curSaveMatrix[_i][_j].dbId != long.MinValue)
            {
                if (curModel._curSaveMatrix[_i][_j].isFriend == false)
                {
                    readyModel.AddOneHero(curModel._curSaveMatrix[_i][_j].dbId);
                }
                curModel.ResetMarixUnit(_i, _j);

                long _lastSoulDbId = GameMain.Instance.dataPool.shareFightData.persistentData.curSoulDbId;
                // The hero id is looked up in _curSelectHeroInfosList by curSoulDbId, so that hero
                // must be present in that collection.
                int _heroTempId = GameMain.Instance.dataPool.shareFightData.readyFightModel._curSelectHeroInfosList[_lastSoulDbId].heroId;
                curModel.SetMatrixUnit(_i, _j, _lastSoulDbId, _heroTempId,false);
                readyModel.RemoveOneHero(_lastSoulDbId);

            }

        }



        /// <summary>
        /// Tap on a list hero. It first returns this model to dragHeroPool. Then it either opens
        /// the replacement panel when the lineup is full, or places the hero in the first free,
        /// unlocked cell in leftMarixInts order.
        /// </summary>
        public void DealPressFinishFromUI()
        {
            //放开时,dragheromode入栈
            UnityNormalSingleton<dragHeroPool>.Instance.PushDragHeroModel(this);

            PersistentModel curFightModel = GameMain.Instance.dataPool.shareFightData.persistentData;
            ReadyFightModel readyModel = GameMain.Instance.dataPool.shareFightData.readyFightModel;


            // Full-lineup check, skipped in fight debug mode: adding one more hero must not go
            // over the limit for the player's level.
            if (!AppConst.FightDebugMode && GameMain.Instance.dataPool.shareFightData.persistentData.curStandSoulNum + 1 > Formula.GetCurSoulNumLimit(GameMain.Instance.dataPool.roleInfo.level, Formula.CurSoulNumLimitType.getNumFromLevel))
            {
                GameMain.Instance.dataPool.shareFightData.persistentData.curSoulDbId = dbId;


                GameTools.OpenPanelID(PANEL_ID.ChangeGirlPanel);
                return;
            }



            // Example: if (1,2) is locked and (1,1) is empty, the hero goes to (1,1). If every
            // cell is locked or taken, the loop ends without placing anything.
            for (int i = 0; i < leftMarixInts.Length; i++)
            {
                int _i = leftMarixInts[i][0];
                int _j = leftMarixInts[i][1];

                if (UnityNormalSingleton<LevelReady_MatrixMgr>.Instance.leftMatrix[_i][_j].isLock == true)
                {
                    continue;
                }

                if (curFightModel._curSaveMatrix[_i][_j].dbId == long.MinValue)
                {
                    // 特效变色
                    Transform tempTf = UnityNormalSingleton<LevelReady_MatrixMgr>.Instance.leftMatrix[_i][_j].ground.transform;
                    GameObject effectGameObj = tempTf.FindChild("dipanguang").gameObject;
                    if (effectGameObj)
                    {

                        effectGameObj.GetComponent<CFx_DestroyByTimer>().curTimer = 0;
                        effectGameObj.SetActive(false); //强制刷新，让我们的特效重新播放
                        effectGameObj.SetActive(true);
                    }





                    // The music pool is created on first use, before the click sound is loaded
                    // from it.
                    if (null == Singleton<CurLevelResPool>.Instance.battelMusicPool)
                        Singleton<CurLevelResPool>.Instance.InitMusic();
                    AudioClip _clip = Singleton<CurLevelResPool>.Instance.LoadMusicRes(NotiConst.musicType.sound, "clicksound");
                    UnitySingleton<Audio.AudioManagerV2>.Instance.PlaySound(_clip);

                    curFightModel.SetMatrixUnit(_i, _j, dbId, heroInfo.heroId);
                    if (selectHeroPanel != null && selectHeroPanel.isVisable)
                    {
                        selectHeroPanel.RefreshHeroLockEnemy(UnityNormalSingleton<LevelReady_MatrixMgr>.Instance.leftMatrix[_i][_j]);

                    }
                    // The hero leaves the ready list only after it has been written into the grid.
                    readyModel.RemoveOneHero(dbId);
                    break;
                }

            }

        }








        /// <summary>
        /// Drop of a list hero. The model goes back to dragHeroPool first, and only a drop on a
        /// grid cell changes any state; a drop anywhere else does nothing more.
        /// </summary>
        public void DealDragFinishFromUI()
        {
            //放开时,dragheromode入栈
            UnityNormalSingleton<dragHeroPool>.Instance.PushDragHeroModel(this);


            GameObject surface = UICamera.hoveredObject;
           

            if (surface != null )
            {

                if ( surface.name.StartsWith(GameTools.GridParentType.readyFight_heroGroundStand))
                {
                   
                    string[] transformNameList = surface.transform.name.Split(":"[0]);

                    int _i = int.Parse(transformNameList[1]);
                    int _j = int.Parse(transformNameList[2]);




                    PersistentModel curFightModel = GameMain.Instance.dataPool.shareFightData.persistentData;
                    ReadyFightModel readyModel = GameMain.Instance.dataPool.shareFightData.readyFightModel;




                    // An occupied target is replaced without a limit check, since one hero leaves
                    // as this one arrives. A non-friend occupant returns to the ready list, and
                    // the occupant's panel entry is removed before the cell is cleared.
                    if (curFightModel._curSaveMatrix[_i][_j].dbId != long.MinValue)
                    {
                        
                        if (curFightModel._curSaveMatrix[_i][_j].isFriend == false)
                        {
                            readyModel.AddOneHero(curFightModel._curSaveMatrix[_i][_j].dbId);
                        }

                        if (selectHeroPanel != null && selectHeroPanel.isVisable)
                        {
                            selectHeroPanel.RemoveHeroLockEnemy(curFightModel._curSaveMatrix[_i][_j].dbId);

                        }

                        curFightModel.ResetMarixUnit(_i, _j);
                    }
                    else if (!AppConst.FightDebugMode && GameMain.Instance.dataPool.shareFightData.persistentData.curStandSoulNum + 1 > Formula.GetCurSoulNumLimit(GameMain.Instance.dataPool.roleInfo.level, Formula.CurSoulNumLimitType.getNumFromLevel))
                    {
                        // Example: with 6 heroes standing, temp is 7 and tip 1080 is shown. With 3
                        // standing and a limit of 3, temp is 4 and tip 1054 is filled with
                        // Formula's getLevelFromNum value for 4 and the count 4.
                        int temp = GameMain.Instance.dataPool.shareFightData.persistentData.curStandSoulNum + 1;

                        if (temp > 6)
                        {
                            GameTools.CreateTip(1080); //你目前已经上阵6个英灵，无法继续上阵............
                        }
                        else
                            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetReplaceStriing(GameTools.GetErrCodeText(1054), Formula.GetCurSoulNumLimit(temp, Formula.CurSoulNumLimitType.getLevelFromNum).ToString(), temp.ToString()));  //系统中英灵已经达到当前等级上限【{0}】,别再把他们拿过来啦~（你现在要上阵【{1}】个英灵啦）




                        return;
                    }




#region 这里要把可能同ID的英灵，替换掉吗?

                
                int[] _indexTemp = null;

                // HasSameSoulId returns the [i, j] of a cell holding the same heroId, or null.
                // Only a friend duplicate is removed, so a non-friend with the same heroId stays
                // in the grid.
                if ((_indexTemp = curFightModel.HasSameSoulId(heroInfo.heroId)) != null)
                {

                    int _i_temp = _indexTemp[0];
                    int _j_temp = _indexTemp[1];

                    if ( curFightModel._curSaveMatrix[_i_temp][_j_temp].isFriend )
                    {


                        if (selectHeroPanel != null && selectHeroPanel.isVisable)
                        {
                            selectHeroPanel.RemoveHeroLockEnemy(curFightModel._curSaveMatrix[_i_temp][_j_temp].dbId);

                        }
                        curFightModel.ResetMarixUnit(_i_temp, _j_temp);

                    }

                }

#endregion




                // 播放音乐

                if (null == Singleton<CurLevelResPool>.Instance.battelMusicPool)
                    Singleton<CurLevelResPool>.Instance.InitMusic();

                AudioClip _clip = Singleton<CurLevelResPool>.Instance.LoadMusicRes(NotiConst.musicType.sound, "clicksound");
                UnitySingleton<Audio.AudioManagerV2>.Instance.PlaySound(_clip);







                // Written only after any occupant or friend duplicate has been cleared. The hero
                // then leaves the ready list.
                curFightModel.SetMatrixUnit(_i, _j, dbId, heroInfo.heroId);

                //刷新企划界面选中信息
                if (selectHeroPanel != null && selectHeroPanel.isVisable)
                {
                    selectHeroPanel.RefreshHeroLockEnemy(UnityNormalSingleton<LevelReady_MatrixMgr>.Instance.leftMatrix[_i][_j]);

                }
                readyModel.RemoveOneHero(dbId);



                }










            }
        }






        /// <summary>
        /// Drop of a model already standing in the grid. It uses the same cell parsing and move,
        /// swap and same-cell cases as DragDragFinishIfFriend. The differences are that it writes
        /// heroInfo.heroId as the soul id, and a drop off the grid returns the hero to the ready
        /// list.
        /// </summary>
        public void DealDragFinishFromMatrix()
        {

            PersistentModel curModel = GameMain.Instance.dataPool.shareFightData.persistentData;


            string[] transformNameList = transform.parent.name.Split(":"[0]);



            int orginalI = int.Parse(transformNameList[1]);
            int orginalJ = int.Parse(transformNameList[2]);




            //这里有可能拖出去了，需要处理为留在原地，或者是删除


            GameObject targetGameObject = UICamera.hoveredObject;



            if (targetGameObject != null)
            {


                if (targetGameObject.name.StartsWith(GameTools.GridParentType.readyFight_heroGroundStand))
                {
                    string[] hoveredTransformNameList = targetGameObject.transform.name.Split(":"[0]);



                    int hoveredI = int.Parse(hoveredTransformNameList[1]);
                    int honveredJ = int.Parse(hoveredTransformNameList[2]);



                    if (curModel._curSaveMatrix[hoveredI][honveredJ].dbId == long.MinValue)
                    {


                        curModel.ResetMarixUnit(orginalI, orginalJ);
                        curModel.SetMatrixUnit(hoveredI, honveredJ, dbId, heroInfo.heroId);

                        if (selectHeroPanel != null && selectHeroPanel.isVisable)
                        {
                            selectHeroPanel.RefreshHeroLockEnemy(UnityNormalSingleton<LevelReady_MatrixMgr>.Instance.leftMatrix[hoveredI][honveredJ]);

                        }


                    }
                    else if (curModel._curSaveMatrix[hoveredI][honveredJ].dbId != dbId)
                    {


                        long tempDbid = curModel._curSaveMatrix[hoveredI][honveredJ].dbId;
                        int tempSoulId = curModel._curSaveMatrix[hoveredI][honveredJ].soulId;

                        long curDbId = dbId;

                        // In a swap each unit keeps its own friend flag: this one's from the
                        // source cell and the occupant's from the target. Both are read before the
                        // resets.
                        bool curIsFriend = curModel._curSaveMatrix[orginalI][orginalJ].isFriend;
                        bool tempIsFriend = curModel._curSaveMatrix[hoveredI][honveredJ].isFriend;

                        curModel.ResetMarixUnit(hoveredI, honveredJ);
                        curModel.ResetMarixUnit(orginalI, orginalJ);



                        curModel.SetMatrixUnit(hoveredI, honveredJ, curDbId, heroInfo.heroId,curIsFriend);
                        curModel.SetMatrixUnit(orginalI, orginalJ, tempDbid, tempSoulId,tempIsFriend);

                        if (selectHeroPanel != null && selectHeroPanel.isVisable)
                        {
                            selectHeroPanel.RefreshHeroLockEnemy(UnityNormalSingleton<LevelReady_MatrixMgr>.Instance.leftMatrix[hoveredI][honveredJ]);
                            selectHeroPanel.RefreshHeroLockEnemy(UnityNormalSingleton<LevelReady_MatrixMgr>.Instance.leftMatrix[orginalI][orginalJ]);
                        }



                    }
                    else
                    {
                        curModel.ResetMarixUnit(orginalI, orginalJ);

                        curModel.SetMatrixUnit(hoveredI, honveredJ, dbId, heroInfo.heroId);

                        if (selectHeroPanel != null && selectHeroPanel.isVisable)
                        {
                            selectHeroPanel.RefreshHeroLockEnemy(UnityNormalSingleton<LevelReady_MatrixMgr>.Instance.leftMatrix[hoveredI][honveredJ]);

                        }
                    }
      

                }
                else
                {
                    // The source cell's dbId is read before ResetMarixUnit clears it, so the hero
                    // that stood there goes back to the ready list.
                    GameMain.Instance.dataPool.shareFightData.readyFightModel.AddOneHero(curModel._curSaveMatrix[orginalI][orginalJ].dbId);
                    curModel.ResetMarixUnit(orginalI, orginalJ);
                    if (selectHeroPanel != null && selectHeroPanel.isVisable)
                    {
                        selectHeroPanel.RemoveHeroLockEnemy(dbId);
                        

                    }

                }




                

            }
            else
            {
                // Nothing under the pointer is treated like a drop off the grid.
                GameMain.Instance.dataPool.shareFightData.readyFightModel.AddOneHero(curModel._curSaveMatrix[orginalI][orginalJ].dbId);
                curModel.ResetMarixUnit(orginalI, orginalJ);
                if (selectHeroPanel != null && selectHeroPanel.isVisable)
                {
                    selectHeroPanel.RemoveHeroLockEnemy(dbId);
                }
            }



        }










    }
}
