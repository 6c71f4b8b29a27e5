/*
 * Runs the client side of the world-boss battle scene. It loads the boss, its smoke and its
 * HP-stage effects, and spawns the player's own hero plus models for other players. It walks those
 * heroes toward the boss each frame and sends the fight request when the player's own hero
 * arrives. Server updates arrive through SetWorldbossUnit, which adds or removes other players,
 * starts their runs and, when a killer is reported, plays the death sequence. After the smoke it
 * chains portrait, soothe and dialog panels through timed events. MyAwake and Init must run before
 * CreateBoss, and CreateBoss before Update, since later steps use the camera, the day's client
 * config and the boss objects they set up.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using com.torlebex.xxjn.proto;
using CyraNia.Resource;
using JNDebugger;
namespace com.lorlatra.battlemodule
{
    public class BossArmyManager
    {
        /// <summary>
        /// Units per second for every runner and for the camera; multiplied by Time.deltaTime, so
        /// at 60 frames per second each frame moves about 0.33 units.
        /// </summary>
        private const float heroMoveSpeed = 20f;
        /// <summary>
        /// A runner counts as arrived once its x passes the boss x minus this value; with the boss
        /// at x = 100 that is any x above 80. The killer model is placed 10 units further back
        /// still.
        /// </summary>
        private const float fHeroToBossDistance = 20f;
        /// <summary>
        /// Caps listAthletics in CreateAthletic, and in CreateAthleticALL decides between creating
        /// every role and making this many random picks.
        /// </summary>
        private const int nMaxAthleticNum = 20;
        private const int nCamreaMinDistance = 40;
        /// <summary>
        /// PKBoss stops moving the camera once its x reaches 80 or more; CreateKillerModel also
        /// places the camera at x = 80.
        /// </summary>
        private const int nCamreaMaxDistance = 80;
        /// <summary>
        /// Seconds each damage portrait stays on screen before SetDisable hides it.
        /// </summary>
        private const float lihuiDelayedTime = 2f;
        /// <summary>
        /// Seconds of delay before ShowBaoyi runs, and again before SetBaoYiDisable hides the
        /// soothe portrait.
        /// </summary>
        private const float baoyiDelayedTime = 3f;
        /// <summary>
        /// Revive seconds per portrait: SetDisable multiplies it by nSoulNum, so three portraits
        /// give an 18 second countdown.
        /// </summary>
        private const int soulDieCD = 6;

        //  远古部队相关数据
        public GetBossMainResponse bossTestPanelData;    //  远古部队主界面boss数据
        public WorldbossUnit bossUnit;                   //  远古部队主界面个人数据

        public GetRetentionInfoResponse bossRetentionInfoData;//    远古部落留守bossunit数据
        public int nMorale;  //    目前为止 boss战斗界面安抚的次数

        public ResourceUnit prefabBoss;                 //逍遥魍魉prefab
        public ResourceUnit ruEff;                      //逍遥魍魉特效
        /// <summary>
        /// Boss instance made in CreateBoss under the "BossP&amp;S" node; the smoke and state
        /// effect are parented to it, so destroying it in DestroyMap removes them as well.
        /// </summary>
        public GameObject goBoss;
        public ResourceUnit targetUnit;              //  英雄原始模型
        public GameObject goMyHero;                  //  自已角色
        public GameObject goMyHeroAnim;              //  自已角色模型

        public List<WbRankUnit> listTop = new List<WbRankUnit>();      //  伤害排行榜
        public int nSumHarm;                          //  自已血量
        public int nKillPoint;                         //  击杀点数
        public int nMyRank;                            //  击杀名次

        /// <summary>
        /// Set by CreateKillerModel, animated once by KillerPKBoss and destroyed and cleared in
        /// BossDiePlayOver. While it is non-null, CreateKillerModel does not replace it.
        /// </summary>
        public Athletics AthleticsKiller;              //  击杀boss的凶手
        /// <summary>
        /// Child of goBoss; hidden at creation and shown when any runner reaches the boss. Update
        /// watches its animator to know when to continue.
        /// </summary>
        public GameObject goSmog;
        /// <summary>
        /// Weekday key 1 to 7 (Monday 1, Sunday 7) set in Init; selects rows in the boss detail,
        /// client and dialog tables.
        /// </summary>
        public int idBossDay;

        /// <summary>
        /// Last HP-stage animation applied; UpdateBossHpState skips a stage that equals it, so a
        /// looping animation is not restarted on every call. SetBossInitState puts it back to none.
        /// </summary>
        private BossState mBossState = BossState.none;  //boss状态

        public int[] arrAwardPool = new int[3];

        public ResourceUnit prefabSmog;                 //  烟雾prefab

        public int nBossHpStateCount;                   //boss 状态个数
        public BossDialogData dataShowDialog;           //boss 谈话数据

        /// <summary>
        /// =======================================奇遇Athletics官员相关数据Athletics=======================================
        /// </summary>
        public bool bPlayLiHui;                         //  是否播放立绘
        /// <summary>
        /// Animator on the first child of the smoke; Update polls its normalized time.
        /// </summary>
        private Animator animatorSmog;                       //烟雾动画
        private GameObject goBossEff;                        //Boss 特效
        /// <summary>
        /// While true, PKBoss moves the player's hero and the camera each frame; it is cleared on
        /// arrival, on boss death and in InitAll.
        /// </summary>
        private bool bHeroPKBoss;                          //英雄与Boss开始PK
        /// <summary>
        /// Second dialog panel, holding the player's reply. It stays hidden until the first panel
        /// is clicked.
        /// </summary>
        private GameObject PanelDialogPanel2;
        /// <summary>
        /// Round-robin index into vHeroBirthPos shared by model creation and by runners returning
        /// after an attack. It is incremented before use, so from 0 the next spawn uses slot 1.
        /// </summary>
        private int posIndex;                              //出生点索引
        /// <summary>
        /// Portrait count captured when a batch is loaded; SetDisable turns it into the revive time
        /// and then zeroes it.
        /// </summary>
        private int nSoulNum;                              //立绘数量
        /// <summary>
        /// Soothe portrait node found under 2DUI in MyAwake.
        /// </summary>
        private GameObject baoYiLiHui;                     //安抚立绘

        /// <summary>
        /// 其他官员列表
        /// </summary>
        public List<Athletics> listAthletics = new List<Athletics>();

        //  boss状态
        private bool bStartBossRetention = true;                //开始boss停留进度条
        /// <summary>
        /// Main view camera found in MyAwake; PKBoss, CreateKillerModel and SetHeroToBirthPos move
        /// it along x.
        /// </summary>
        private GameObject goCamera;
        /// <summary>
        /// 伤害印火解锁立绘计数
        /// </summary>
        private List<CacheSoul> listCacheSoul = new List<CacheSoul>();
        //出生点
        private Vector3[] vHeroBirthPos = { new Vector3(10f, 4f, 0f), new Vector3(10f, 12f, 0f), new Vector3(10f, 20f, 0f) };
        #region 立绘相关
        /// <summary>
        /// 立绘的gameObject
        /// </summary>
        public GameObject liHui
        {
            // Built lazily. It first reuses an existing "liHui(Clone)" under 2DUI, otherwise it
            // instantiates the prefab from Resources there. Because Unity's == null is also true
            // for destroyed objects, the lookup runs again after the cached node is destroyed.
            get
            {
                if (_liHui == null) {
                    var ObjUI2D = GameObject.Find("2DUI");
                    // Unity appends "(Clone)" to instantiated objects, so this finds a portrait
                    // node that was instantiated earlier.
                    if (ObjUI2D.transform.FindChild("liHui(Clone)") != null) {
                        _liHui = ObjUI2D.transform.FindChild("liHui(Clone)").gameObject;
                    }
                    else {
                        var source = Resources.Load<GameObject>("battle/liHui");
                        _liHui = NGUITools.AddChild(ObjUI2D.gameObject, source);
                        // Copies the prefab's own local position, rotation and scale onto the
                        // child, so it sits under 2DUI as the prefab was authored.
                        _liHui.transform.localPosition = source.transform.localPosition;
                        _liHui.transform.localRotation = source.transform.localRotation;
                        _liHui.transform.localScale = source.transform.localScale;
                    }
                    // Whenever the node is looked up or built, its LiHuiControl component is
                    // removed; Destroy takes effect at the end of the frame.
                    var LiHui = _liHui.GetComponent<LiHuiControl>();
                    UnityEngine.Object.Destroy(LiHui);
                }
                return _liHui;
            }
        }
        #endregion
        /// <summary>
        /// Cache behind the liHui property; read it only through the property.
        /// </summary>
        private GameObject _liHui;
        #region 伤害印
        /// <summary>
        /// Client config row for today's boss, loaded in Init. It supplies the HP stage thresholds
        /// state1 to state5 and the path of the state effect.
        /// </summary>
        private WorldBossClientVo mWordBossClientVo;

        #endregion
        /// <summary>
        /// Cleared when any hero reaches the boss. It is set again after a death in retention mode,
        /// or when a revive countdown of zero is requested.
        /// </summary>
        public bool BStartBossRetention {
            get { return  bStartBossRetention;}
            set { bStartBossRetention=value;}
        }
        public bool BHeroPkBoss {
            get { return bHeroPKBoss; }
            set { bHeroPKBoss = value; }
        }
        /// <summary>
        /// Decides how SetDisable ends a portrait batch: PeekBoss starts the revive countdown, None
        /// schedules the soothe portrait, and any other value does nothing more.
        /// </summary>
        public PeekType myPeekType = PeekType.None;

        /// <summary>
        /// 这个是释放不存金的第一个事件
        /// </summary>
        private EventData data;
        #region 安抚 计算类
        /// <summary>
        /// 安抚状态机
        /// </summary>
        public BossMainType mBossMainType = BossMainType.none;
        #endregion
        #region 奇遇清除对象列表


        /// <summary>
        /// listTargetUnit
        /// </summary>
        public List<ResourceUnit> listTargetUnit = new List<ResourceUnit>();
        #endregion
        #region  早鸟与奇遇用数据
        /// <summary>
        /// boss 碎片卡伤害缓存
        /// </summary>
        public List<CacheSoulHarm> listCacheSoulHarm = new List<CacheSoulHarm>();
        public double fBossCurHp = 100;                       //  boss当前血量
        public double fBossMaxHp = 100;                       //  bossz最高血量
        /// <summary>
        /// Boss HP reported with the kill; BossDiePlayOver copies it into fBossCurHp after the
        /// death animation, except in retention mode.
        /// </summary>
        public double fBossDieCurHp = 100;                    //  boss死模型刷新时候的当前血量
       
        #endregion

        /// <summary>
        /// 排行信息，名次
        /// </summary>
        public List<int> myListRank = new List<int>();



        /// <summary>
        /// Caches the camera and the soothe portrait node. It must run before anything that moves
        /// the camera or shows the soothe portrait.
        /// </summary>
        public void MyAwake(){
            goCamera = GameObject.Find("MainView");
            var UI2d = GameObject.Find("2DUI");
            // FindChild searches only the direct children of 2DUI.
            baoYiLiHui = UI2d.transform.FindChild("LiHuiBaoYi").gameObject;
        }

        /// <summary>
        /// 释放所以模型预置
        /// </summary>
        public void DestroyMap() {
            // Without the resource manager nothing can be unloaded, so the method stops before
            // destroying anything. All later steps go through DataPool.armyMgr rather than this
            // instance.
            if ( UnitySingleton<ResourcesManager>.Instance == null){
                return;
            }

            // Destroying the boss also takes its child smoke and state effect; the loaded assets
            // are then released by path below.
            NGUITools.Destroy(Singleton<DataPool>.Instance.armyMgr.goBoss);
            if (Singleton<DataPool>.Instance.armyMgr.prefabSmog != null)
            {
                UnitySingleton<ResourcesManager>.Instance.unLoadResourceImmediate(Singleton<DataPool>.Instance.armyMgr.prefabSmog.mPath);
            }

            if (Singleton<DataPool>.Instance.armyMgr.prefabBoss != null)
            {
                UnitySingleton<ResourcesManager>.Instance.unLoadResourceImmediate(Singleton<DataPool>.Instance.armyMgr.prefabBoss.mPath);
            }
            if (Singleton<DataPool>.Instance.armyMgr.ruEff != null)
            {
                UnitySingleton<ResourcesManager>.Instance.unLoadResourceImmediate(Singleton<DataPool>.Instance.armyMgr.ruEff.mPath);
            }
            if (Singleton<DataPool>.Instance.armyMgr.targetUnit != null) //  英雄原始模型
            {
                UnitySingleton<ResourcesManager>.Instance.unLoadResourceImmediate(Singleton<DataPool>.Instance.armyMgr.targetUnit.mPath);
            }
            // Officials' resource units are unloaded one by one; null slots are skipped.
            for (int i = 0; i < Singleton<DataPool>.Instance.armyMgr.listTargetUnit.Count; i++)
            {
                if (Singleton<DataPool>.Instance.armyMgr.listTargetUnit[i] != null)  //  官员原始模型
                {
                    UnitySingleton<ResourcesManager>.Instance.unLoadResourceImmediate(Singleton<DataPool>.Instance.armyMgr.listTargetUnit[i].mPath);
                }

            }
            
        }

        /// <summary>
        /// Uses server time, not the device clock, to pick the weekday. Example: a Wednesday gives
        /// idBossDay 3 and a Sunday gives 7. Then it reads how many HP rows exist and the client
        /// config for that day. It must precede CreateBoss and UpdateBossHpState, which depend on
        /// mWordBossClientVo.
        /// </summary>
        public void Init(){
            dataShowDialog.bShowDialog = false;
            System.DateTime dateTime1 = GameTools.GetDateTimeFromServerTime();
            ///  玩法日期对应 radio button的数值
            switch (dateTime1.DayOfWeek)
            {
                case DayOfWeek.Sunday:
                    idBossDay = 7;
                    break;
                case DayOfWeek.Monday:
                    idBossDay = 1;
                    break;
                case DayOfWeek.Tuesday:
                    idBossDay = 2;
                    break;
                case DayOfWeek.Wednesday:
                    idBossDay = 3;
                    break;
                case DayOfWeek.Thursday:
                    idBossDay = 4;
                    break;
                case DayOfWeek.Friday:
                    idBossDay = 5;
                    break;
                case DayOfWeek.Saturday:
                    idBossDay = 6;
                    break;
            }
            //boss hp状态只取五个状态
            nBossHpStateCount = Singleton<StaticDataPool>.Instance.staticWorldBossHpPool._datapool.Count;
            //  静态表WorldBossClient
            mWordBossClientVo = Singleton<StaticDataPool>.Instance.staticWorldBossClientVoPool.GetVoData(idBossDay);
        }
        public void SetWorldbossUnit(WorldbossUnit wbn){
            // HP is copied only when it is positive, so a message carrying 0 keeps the previous
            // value; for example a bossHp of 0 leaves fBossCurHp unchanged.
            if (wbn.bossHp>0)  //  boss血量不为0
            {
                fBossCurHp = wbn.bossHp;            //  boss当前hp
            }
            if (wbn.bossMaxHp>0)
            {
                fBossMaxHp = wbn.bossMaxHp;         // boss 最大hp
            }

            /// <summary>
            /// 战斗对象操作 增加/刪除
            /// </summary>
            /// 
            if (wbn.role != null)
            {
                // opt 0 adds a player, but never the local account, because its hero is goMyHero.
                // CreateAthletic ignores duplicates and anything past the cap.
                if (wbn.role.rid != GameMain.Instance.dataPool.acountInfo.rolerId && wbn.role.opt == 0) // 增加玩家 
                {
                    CreateAthletic(wbn.role.avatarId, wbn.role.name, wbn.role.rid, wbn.role.rank);
                }
                // After removing a player, one random role from the pending pool is added to keep
                // the crowd filled.
                if (wbn.role.opt == 1)  //  删除玩家
                {
                    DeleteAthletic(wbn.role.rid);
                    AddRandomAthleticInRoles();
                }
            }
            /// <summary>
            /// boss胜处理逻辑
            /// </summary>
            if (wbn.rid != 0 && wbn.damage != 0 && wbn.rid != GameMain.Instance.dataPool.acountInfo.rolerId)
            {
                SetAthleticLogic(wbn.rid, wbn.damage);
            }
            /// <summary>
            /// 击杀boss角色逻辑
            /// </summary>
            if (wbn.killerRid != 0) //  boss 死亡
            {
                // Switching to bossDie makes Update call KillerPKBoss. SetBossDieState hides every
                // player before CreateKillerModel shows only the killer, so this order matters.
                CurBossManager.current.SwitchState(BossCurLevelState.bossDie);
                fBossDieCurHp = wbn.bossHp;             //  boss死后回血 当前hp
                fBossMaxHp = wbn.bossMaxHp;            // boss 死后回血 最大hp 
                Debugger.Log("boss复活后当前血量为:"+fBossCurHp+",总血量:"+fBossMaxHp);
                SetBossDieState();
                CreateKillerModel(wbn.killerRid);
            }
            //  处理排行服务器时序问题 刷新排名
            if (wbn != null && wbn.role != null && wbn.role.rank != null && goMyHero != null ) {
                GameObject top_hud =  goMyHero.transform.Find("top_hud(Clone)").gameObject;
                SetCrownIcon(top_hud, Singleton<DataPool>.Instance.armyMgr.bossUnit.role.rank);
                SetRankLabel(top_hud, Singleton<DataPool>.Instance.armyMgr.bossUnit.role.rank);
            }
        }
        /// <summary>
        /// Leaves the fight: closes the fight panel, destroys every other player's model and the
        /// player's own hero, then moves the level to its end state.
        /// </summary>
        public void ReturnPkPanel(){
            GameTools.ClosePanelID(PANEL_ID.BossFightPanelV2);
            DestroyAthletics();
            NGUITools.Destroy(goMyHero);
            CurBossManager.current.SwitchState(BossCurLevelState.end, new object[] { });
        }
        /// <summary>
        /// Per-frame driver; the owning behaviour must call it each frame. Other players only run
        /// during the fight state of the BossBattle activity, and the killer is only handled in the
        /// bossDie state.
        /// </summary>
        public void Update(){
            /// <summary>
            /// 烟雾动画播放完后 播放复活
            /// </summary>
            if (animatorSmog != null)
            {
                // A normalized time of 1 or more on layer 0 means the current smoke clip has
                // played through once; the smoke is then hidden and, when the flag is set,
                // portraits start.
                if (animatorSmog.GetCurrentAnimatorStateInfo(0).normalizedTime >= 1)
                {
                    PlaySmogAndRevive(bPlayLiHui);
                }
            }
            // Called every frame regardless of state; it does nothing unless BHeroPkBoss is set.
            PKBoss();
            if (CurBossManager.current.curLevelState == BossCurLevelState.fight && Singleton<ActivityModel>.Instance.curType == ActivityModel.BossActivityType.BossBattle)
            {
                /// <summary>
                /// 玩家与官员跑步到boss处理
                /// </summary>
                if (listAthletics != null)
                {
                    for (int i = 0; i < listAthletics.Count; i++)
                    {
                        AthleticsLogic(i);
                    }
                }
            }
            if (CurBossManager.current.curLevelState == BossCurLevelState.bossDie)
            {
                KillerPKBoss();
            }
        }

        /// <summary>
        /// The prefab path is the boss prefix, a slash and the boss id from the day's detail row;
        /// id 3 yields prefix + "/3". A missing row or missing "BossP&amp;S" node leaves the boss
        /// unplaced and the smoke and effect uncreated.
        /// </summary>
        public void CreateBoss(){
            WorldBossDetailVo vo = Singleton<StaticDataPool>.Instance.staticWorldBossDetailVoPool.GetVoData(idBossDay);
            if (vo != null){
                int id = vo.boss_id;
                string bossUrl = GameTools.GetArrStringToString(new string[] { ResourcePath.Model.Boss.prePath, "/", id.ToString() });
                prefabBoss = UnitySingleton<ResourcesManager>.Instance.loadImmediate(bossUrl, CyraNia.Resource.ResourceType.ASSET);
                goBoss = UnityEngine.Object.Instantiate(prefabBoss.Asset) as GameObject;
                GameObject bossNode = GameObject.Find("BossP&S");
                if (goBoss != null && bossNode != null){
                    Transform bossTransform = goBoss.transform;
                    bossTransform.parent = bossNode.transform;
                    bossTransform.localPosition = Vector3.zero;
                    bossTransform.localRotation = Quaternion.identity;
                    // Assigns the scale to itself, so the prefab scale is kept.
                    bossTransform.localScale = goBoss.transform.localScale;
                    // Requires MeshRenderer and SkeletonAnimation on the boss prefab; it starts on
                    // the looping first HP stage.
                    goBoss.GetComponent<MeshRenderer>().sortingLayerName = "Army";
                    goBoss.GetComponent<SkeletonAnimation>().loop = true;
                    goBoss.GetComponent<SkeletonAnimation>().AnimationName = BossState.boss_blood01.ToString();
                    //烟雾的资源
                    prefabSmog = UnitySingleton<ResourcesManager>.Instance.loadImmediate("battle/FX/BossFx/BOSS_zhandouyanwu", CyraNia.Resource.ResourceType.ASSET);
                    goSmog = UnityEngine.Object.Instantiate(prefabSmog.Asset) as GameObject;
                    Transform goSmogTransform = goSmog.transform;
                    goSmogTransform.parent = goBoss.transform;
                    goSmogTransform.localPosition = Vector3.zero;
                    goSmogTransform.localRotation = Quaternion.identity;
                    goSmogTransform.localScale = goSmog.transform.localScale;
                    // Each smoke child is expected to carry a SpriteRenderer; all of them are
                    // moved to the FX sorting layer.
                    for (int i = 0; i < goSmog.transform.childCount; i++) {
                        goSmog.transform.GetChild(i).GetComponent<SpriteRenderer>().sortingLayerName = SortingLayerName.FX.ToString();
                    }
                    // The smoke stays hidden until a runner reaches the boss.
                    goSmog.SetActive(false);
                    animatorSmog = goSmog.transform.GetChild(0).GetComponent<Animator>();

                    // The effect path comes from the client config loaded in Init. Its children
                    // named "2" to "5" are switched on by HP stage.
                    ruEff = UnitySingleton<ResourcesManager>.Instance.loadImmediate(mWordBossClientVo.stateEffect, CyraNia.Resource.ResourceType.ASSET);
                    goBossEff = UnityEngine.Object.Instantiate(ruEff.Asset) as GameObject;
                    Transform goBossEffTransform = goBossEff.transform;
                    goBossEffTransform.parent = goBoss.transform;
                    goBossEffTransform.localPosition = Vector3.zero;
                }
            }
        }
            
        /// <summary>
        /// 添加RankLabelHud
        /// </summary>
        /// <returns>The top hud.</returns>
        /// <param name="go">Go.</param>
        GameObject AddTopHud(GameObject go) {
            GameObject top_hud = UnityEngine.Object.Instantiate( Resources.Load(ResourcePath.dargHero_topHUDValue_path) ) as GameObject;
            top_hud.layer = LayerMask.NameToLayer("Default");
            top_hud.transform.parent = go.transform;
            top_hud.transform.localPosition = new Vector3(-2.63f,11.4f,0);
            top_hud.transform.localScale = new Vector3(1,1,1);

            return top_hud;
        }

        /// <summary>
        /// 初始化挂在英雄模型下面的 SpriteRenderer组件
        /// <param name = "topHud">挂载的模型</param>
        /// </summary>
        void InitTopHud(GameObject topHud, List<int> listRank) {   
            // Resets the HUD to show nothing: Default layer on every descendant, root sprite
            // hidden, each direct child inactive. Crown and label are then switched on only if the
            // rank data qualifies.
            ChangeLayerForDefault(topHud);
            HideSpriteRendererForHud(topHud);
            for(int i = 0; i < topHud.transform.childCount; i++) {
                GameObject child_hud_node = topHud.transform.GetChild(i).gameObject;
                child_hud_node.SetActive(false);
            }
            SetCrownIcon(topHud, listRank);
            SetRankLabel(topHud, listRank);
        }

        /// <summary>
        /// 将所有子节点的层级递归设为Default
        /// </summary>
        /// <param name="parent">父模型节点</param>
        void ChangeLayerForDefault(GameObject parent) {
            // Depth-first recursion that ends at nodes with no children.
            if(parent == null || parent.transform.childCount <= 0) return;
            for(int i = 0; i < parent.transform.childCount; i++) {
                GameObject go = parent.transform.GetChild(i).gameObject;
                go.layer = LayerMask.NameToLayer("Default");
                ChangeLayerForDefault(go);
            }
        }

        /// <summary>
        /// 隐藏挂在Hud下面的 SpriteRenderer组件
        /// <param name = "top_hud">SpriteRenderer挂载的模型父节点</param>
        /// </summary>
        void HideSpriteRendererForHud(GameObject top_hud) {
            if(top_hud == null) return;
            SpriteRenderer render = top_hud.GetComponent<SpriteRenderer>();
            if(render == null) return;
            render.enabled = false;
        }

        /// <summary>
        /// <param name = "topHud">HudIcon的model父节点</param>
        /// <param name = "listRank">服务器发的topHud的对应信息</param>
        /// 将皇冠名次赋值, ServerRank : Hero Rank --> 1 : 1 ; 2 : 2 ; 3 : 3 ; 其他7代表1名-Hero无icon
        /// </summary>
        void SetCrownIcon(GameObject topHud, List<int> listRank) {
            if(topHud == null) return;
            GameObject go = topHud.transform.Find("crownIcon").gameObject;
            SpriteRenderer render = go.GetComponent<SpriteRenderer>();
            if(render == null) return;

            int nowRank = GetListMinValue(listRank);
            Debugger.Log("-- silent -- rankNo my is " + nowRank);
            switch(nowRank) {
                case 1:
                    render.sprite = NGUITools.LoadAsset<Sprite>(ResourcePath.Icon.crown1);
                    go.SetActive(true);
                    break;
                case 2:
                    render.sprite = NGUITools.LoadAsset<Sprite>(ResourcePath.Icon.crown2);
                    go.SetActive(true);
                    break;
                case 3:
                    render.sprite = NGUITools.LoadAsset<Sprite>(ResourcePath.Icon.crown3);
                    go.SetActive(true);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// 设置模型Hud的Label效果
        /// </summary>
        /// <param name="topHud">HudIcon的model父节点</param>
        /// <param name="listRank">服务器发的topHud的对应信息</param>
        void SetRankLabel(GameObject topHud, List<int> listRank){
            if(topHud == null) return;
            GameObject go = topHud.transform.Find("rankLabel").gameObject;
            TextMesh render = go.GetComponent<TextMesh>();
            if(render == null) return;
          
            int nowPos = GetListMinIndex(listRank);
            int nowRank = GetListMinValue(listRank);
            if(nowRank != -1 && nowPos != -1) {
                render.text = GameTools.GetErrCodeText(3062 + nowPos, new string[] { nowRank.ToString() });
                go.SetActive(true);
            }
        }

        /// <summary>
        /// 获取list列表中的最小值, 
        /// </summary>
        /// <returns><c>-1</c>, if get list min value was errored, <c>else</c> got list min value.</returns>
        /// <param name="list">List.</param>
        int GetListMinValue(List<int> list) {
            if(list.Count < 0) return -1;
            int min = 31;
            for(int i = 0; i < list.Count; i++) {
                if(min > list[i] && list[i] != -1) {
                    min = list[i];
                }
            }
            if(min == 31) min = -1;
            return min;
        }

        /// <summary>
        /// 获取list列表中的最小值的索引, 
        /// </summary>
        /// <returns><c>-1</c>, if get list min value was errored, <c>else</c> got list min index.</returns>
        /// <param name="list">List.</param>
        int GetListMinIndex(List<int> list) {
            // Uses the same filter as GetListMinValue but returns the position. With the strict
            // comparison, ties keep the earlier index; for [3, 3] it returns 0.
            if(list.Count < 0) return -1;
            int index = 0;
            int min = 31;
            for(int i = 0; i < list.Count; i++) {
                if(min > list[i] && list[i] != -1) {                
                    min = list[i];
                    index = i;
                }
            }
            if(min == 31) index = -1;
            return index;
        }


        /// <summary>
        /// 创建玩家模型
        /// </summary>
        public void CreateMyHero(int soulID, string heroName, List<int> listRank)
        {
            targetUnit = Singleton<HeroResUnitPool>.Instance.LoadHeroRes(soulID);
            //  加载玩家
            goMyHero = UnityEngine.Object.Instantiate(targetUnit.Asset) as GameObject;
            goMyHero.transform.position = vHeroBirthPos[1];
            // The object is named "<soulID>:<config name>", e.g. "105:" followed by the config
            // name of hero 105.
            goMyHero.transform.name = soulID + ":" + Singleton<StaticDataPool>.Instance.configHeroPool._datapool.Find(delegate(ConfigHeroVo t) { return t.id == soulID; }).name;
            /// <summary>
            /// 动画对象
            /// </summary>
            AnimatorMgr animMgr = goMyHero.GetComponent<HeroControl>().animatorMgr;
            goMyHeroAnim = Singleton<HeroResUnitPool>.Instance.AddHeroAnimModelGameObject(soulID, animMgr.gameObject);
            SkeletonAnimation sa = goMyHeroAnim.GetComponent<SkeletonAnimation>();
            sa.loop = true;
            sa.AnimationName = AnimationClipNameEnum.stand.ToString();
            /// <summary>
            /// ///英雄名字
            /// </summary>
            GameObject goName = Singleton<HeroResUnitPool>.Instance.AddHeroNameGameObject(goMyHero);
            goName.transform.localPosition = new Vector3(0.18f, 8.81f, 0);
            goName.transform.Find("text_name").gameObject.GetComponent<TextMesh>().text = heroName;
            ReadyFightScene_DragHeroGrid dragHero = goMyHero.GetComponent<ReadyFightScene_DragHeroGrid>();
            // Unity's bool conversion on a component is false when it is missing or destroyed.
            if (dragHero)
            {
                GameObject.Destroy(dragHero);
            }
            AddBoxCollider(goMyHero);

            InitTopHud(AddTopHud(goMyHero), listRank);
        }


        /// <summary>
        /// 创建主将
        /// </summary>
        private Athletics CreateAthletics(int soulId, string heroName, long rid, List<int> listRank)
        {
            ResourceUnit targetUnitLocal = Singleton<HeroResUnitPool>.Instance.LoadHeroRes(soulId);
            Athletics newAthletics = new Athletics();
            newAthletics.goAthletics = UnityEngine.Object.Instantiate(targetUnitLocal.Asset) as GameObject;
            // A failed instantiate is only logged; the steps after it still run on the result.
            if (newAthletics.goAthletics == null) {
                Debugger.LogError("获得模型资源错误！模型资源id为" + soulId +"资源路径为"+targetUnitLocal.Asset);
            }
            listTargetUnit.Add(targetUnitLocal);
            posIndex++;
            if (posIndex > 2)
            {
                posIndex = 0;
            }
            newAthletics.goAthletics.transform.position = vHeroBirthPos[posIndex];
            newAthletics.goAthletics.transform.name = soulId + ":" + Singleton<StaticDataPool>.Instance.configHeroPool._datapool.Find(delegate(ConfigHeroVo t) { return t.id == soulId; }).name;
            /// <summary>
            /// 动画对象
            /// </summary>
            AnimatorMgr animMgr = newAthletics.goAthletics.GetComponent<HeroControl>().animatorMgr;
            newAthletics.goAthleticsAnim = Singleton<HeroResUnitPool>.Instance.AddHeroAnimModelGameObject(soulId, animMgr.gameObject);
            SkeletonAnimation sa = newAthletics.goAthleticsAnim.GetComponent<SkeletonAnimation>();
            /// <summary>
            /// ///英雄名字
            /// </summary>
            GameObject goName = Singleton<HeroResUnitPool>.Instance.AddHeroNameGameObject(newAthletics.goAthletics);
            goName.transform.localPosition = new Vector3(0.18f, 8.81f, 0);
            goName.transform.Find("text_name").gameObject.GetComponent<TextMesh>().text = heroName;
            ReadyFightScene_DragHeroGrid dragHero = newAthletics.goAthletics.GetComponent<ReadyFightScene_DragHeroGrid>();
            if (dragHero)
            {
                GameObject.Destroy(dragHero);
            }
            AddBoxCollider(newAthletics.goAthletics);
            sa.loop = true;
            sa.AnimationName = AnimationClipNameEnum.stand.ToString();
            newAthletics.bPKBoss = true;
            newAthletics.nAtkBossHpNum = 0;
            newAthletics.rid = rid;
            newAthletics.soulID = soulId;
            // Stays hidden until SetShowAnotherPlayer or CreateKillerModel activates it.
            newAthletics.goAthletics.SetActive(false);
            newAthletics.name = heroName;
            // The rank HUD is added only with rank data; a killer model created without ranks has
            // none.
            if(listRank != null) {
                newAthletics.listRank = listRank;
                InitTopHud(AddTopHud(newAthletics.goAthletics), listRank);
            }
            return newAthletics;
        }
        //-----------------add hitBox by 15.6.1------------------------
        /// <summary>
        /// 删除所有碰撞盒子
        /// </summary>
        /// <param name="go"></param>
        private void RemoveAllBoxColliderOr2D(GameObject go)
        {
            List<BoxCollider2D> listBox2D = go.GetComponents<BoxCollider2D>().ToList();
            for (int i = 0; i < listBox2D.Count; i++) {
                UnityEngine.Object.DestroyImmediate(listBox2D[i]);
            }
            List<BoxCollider> listBox = go.GetComponents<BoxCollider>().ToList();
            for (int i = 0; i < listBox.Count; i++) {
                UnityEngine.Object.DestroyImmediate(listBox[i]);
            }
        }
        /// <summary>
        /// 增加碰撞盒子
        /// </summary>
        /// <param name="go"></param>
        private void AddBoxCollider(GameObject go)
        {
            RemoveAllBoxColliderOr2D(go);
            var heroControl = go.GetComponent<HeroControl>();
            if (heroControl)
            {
                BoxCollider heroBox = go.AddComponent<BoxCollider>();
                heroBox.center = heroControl.hero_Meta_Info.box3Center;
                heroBox.size = heroControl.hero_Meta_Info.box3Size;
            }
            else
            {
                Debugger.LogError(GameTools.GetArrStringToString(new string[] { go.name, " no exist !!!" }));
            }
        }
        //---------------------------------------------------------------

        /// <summary>
        /// 创建击杀boss的模型
        /// </summary>
        /// <param name="rid">击杀boss之人的id</param>
        public void CreateKillerModel(long rid)
        {
            /// <summary>
            /// 如果是官员
            /// </summary>
            if (listAthletics != null && listAthletics.Count > 0)
            {
                Athletics killerAthletics = null;
                // Only soul id, name and rank list are reused; the runner's own GameObject is left
                // as it is.
                killerAthletics = listAthletics.Find(delegate(Athletics p) { return p.rid == rid; });
                if (killerAthletics != null)
                {
                    AthleticsKiller = CreateAthletics(killerAthletics.soulID, killerAthletics.name, rid, killerAthletics.listRank);
                }
            }

            if (AthleticsKiller == null)
            {
                if (rid != GameMain.Instance.dataPool.acountInfo.rolerId && AthleticsKiller == null)
                {
                    /// <summary>
                    /// 如果是从boss 状态信息列表里找
                    /// </summary>
                    WbRoleUnit athletics = null;
                    // Roles taken by AddRandomAthleticInRoles or removed in CreateAthleticALL are
                    // no longer in this pool, so such a killer is not found here.
                    athletics = bossTestPanelData.roles.Find(delegate(WbRoleUnit p) { return p.rid == rid; });
                    if (athletics != null)
                    {
                        Athletics newAthletics = CreateAthletics(athletics.avatarId, athletics.name, athletics.rid, athletics.rank);
                        if (newAthletics != null)
                        {
                            AthleticsKiller = newAthletics;
                        }
                    }
                }
                else//  如果是自已，每次都创建一个新对象；超过player数量则模型不会销毁，要销毁早鸟界面或重新进入早鸟界面进行清理
                {
                    Athletics newAthletics = null;
                    if (bossUnit.role != null && bossUnit.role.rank != null)
                    {
                        newAthletics = CreateAthletics(GameMain.Instance.dataPool.roleModel.avatarId, Singleton<DataPool>.Instance.roleInfo.nickname, rid, bossUnit.role.rank);
                    }
                    else
                    {
                        newAthletics = CreateAthletics(GameMain.Instance.dataPool.roleModel.avatarId, Singleton<DataPool>.Instance.roleInfo.nickname, rid, null);
                    }
                    if (newAthletics != null)
                    {
                        AthleticsKiller = newAthletics;
                    }
                }
            }
            // The camera is moved to x = 80 to frame the kill. Without a killer model the boss die
            // animation is played directly.
            Transform transCamera = goCamera.transform;
            goCamera.transform.position = new Vector3(80, transCamera.position.y, transCamera.position.z);
            if (AthleticsKiller != null)
            {
                AthleticsKiller.goAthletics.SetActive(true);
                AthleticsKiller.bPKBoss = true;
            }
            else
            {
                // With no killer model, the boss death animation starts after a delay of 2 through
                // the real-time event manager.
                UnitySingleton<RealTimeEventManager>.Instance.AddTimeEvent(2, PlayBossDieAnimation);
            }
        }

        /// <summary>
        /// 奇遇: 创建其他官员
        /// </summary>
        public void CreateAthletic(int nAvatarId, string PlayerName, long rid, List<int> listRank)
        {
            if (listAthletics.Count < nMaxAthleticNum)
            {
                var athletics = listAthletics.Find(delegate(Athletics p) { return p.rid == rid; });
                if (athletics == null) {
                    Athletics newAthletics = CreateAthletics(nAvatarId, PlayerName, rid, listRank);
                    if (newAthletics != null) {
                        listAthletics.Add(newAthletics);
                    }
                }
            }
        }

        /// <summary>
        /// 奇遇：从列表中删除一个官员
        /// </summary>
        public void DeleteAthletic(long rid)
        {
            if (listAthletics != null && listAthletics.Count > 0)
            {
                Athletics use = listAthletics.Find(delegate(Athletics p) { return p.rid == rid; });
                if (use != null)
                {
                    use.bPKBoss = false;
                    NGUITools.Destroy(use.goAthletics);
                    listAthletics.Remove(use);
                }
            }
        }

        /// <summary>
        /// 奇遇：对战玩家小于10人则全部创建
        /// </summary>
        public void CreateAthleticALL()
        {
            /// <summary>
            /// 移除自己，自已是单独的对象
            /// </summary>
            if (bossTestPanelData.roles != null)
            {
                for (int i = 0; i < bossTestPanelData.roles.Count; i++)
                {
                    if (bossTestPanelData.roles[i].rid == GameMain.Instance.dataPool.acountInfo.rolerId)
                    {
                        bossTestPanelData.roles.RemoveAt(i);
                    }
                }
                if (bossTestPanelData.roles.Count < nMaxAthleticNum)
                {
                    for (int i = 0; i < bossTestPanelData.roles.Count; i++)
                    {
                        if (listAthletics.Find(delegate(Athletics p) { return p.rid == bossTestPanelData.roles[i].rid; }) == null)
                        {
                            Athletics newAthletics = CreateAthletics(bossTestPanelData.roles[i].avatarId, bossTestPanelData.roles[i].name, bossTestPanelData.roles[i].rid, bossTestPanelData.roles[i].rank);
                            if (newAthletics != null)
                            {
                                listAthletics.Add(newAthletics);
                            }
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < nMaxAthleticNum; i++)
                    {
                        AddRandomAthleticInRoles();
                    }
                }
            }
        }
        /// <summary>
        /// 奇遇：随机添加一个官员
        /// </summary>
        public void AddRandomAthleticInRoles()
        {
            if (bossTestPanelData.roles.Count > 0)
            {
                int nTarget = UnityEngine.Random.Range(0, bossTestPanelData.roles.Count);
                if (listAthletics.Find(delegate(Athletics p) { return p.rid == bossTestPanelData.roles[nTarget].rid; }) == null)
                {
                    Athletics newAthletics = CreateAthletics(bossTestPanelData.roles[nTarget].avatarId, bossTestPanelData.roles[nTarget].name, bossTestPanelData.roles[nTarget].rid, bossTestPanelData.roles[nTarget].rank);
                    if (newAthletics != null)
                    {
                        listAthletics.Add(newAthletics);
                    }
                    bossTestPanelData.roles.RemoveAt(nTarget);
                }
            }
        }

        /// <summary>
        /// 主将回到出生点
        /// </summary>
        public void SetHeroToBirthPos()
        {
            if (goMyHero)
            {
                goMyHero.gameObject.SetActive(true);
                goMyHero.transform.position = vHeroBirthPos[1];
                SkeletonAnimation sa = goMyHeroAnim.GetComponent<SkeletonAnimation>();
                sa.loop = true;
                sa.AnimationName = AnimationClipNameEnum.stand.ToString();

                if (goCamera){
                    var cameraPos = goCamera.transform.position;
                    cameraPos.x = 40f;
                    goCamera.transform.position = cameraPos;
                }
            }
        }

        /// <summary>
        /// 摧毁官员
        /// </summary>
        public void DestroyAthletics()
        {
            for (int i = 0; i < listAthletics.Count; i++)
            {
                listAthletics[i].bPKBoss = false;
                NGUITools.Destroy(listAthletics[i].goAthletics);
            }
            listAthletics.Clear();
        }

        /// <summary>
        /// 处理官员状态
        /// </summary>
        /// <param name="rid"></param>
        /// <param name="nDamage"></param>
        public void SetAthleticLogic(long rid, int nDamage)
        {
            if (listAthletics != null && listAthletics.Count > 0)
            {
                Athletics use = listAthletics.Find(delegate(Athletics p) { return p.rid == rid; });
                if (use != null)
                {
                    use.bPKBoss = true;
                    use.nAtkBossHpNum = nDamage;
                }
            }
        }

        /// <summary>
        /// 设置boss初始显示
        /// </summary>
        public void SetBossInitState()
        {
            goBoss.GetComponent<SkeletonAnimation>().AnimationName =  BossState.boss_blood01.ToString();
            goBoss.GetComponent<SkeletonAnimation>().loop = true;            
            goBossEff.transform.Find("5").gameObject.SetActive(false);
            goBossEff.transform.Find("4").gameObject.SetActive(false);
            goBossEff.transform.Find("3").gameObject.SetActive(false);
            goBossEff.transform.Find("2").gameObject.SetActive(false);
            mBossState = BossState.none;
        }

        /// <summary>
        /// 玩家显示及隐藏
        /// </summary>
        /// <param name="bview"></param>
        public void SetShowPlayer(bool bView)
        {
            if (goMyHero){  goMyHero.SetActive(bView); }
        }

        /// <summary>
        /// 其他官员显示及隐藏
        /// </summary>
        /// <param name="bView"></param>
        public void SetShowAnotherPlayer(bool bView)
        {
            foreach (var athletics in listAthletics)
            {
                if (athletics.goAthletics != null)
                {
                    athletics.goAthletics.SetActive(bView);
                    athletics.bPKBoss = bView;
                }
            }
        }

        /// <summary>
        /// 重置玩家与boss
        /// </summary>
        public void InitAll()
        {
            BHeroPkBoss = false;
            SetHeroToBirthPos();
            SetBossInitState();
        }

        /// <summary>
        /// boss背景死亡显示
        /// </summary>
        public void SetBossDieState()
        {
            /// <summary>
            /// 关闭界面复活概率判断
            /// </summary>
            BHeroPkBoss = false;
            foreach (var panel in GameTools.listOpenPanels)
            {
                panel.Hide();
            }
            GameTools.listOpenPanels.Clear();
            Singleton<DataPool>.Instance.armyMgr.SetShowAnotherPlayer(false);
            Singleton<DataPool>.Instance.armyMgr.SetShowPlayer(false);
            UnitySingleton<RealTimeEventManager>.Instance.ReleaseTimeEvent(SetDisable);
            UnitySingleton<RealTimeEventManager>.Instance.ReleaseTimeEvent(ShowBaoyi);
            UnitySingleton<RealTimeEventManager>.Instance.ReleaseTimeEvent(SetBaoYiDisable);
            bPlayLiHui = false;
            // Reading liHui may create the portrait node if none exists.
            liHui.SetActive(false);
            baoYiLiHui.SetActive(false);
            data = null;
        }

        /// <summary>
        /// 刷新背景
        /// </summary>
        /// <param name="hp"></param>
        public void UpdateBossHpState(float hp)
        {
            //动画状态控制
            for (int n = 0; n < nBossHpStateCount; n++)
            {
                if (hp <= mWordBossClientVo.state5 && mBossState != BossState.boss_blood05)
                {
                    goBoss.GetComponent<SkeletonAnimation>().AnimationName = BossState.boss_blood05.ToString();
                    goBoss.GetComponent<SkeletonAnimation>().loop = true;
                    goBossEff.transform.Find("5").gameObject.SetActive(true);
                    goBossEff.transform.Find("4").gameObject.SetActive(true);
                    goBossEff.transform.Find("3").gameObject.SetActive(true);
                    goBossEff.transform.Find("2").gameObject.SetActive(true);
                    mBossState = BossState.boss_blood05;
                }
                else if (hp > mWordBossClientVo.state5 && hp <= mWordBossClientVo.state4 && mBossState != BossState.boss_blood04)
                {
                    goBoss.GetComponent<SkeletonAnimation>().AnimationName = BossState.boss_blood04.ToString();
                    goBoss.GetComponent<SkeletonAnimation>().loop = true;
                    goBossEff.transform.Find("4").gameObject.SetActive(true);
                    goBossEff.transform.Find("3").gameObject.SetActive(true);
                    goBossEff.transform.Find("2").gameObject.SetActive(true);
                    mBossState = BossState.boss_blood04;
                }
                else if (hp > mWordBossClientVo.state4 && hp <= mWordBossClientVo.state3 && mBossState != BossState.boss_blood03)
                {
                    goBoss.GetComponent<SkeletonAnimation>().AnimationName = BossState.boss_blood03.ToString();
                    goBoss.GetComponent<SkeletonAnimation>().loop = true;
                    goBossEff.transform.Find("3").gameObject.SetActive(true);
                    goBossEff.transform.Find("2").gameObject.SetActive(true);
                    mBossState = BossState.boss_blood03;
                }
                else if (hp > mWordBossClientVo.state3 && hp <= mWordBossClientVo.state2 && mBossState != BossState.boss_blood02)
                {
                    goBoss.GetComponent<SkeletonAnimation>().AnimationName = BossState.boss_blood02.ToString();
                    goBoss.GetComponent<SkeletonAnimation>().loop = true;
                    goBossEff.transform.Find("2").gameObject.SetActive(true);
                    mBossState = BossState.boss_blood02;
                }
                else if (hp > mWordBossClientVo.state2 && hp <= mWordBossClientVo.state1 && mBossState != BossState.boss_blood01)
                {
                    goBoss.GetComponent<SkeletonAnimation>().AnimationName = BossState.boss_blood01.ToString();
                    goBoss.GetComponent<SkeletonAnimation>().loop = true;
                    mBossState = BossState.boss_blood01;
                }
                else if (hp == 0)
                {
                    goBoss.GetComponent<SkeletonAnimation>().AnimationName = BossState.boss_die.ToString();
                    goBoss.GetComponent<SkeletonAnimation>().loop = false;

                }
            }
        }

        /// <summary>
        /// 设置人物开始攻击
        /// </summary>
        private void PKBoss()
        {
            if (goMyHero != null && BHeroPkBoss)
            {
                /// <summary>
                /// 开始移动玩家
                /// </summary>
                goMyHero.transform.Translate(Vector3.right * Time.deltaTime * heroMoveSpeed);
                /// <summary>
                /// 开始移动相机
                /// </summary>
                Vector3 transCamera = goCamera.transform.position;
                if (transCamera.x < nCamreaMaxDistance)
                {
                    goCamera.transform.Translate(Vector3.right * Time.deltaTime * heroMoveSpeed);
                }
                SkeletonAnimation sa = goMyHeroAnim.GetComponent<SkeletonAnimation>();
                // The run clip is assigned only when it changes, so the loop is not restarted each
                // frame.
                if (sa.AnimationName != AnimationClipNameEnum.run.ToString())
                {
                    sa.loop = true;
                    sa.AnimationName = AnimationClipNameEnum.run.ToString();
                }

                Vector3 p = goMyHero.transform.position;
                if (p.x > goBoss.transform.position.x - fHeroToBossDistance)//英雄与boss距离
                {
                    /// <summary>
                    /// 玩家停止攻击
                    /// </summary>
                    BHeroPkBoss = false;
                    goMyHero.gameObject.SetActive(false);
                    if (!goSmog.activeSelf)
                    {
                        goSmog.SetActive(true);
                    }
                    Singleton<DataPool>.Instance.armyMgr.BStartBossRetention = false;
                    /// <summary>
                    /// 发送战斗请求 计算伤害
                    /// </summary>
                    Core.GGameMsgProcess.GetInstance().SendPKMessage();
                }
            }
        }

        /// <summary>
        /// 设置人物开始攻击
        /// </summary>
        private void KillerPKBoss()
        {            
            if (AthleticsKiller != null && AthleticsKiller.bPKBoss)
            {                
                SkeletonAnimation sa = AthleticsKiller.goAthleticsAnim.GetComponent<SkeletonAnimation>();
                Vector3 p = AthleticsKiller.goAthletics.transform.position;
                AthleticsKiller.goAthletics.transform.position = new Vector3(goBoss.transform.position.x - fHeroToBossDistance - 10, vHeroBirthPos[1].y, p.z);//靠近Boss
                sa.loop = false;
                SkeletonDataAsset skda = sa.skeletonDataAsset;
                Spine.SkeletonData skd = skda.GetSkeletonData(false);

                string attackName = null;
                for (int i = 0; i < skd.Animations.Count; i++)
                {
                    // Case-sensitive substring search; the first match in the skeleton's animation
                    // order wins.
                    if (skd.Animations[i].name.IndexOf("Attack") != -1)
                    {
                        attackName = skd.Animations[i].name;
                        break;
                    }
                }
                sa.AnimationName = attackName;                
                // A new Complete handler is added on each call.
                sa.state.Complete += delegate (Spine.AnimationState state, int trackIndex, int loopCount)
                {
                    sa.AnimationName = AnimationClipNameEnum.stand.ToString();
                };

                UnitySingleton<RealTimeEventManager>.Instance.AddTimeEvent(2, PlayBossDieAnimation);
                AthleticsKiller.bPKBoss = false;                               
            }
        }

        /// <summary>
        /// 官员跑向boss，攻击后回到出生点
        /// </summary>
        /// <param name="index">官员索引</param>
        private void AthleticsLogic(int index)
        {
            Athletics athletics = listAthletics[index];
            if (athletics.goAthletics != null && athletics.bPKBoss && athletics.nAtkBossHpNum != 0)
            {
                athletics.goAthletics.transform.Translate(Vector3.right * Time.deltaTime * heroMoveSpeed);
                SkeletonAnimation sa = athletics.goAthleticsAnim.GetComponent<SkeletonAnimation>();
                if (sa.AnimationName != AnimationClipNameEnum.run.ToString())
                {
                    sa.loop = true;
                    sa.AnimationName = AnimationClipNameEnum.run.ToString();
                }

                Vector3 p = athletics.goAthletics.transform.position;
                if (p.x > goBoss.transform.position.x - fHeroToBossDistance)//官员与boss距离
                {
                    athletics.nAtkBossHpNum = 0;
                    athletics.goAthletics.SetActive(false);
                    if (!goSmog.activeSelf)
                    {
                        goSmog.SetActive(true);
                    }
                    athletics.goAthletics.SetActive(true);
                    posIndex++;
                    if (posIndex > 2)
                    {
                        posIndex = 0;
                    }
                    athletics.goAthletics.transform.position = vHeroBirthPos[posIndex];
                    sa = athletics.goAthleticsAnim.GetComponent<SkeletonAnimation>();
                    sa.loop = true;
                    sa.AnimationName = AnimationClipNameEnum.stand.ToString();
                }
            }
        }

        /// <summary>
        /// 播放boss死亡动画
        /// </summary>
        void PlayBossDieAnimation()
        {
            Singleton<DataPool>.Instance.armyMgr.UpdateBossHpState(0);
            UnitySingleton<RealTimeEventManager>.Instance.AddTimeEvent(2, BossDiePlayOver); 
        }

        /// <summary>
        /// boss死亡动画播完
        /// </summary>
        void BossDiePlayOver()
        {
            if (Singleton<ActivityModel>.Instance.curType != ActivityModel.BossActivityType.BossRetention)
            {
                GameTools.CreateTip(1078);
                Core.GGameMsgProcess.GetInstance().SendMessageGetBossMain(BossMainType.UpdateScence);
                if (AthleticsKiller != null)
                {
                    NGUITools.Destroy(AthleticsKiller.goAthletics);
                }
                AthleticsKiller = null;

                //  boss死后回血 当前血量
                fBossCurHp = fBossDieCurHp;
            }
            else
            {
                if (AthleticsKiller != null)
                {
                    NGUITools.Destroy(AthleticsKiller.goAthletics);
                }

                AthleticsKiller = null;
                //boss 时间更新回来
                bStartBossRetention = true;
            }
        }

        /// <summary>
        /// 播放烟雾
        /// </summary>
        public void PlaySmogAndRevive(bool bPlayLiHui)
        {
            goSmog.SetActive(false);
            if (bPlayLiHui)
            {
                PlaySoulLihui();
            }
        }

        /// <summary>
        /// 播放奇遇立绘
        /// </summary>
        private void PlaySoulLihui()
        {
            if (listCacheSoul.Count == 0)
            {
                //  boss死后获得碎片卡
                PersistentModel pm = PersistentModel.getPersistInstanceFightingOutside(PersistentModel.GetIdentity(PersistentModel.Kind._boss), new object[] { });
                listCacheSoul = pm.getListCacheSoul();
                /// <summary>
                /// 这个值释放时候的第一次读表结果，很重要！！若listCacheSoul.Count被创建一次赋值就完事了，不再赋值就传播不了update boss状态的order事件了
                /// </summary>
                nSoulNum = listCacheSoul.Count;
            }
            if (data == null && listCacheSoul.Count > 0)
            {
                liHui.SetActive(true);
                Singleton<UILiHuiManager>.Instance.SpawnJiNiangLiHui(liHui, listCacheSoul[0].soulId, UI_LiHui_Source.Battle_Use_Skill, false);
                //播放立绘动画
                data = UnitySingleton<RealTimeEventManager>.Instance.AddTimeEvent(lihuiDelayedTime, SetDisable);
            }
        }

        /// <summary>
        /// 关闭立绘
        /// </summary>
        public void SetDisable()
        {
            data = null;
            liHui.SetActive(false);
            Singleton<UILiHuiManager>.Instance.RemoveCurShowUnit();
            PanelUnit panelUnit = GameTools.OpenPanelID(PANEL_ID.BossFightPanelV2);
            panelUnit.mRoot.GetComponent<BossFightPanelV2>().playShowHarm(listCacheSoul[0]);
            listCacheSoul.RemoveAt(0);
            if (listCacheSoul.Count != 0)
            {
                PlaySoulLihui();
            }
            else
            {
                bPlayLiHui = false;
                //  奇遇boss 释放条件
                if (myPeekType == PeekType.PeekBoss)
                {
                    ShowRevivePanleProcess(nSoulNum * soulDieCD);
                    nSoulNum = 0;
                }
                //  早鸟boss 无释放条件
                else if (myPeekType == PeekType.None)
                {
                    UnitySingleton<RealTimeEventManager>.Instance.AddTimeEvent(baoyiDelayedTime, ShowBaoyi);
                }
            }
        }

        /// <summary>
        /// 播放安抚
        /// </summary>
        public void ShowBaoyi()
        {
            PersistentModel pm = PersistentModel.getPersistInstanceFightingOutside(PersistentModel.GetIdentity(PersistentModel.Kind._boss), new object[] { });
            List<CacheSoul> list = pm.getListCacheSoul();
            int n = UnityEngine.Random.Range(0, list.Count);
            baoYiLiHui.SetActive(true);
            Singleton<UILiHuiManager>.Instance.SpawnJiNiangLiHui(baoYiLiHui, list[n].soulId, UI_LiHui_Source.BookSoul, true);
            UnitySingleton<RealTimeEventManager>.Instance.AddTimeEvent(baoyiDelayedTime, SetBaoYiDisable);
        }

        /// <summary>
        /// 关闭宝易
        /// </summary>
        public void SetBaoYiDisable()
        {
            baoYiLiHui.SetActive(false);
            Singleton<UILiHuiManager>.Instance.RemoveCurShowUnit();
            if (dataShowDialog.bShowDialog)
            {
                StaticWorldBossTalkVo bossTalkVo = Singleton<StaticDataPool>.Instance.staticWorldBossTalkPool.GetStaticDataVo(dataShowDialog.hp);
                if (bossTalkVo == null) return;

                string path = GameTools.GetArrStringToString(new String[] { UI.battlePanelPath + "/" + UI.BossTalkDialogPanel });
                GameObject panelDialogPanel = GameTools.AddChildInitialize(Singleton<SceneMgr>.Instance.current.gameObject, path);
                BossTalkDialogPanel dialogScript = panelDialogPanel.GetComponent<BossTalkDialogPanel>();

                dialogScript.SetBossContent(idBossDay, bossTalkVo.boss_talk);
                dialogScript.clickSignal += HideBattleDialogPanel;

                PanelDialogPanel2 = GameTools.AddChildInitialize(Singleton<SceneMgr>.Instance.current.gameObject, path);
                BossTalkDialogPanel dialogScript2 = PanelDialogPanel2.GetComponent<BossTalkDialogPanel>();

                dialogScript2.SetContent(Singleton<DataPool>.Instance.roleInfo.avatarId, Singleton<DataPool>.Instance.roleInfo.nickname, bossTalkVo.player_talk);
                dialogScript2.clickSignal += HideBattleDialogPanel2;

                PanelDialogPanel2.SetActive(false);
                dataShowDialog.bShowDialog = false;
            }
            else
            {
                //显示战败提示界面
                HideBattleDialogPanel2();
            }
        }

        void HideBattleDialogPanel()
        {
            PanelDialogPanel2.SetActive(true);
        }

        void HideBattleDialogPanel2()
        {
            GameTools.OpenPanelID(PANEL_ID.BossWeakenPanel);
        }

        /// <summary>
        /// 显示复活倒计时
        /// </summary>
        public void ShowRevivePanleProcess(int time)
        {
            GameTools.ClosePanelID(PANEL_ID.BossWeakenPanel);
            if (time != 0)
            {
                PanelUnit panelUnit = GameTools.OpenPanelID(PANEL_ID.BossFightPanelV2);
                panelUnit.mRoot.GetComponent<BossFightPanelV2>().SetHarmPanelView(false);
                panelUnit.mRoot.GetComponent<BossFightPanelV2>().ShowAccountPanel(true, time);
            }
            else
            {
                Singleton<DataPool>.Instance.armyMgr.BStartBossRetention = true;
            }
        }
        /// <summary>
        /// 显示奖励卡牌描述
        /// </summary>
        public void ShowCardDes()
        {
            // Opens the lottery panel, which the card description is shown on.
            PanelUnit panelUnit = GameTools.OpenPanelID(PANEL_ID.BossLotteryPanel);
            panelUnit.mRoot.GetComponent<global::Assets.Scripts.Boss.BossLotteryPanel>().ShowCardDes();
        }
        /// <summary>
        /// 显示奖励卡牌描述
        /// </summary>
        public void ShowCardDescOne(int prizeId)
        {
            PanelUnit panelUnit = GameTools.OpenPanelID(PANEL_ID.BossLotteryPanel);
            panelUnit.mRoot.GetComponent<global::Assets.Scripts.Boss.BossLotteryPanel>().ShowCardDescOne(prizeId);
        }
        /// <summary>
        /// 显示倒计时
        /// </summary>
        public void ShowCountDown(bool isCountDownInMainUI)
        {
            // True shows the countdown inside the main UI on the BossTimePanel attached to button
            // 18; false opens the standalone time panel instead.
            if (isCountDownInMainUI)
            {
                PanelUnit panelMainUI = GameTools.OpenPanelID(PANEL_ID.MainUI2);
                //显示下面的倒计时
                panelMainUI.basePanel.btns[18].GetComponent<BossTimePanel>().SetShowTimeForPick();
            }
            else
            {
                PanelUnit panelUnit = GameTools.OpenPanelID(PANEL_ID.BossTimePanel);
                panelUnit.mRoot.GetComponent<BossTimePanel>().SetShowTime();
            }
        }
        /// <summary>
        /// 显示奖励卡池
        /// </summary>
        public void ShowLotteryData()
        {
            // Opens the lottery panel and has it display its reward pool.
            PanelUnit panelUnit = GameTools.OpenPanelID(PANEL_ID.BossLotteryPanel);
            panelUnit.mRoot.GetComponent<global::Assets.Scripts.Boss.BossLotteryPanel>().ShowLotteryData();
        }
    }
}
