/*
 * Drives a loading screen between battle levels in four weighted stages: releasing the previous
 * level's resources, loading the next level's assets, destroying timed instantiated models, and
 * loading the target scene asynchronously. For each stage, a helper manager fills two
 * index-aligned lists, one of callbacks and one of their argument arrays. The lists are wrapped in
 * a LoadRequest and queued on the panel. Update takes one request at a time, runs one callback per
 * frame and reports progress through Set. When a request completes, its finish callback starts the
 * next stage. The bar steps one percent per frame toward the stage target and maps that onto the
 * stage's share of the 0 to 100 total.
 */
using System.Collections;
using System.Collections.Generic;
using com.lorlatra.battlemodule;
using com.torlebex.xxjn.proto;
using UnityEngine;

public class LoadingPanelV2 : MonoBehaviour
{
    public UILabel txtProcess; //显示当前百分比
    public UISprite loading; //进度条

    public UILabel desc; //当前文字显示

    /// <summary>
    /// Update steps this by one per frame until it reaches toProgress, and each stage method resets
    /// it to 0.
    /// </summary>
    private int displayProgress = 0; // 工作进度 从0还是过渡，走到setValue值
    /// <summary>
    /// Set writes this from a request's progress callback, and LoadingScene writes it directly; it
    /// ranges from 0 to 100 within the current stage.
    /// </summary>
    private int toProgress = 0; // 设置进度
    /// <summary>
    /// Intro panel; the end of its mAnimation starts the loading sequence.
    /// </summary>
    public GameObject go1;
    /// <summary>
    /// Progress panel, shown once the intro ends and hidden when the scene is allowed to activate.
    /// </summary>
    public GameObject go2;
    /// <summary>
    /// Pending stage requests. Update dequeues one only when curQuest is null, so requests run
    /// strictly one after another in queue order.
    /// </summary>
    public Queue<LoadRequest> queue = new Queue<LoadRequest>();
    /// <summary>
    /// Set at the start of each stage method; LoadingScene briefly sets LoadAb before LoadingScene
    /// when the asset stage was skipped.
    /// </summary>
    public CurState curState = CurState.ReleaseRes;
    /// <summary>
    /// Sum of the weights of the stages already passed; it is the base of the displayed total.
    /// </summary>
    private float curProgress;
    /// <summary>
    /// Per-stage shares of the bar, summing to 100: 0 to 20 release, 20 to 50 asset load, 50 to 70
    /// timed release, 70 to 100 scene load.
    /// </summary>
    private float[] weight_array = new float[] {20, 30, 20, 30};
    /// <summary>
    /// Index of the current stage's weight. Each stage start adds the previous weight to
    /// curProgress and then increments this index.
    /// </summary>
    private int curWeightIndex = 0;
    AsyncOperation op;
    /// <summary>
    /// Request Update is executing, or null while idle.
    /// </summary>
    public LoadRequest curQuest = null;

    /// <summary>
    /// Stages in execution order.
    /// </summary>
    public enum CurState
    {
        ReleaseRes,
        LoadAb,
        ReleaseTimeRes,
        LoadingScene
    }

    private void Start()
    {
        // The end handler is attached here, so the loading sequence begins only after go1's
        // animation reports its end.
        go1.GetComponent<mAnimation>().animationEnd += beforePanelAnimationOverCallBack;
        go1.SetActive(true);
        go2.SetActive(false);
    }

    public void beforePanelAnimationOverCallBack()
    {
        go1.SetActive(false);
        go2.SetActive(true);
        JNDebugger.Debugger.Log(" LoadingPanelV2 Start");
        // The tip text is replaced only when there is a previous level. Random.Range with ints
        // excludes the upper bound, so indices 1 to 17 are used.
        if (Singleton<GameStateManager>.Instance.preState != GameStateManager.LevelState.none)
        {
            int index = Random.Range(1, 18);
            this.desc.text = Singleton<StaticDataPool>.Instance.configLoadPool.GetCfgLoadVo(index).desc;
        }
        // Starts the stage chain; everything after this runs through queued requests and their
        // finish callbacks.
        ReleaseRes();
    }


    public void ReleaseRes()
    {
        // All progress state is reset here, so the bar starts at 0 each time the chain begins.
        curState = CurState.ReleaseRes;
        curProgress = 0;
        curWeightIndex = 0;
        displayProgress = 0; // 清空
        toProgress = 0;
        JNDebugger.Debugger.Log(" ReleaseRes " + Singleton<GameStateManager>.Instance.preState);
        List<CallbackArg> request = new List<CallbackArg>();
        List<object[]> request_arg = new List<object[]>();
        // The release branch follows the level being left, not the one being entered.
        switch (Singleton<GameStateManager>.Instance.preState)
        {
            case GameStateManager.LevelState.fightStart:
            case GameStateManager.LevelState.newBattleGuidefightStart:
                // The manager appends to request and request_arg, which the LoadRequest then
                // holds; one argument entry is added per callback.
                fightStart_loadRes_manager fmanager = new fightStart_loadRes_manager(request, request_arg);
                fmanager.release();
                // This request finishes into OnLoadAbFinish, so leaving a normal or guide fight
                // skips LoadAb and goes on to ReleaseTimeRes. LoadingScene later adds the unused
                // weight so the total still reaches 100.
                queue.Enqueue(new LoadRequest(request, request_arg, 100, Set, OnLoadAbFinish));
                // Called right away, while the release requests are only queued. The Boss and
                // Guild branches instead unload after their requests finish, through
                // OnFightReleaseFinish.
                UnityEngine.Resources.UnloadUnusedAssets();

                break;
            case GameStateManager.LevelState.BossStart:
                BossStart_loadRes_manager bossManager = new BossStart_loadRes_manager(request, request_arg);
                bossManager.release();
                queue.Enqueue(new LoadRequest(request, request_arg, 100, Set, OnFightReleaseFinish));
                break;
            case GameStateManager.LevelState.GuildResWar:
                GuildStart_loadRes_manager guildmanager = new GuildStart_loadRes_manager(request, request_arg);
                guildmanager.release();
                queue.Enqueue(new LoadRequest(request, request_arg, 100, Set, OnFightReleaseFinish));
                break;
            default:
                // With no previous fight to release, LoadAb starts within this same call.
                OnReleaseFinish();
                break;
        }
    }

    public void OnFightReleaseFinish()
    {
        StartCoroutine(Release());
    }

    public IEnumerator Release()
    {
        // Yielding the AsyncOperation holds the coroutine until the unload has completed.
        yield return UnityEngine.Resources.UnloadUnusedAssets();
        OnReleaseFinish();
    }

    public void OnReleaseFinish()
    {
        LoadAb();
    }

    public void LoadAb()
    {
        curState = CurState.LoadAb;
        // Example on the default path: curProgress 0 plus weight_array[0] 20 gives 20, and the
        // index becomes 1, so this stage shows 20 to 50.
        curProgress += weight_array[curWeightIndex];
        curWeightIndex++;
        displayProgress = 0; // 清空
        toProgress = 0;
        // The stage is chosen from the state machine's current state name; Enum.Parse throws
        // ArgumentException if that name is not a LevelState member.
        GameStateManager.LevelState curstate =
            (GameStateManager.LevelState) (int) System.Enum.Parse(typeof(GameStateManager.LevelState),
                Singleton<GameStateManager>.Instance.fsm.curState.stateName);
        JNDebugger.Debugger.Log(" LoadAb " + curstate);
        List<CallbackArg> request = new List<CallbackArg>();
        List<object[]> request_arg = new List<object[]>();
        switch (curstate)
        {
            case GameStateManager.LevelState.fightStart:
                fightStart_loadRes_manager fManager = new fightStart_loadRes_manager(request, request_arg);
                // mStart runs its synchronous setup now and only queues the loading callbacks.
                fManager.mStart();
                queue.Enqueue(new LoadRequest(request, request_arg, 100, Set, OnLoadAbFinish));
                break;
            case GameStateManager.LevelState.newBattleGuidefightStart:
                newBattleGuide_fightStart_loadRes_manager nManager =
                    new newBattleGuide_fightStart_loadRes_manager(request, request_arg);
                nManager.mStart();
                queue.Enqueue(new LoadRequest(request, request_arg, 100, Set, OnLoadAbFinish));
                break;
            case GameStateManager.LevelState.BossStart:
                BossStart_loadRes_manager bManager = new BossStart_loadRes_manager(request, request_arg);
                bManager.mStart();
                queue.Enqueue(new LoadRequest(request, request_arg, 100, Set, OnLoadAbFinish));
                break;
            case GameStateManager.LevelState.GuildResWar:
                GuildStart_loadRes_manager gManager = new GuildStart_loadRes_manager(request, request_arg);
                gManager.mStart();
                queue.Enqueue(new LoadRequest(request, request_arg, 100, Set, OnLoadAbFinish));
                break;
            default:
                // Levels not listed skip asset loading and move on within the same call.
                OnLoadAbFinish();
                break;
        }
    }

    public void OnLoadAbFinish()
    {
        ReleaseTimeRes();
    }

    public	void ReleaseTimeRes()
    {
        curState = CurState.ReleaseTimeRes;
        // After LoadAb, 20 plus 30 gives 50 with index 2, so this stage shows 50 to 70. When
        // LoadAb was skipped, it shows 20 to 50 with index 1 instead.
        curProgress += weight_array[curWeightIndex];
        curWeightIndex++;
        displayProgress = 0; // 清空
        toProgress = 0;
        GameStateManager.LevelState curstate =
            (GameStateManager.LevelState) (int) System.Enum.Parse(typeof(GameStateManager.LevelState),
                Singleton<GameStateManager>.Instance.fsm.curState.stateName);
        JNDebugger.Debugger.Log(" ReleaseTimeRes " + curstate);
        List<CallbackArg> request = new List<CallbackArg>();
        List<object[]> request_arg = new List<object[]>();
        switch (curstate)
        {
            case GameStateManager.LevelState.fightStart:
            case GameStateManager.LevelState.BossStart:
            case GameStateManager.LevelState.GuildResWar:
                // Has ResourcesInstantiateManager append its destroy callbacks and arguments for
                // timed models into these lists.
                UnitySingleton<ResourcesInstantiateManager>.Instance.DestoryTimeInstantiateModel(request,
                    request_arg);
                queue.Enqueue(new LoadRequest(request, request_arg, 100, Set, OnReleaseTimeResFinish));
                break;
            case GameStateManager.LevelState.newBattleGuidefightStart:
            // The guide fight and other levels queue no timed destroys.
            default:
                OnReleaseTimeResFinish();
                break;
        }
    }

    public void OnReleaseTimeResFinish()
    {
        // Scene loading runs as a coroutine rather than a queued request, because it must yield
        // across frames until the async load is ready.
        StartCoroutine(LoadingScene());
    }


    /// <summary>
    /// Progress handler given to every LoadRequest. The value is the stage-local 0 to 100 target
    /// that Update counts displayProgress toward.
    /// </summary>
    public void Set(int value)
    {
        toProgress = value;
    }


    public IEnumerator LoadingScene()
    {
        // When leaving a fight, ReleaseRes finished straight into ReleaseTimeRes, so LoadAb's slot
        // went unused; this consumes it. Trace: 20 after ReleaseTimeRes, plus 30 here gives 50,
        // plus 20 below gives 70, index 3.
        if (Singleton<GameStateManager>.Instance.preState == GameStateManager.LevelState.fightStart|| Singleton<GameStateManager>.Instance.preState == GameStateManager.LevelState.newBattleGuidefightStart)
        {
            curState = CurState.LoadAb;
            curProgress += weight_array[curWeightIndex];
            curWeightIndex++;
        }
        curState = CurState.LoadingScene;
        curProgress += weight_array[curWeightIndex];
        curWeightIndex++;
        displayProgress = 0; // 清空
        toProgress = 0;
        // The level name is read from LoadManager.CurReadyLoadLevelName, which must be set before
        // this stage starts.
        op = Application.LoadLevelAsync(LoadManager.CurReadyLoadLevelName);
        // With activation held back, Unity stops the reported progress at 0.9 until
        // allowSceneActivation becomes true, which is why the loop tests against 0.9.
        op.allowSceneActivation = false; //禁止跳转，切换场景的过度
        while (op.progress < 0.9f) //已经准备加载完成了只是未跳转的prefab(0.9是生成prefab的一个固定初始值)（自定义0-90的进度值）
        {
            // For example, progress 0.45 gives a target of 45, so while loading the scene stage
            // reaches at most 90 of its 100.
            toProgress = (int) (op.progress * 100); //返回（0.1-0.9）之间的值ｘ100,实际－90，理解错误：加载同步在生存prefab的时候(progress)从0过渡到0.9
            // Waits for Update to step displayProgress up to the target, one per frame.
            while (displayProgress < toProgress) //还有差值的话 就可以继续读，最后会读取到100！！！
            {
                yield return new WaitForEndOfFrame();
            }
            // Yields at least one frame per pass so op.progress can advance.
            yield return null;
        }

        // The load is ready, so the bar runs to the end of the stage; with curProgress 70 and
        // weight 30 it then reads 100/100.
        toProgress = 100;
        while (displayProgress < toProgress) //还有差值的话 就可以继续读，最后会读取到100！！！
        {
            yield return new WaitForEndOfFrame();
        }

        // The scene may switch only once the bar is full, and go2 is hidden at the same moment.
        op.allowSceneActivation = true; 
        go2.SetActive(false);
    }

    void Update()
    {
        // A request dequeued here is first executed on the following frame.
        if (curQuest == null)
        {
            if (queue.Count > 0)
            {
                curQuest = queue.Dequeue();
            }
        }
        else
        {
            // Runs one callback per frame, spreading the stage's work across frames.
            curQuest.Excute();
            // A request with no callbacks counts as finished at once, so its finish signal still
            // fires.
            if (curQuest.isFinish())
            {
                // The finish callback begins the next stage, which may enqueue another request;
                // clearing curQuest afterwards lets Update take that request on a later frame.
                curQuest.finishSignal();
                curQuest = null;
            }
        }

        // The shown value moves at most one percent per frame, so a stage needs at least as many
        // frames as its target even when its work finishes sooner.
        if (displayProgress < toProgress)
        {
            ++displayProgress;
            setProgressValue(displayProgress);
        }
    }

    private void setProgressValue(int _iDisplayProgress)
    {
        // Maps the stage-local value into the stage's share. In the asset stage, curProgress 20,
        // weight 30 and display 50 give 20 plus 15 = 35, shown as 35/100 with fill 0.35.
        float progress = _iDisplayProgress / 100f;

        //根据权重计算当前阶段进度条显示值
        float weight = weight_array[curWeightIndex] * progress;

        //加载进度显示
        txtProcess.text = (int) (curProgress + weight) + "/" + 100;

        //加载进度条
        loading.fillAmount = (float) (curProgress + weight) / 100f;
    }

    /// <summary>
    /// One stage's work as two index-aligned lists, a callback and its argument array per slot.
    /// Each Excute call runs one slot.
    /// </summary>
    public class LoadRequest
    {
        /// <summary>
        /// Index of the next slot to run, equal to the number of slots already run.
        /// </summary>
        public int curHandleNum;
        public List<CallbackArg> request;
        public List<object[]> args;
        /// <summary>
        /// Progress this request reports when complete; every shown call site passes 100.
        /// </summary>
        public int weight;
        public Callback<int> progresshandle;
        public Callback finishSignal;

        public LoadRequest(List<CallbackArg> request, List<object[]> args, int weight, Callback<int> progresshandle,
            Callback finishSignal)
        {
            curHandleNum = 0;
            this.request = request;
            this.args = args;
            this.weight = weight;
            this.progresshandle = progresshandle;
            this.finishSignal = finishSignal;
        }

        public void Excute()
        {
            if (request.Count > 0)
            {
                // request and args must be the same length. Each callback receives its own
                // argument array, which may be null.
                request[curHandleNum](args[curHandleNum]);
                curHandleNum++;
                // Progress is reported after each slot, so the stage target climbs as slots
                // complete.
                OnHandlProgress(curHandleNum);
            }
        }

        public bool isFinish()
        {
            // True for an empty list, because 0 >= 0.
            return curHandleNum >= request.Count;
        }

        public void OnHandlProgress(int curHandleNum)
        {
            // Example: with 8 slots, after the third the ratio is 3/8 = 0.375, and with weight 100
            // Set receives 37 after truncation.
            float progress = curHandleNum / (float) request.Count;
            progresshandle((int) (weight * progress));
        }
    }
}

/// <summary>
/// Builds callback lists for a normal fight: release tears down the previous fight and mStart
/// prepares the next one. Both append to the lists passed in, adding one argument entry per
/// callback.
/// </summary>
public class fightStart_loadRes_manager
{
    public List<CallbackArg> request;
    public List<object[]> request_arg;

    public fightStart_loadRes_manager(List<CallbackArg> request, List<object[]> request_arg)
    {
        this.request = request;
        this.request_arg = request_arg;
    }

    public void release()
    {
        // These two objects are destroyed immediately while the lists are built, before any queued
        // release runs.
        NGUITools.Destroy(CurLevelManager.current.gameObject);
        NGUITools.Destroy(ArmyManager.Current.gameObject);

        // Queued first, so the battle pools are released before hero, soldier, summon, bullet, map
        // and music resources.
        request.Add(UnitySingleton<GameBttlePoolMgr>.Instance.Release);
        request_arg.Add(null);
        UnloadHero();
        UnLoadSolider();
        UnLoadZhaoHuan();
        UnLoadBullet();
        UnLoadMap();
        UnLoadMusic();
    }

    public virtual void mStart()
    {
        // Created with start false and kept across the scene switch by DontDestroyOnLoad, since
        // the scene loads only after these requests have run.
        GameObject go = new GameObject("CurLevelManagerV2");
        go.AddComponent<CurLevelManager>().start = false;
        Object.DontDestroyOnLoad(go.gameObject);
        // The pools are initialized now, before any queued preload callback runs.
        Singleton<HeroResUnitPool>.Instance.Init();
        Singleton<CurLevelResPool>.Instance.Init();
        GameObject armyManagerGameObject = new GameObject("ArmyManager");
        Object.DontDestroyOnLoad(armyManagerGameObject.gameObject);
        // Reads CurLevelManager.current right after the component is added, so it must be non-null
        // at this point.
        CurLevelManager.current.armyMgr = armyManagerGameObject.AddComponent<ArmyManager>();
        JNDebugger.Debugger.Log(" armyManager  " + armyManagerGameObject.name);

        // Queue order is army first, then bullets, then map.
        LoadArmy();
        LoadBullet();
        LoadMap();
    }


    private void LoadArmy()
    {
        // Enemy hero and soldier resources are preloaded only for a non-empty enemy matrix. All
        // hero preloads are queued before any soldier preload.
        if (GameMain.Instance.dataPool.shareFightData.readyFightModel.enemyMatrix != null &&
            GameMain.Instance.dataPool.shareFightData.readyFightModel.enemyMatrix.Count > 0)
        {
            foreach (var matrix in GameMain.Instance.dataPool.shareFightData.readyFightModel.enemyMatrix)
            {
                request.Add(Singleton<HeroResUnitPool>.Instance.PreLoadHeroRes);
                request_arg.Add(new object[] {matrix.soulId});
            }

            foreach (var matrix in GameMain.Instance.dataPool.shareFightData.readyFightModel.enemyMatrix)
            {
                request.Add(Singleton<CurLevelResPool>.Instance.PreLoadSoliderRes);
                // The soldier type id is looked up now, while the lists are built, and only that
                // id goes into the arguments.
                ConfigBingZhongVo soldier_vo = Tools.GetBingZhongVoByHeroId(matrix.soulId);
                int bingzhong_id = soldier_vo.bingzhong_Id;
                request_arg.Add(new object[] {SideType.Right, bingzhong_id});
            }
        }

        PersistentModel curSaveMatrix = GameMain.Instance.dataPool.shareFightData.persistentData;
        // Scans the saved grid row by side column. Slots whose dbId is long.MinValue are skipped.
        for (int i = 0; i < GlobalFightConfig.MapConfig.GRID_ROW_NUM; i++)
        {
            for (int j = 0; j < GlobalFightConfig.MapConfig.GRID_SIDE_COLUMN_NUM; j++)
            {
                if (curSaveMatrix._curSaveMatrix[i][j].dbId != long.MinValue)
                {
                    // Player entries pass true here and enemy entries below pass false, each with
                    // the Time_5 destroy type.
                    request.Add(UnitySingleton<ResourcesInstantiateManager>.Instance.InstantiateDragHeroModel);
                    int heroId = curSaveMatrix._curSaveMatrix[i][j].soulId;
                    request_arg.Add(new object[]
                        {heroId, true, AppConst.ResourceInstantiateDestroyTimeType.Time_5});
                }
            }
        }

        //敌方
        bool valid = true;
        // For a dungeon battle whose ectype id is missing from ectypeDic, enemy drag models are
        // not queued, but the enemy preloads above and the control setup below still run.
        if (GameMain.Instance.dataPool.shareFightData.readyFightModel.battleType ==
            BattleType.BATTLE_ECTYPE &&
            !GameMain.Instance.dataPool.ectypeDic.ContainsKey(GameMain.Instance.dataPool.shareFightData
                .readyFightModel.ectype_ectypeId))
        {
            valid = false;
        }

        if (valid &&
            GameMain.Instance.dataPool.shareFightData.readyFightModel.enemyMatrix != null)
        {
            for (int i = 0;
                i < GameMain.Instance.dataPool.shareFightData.readyFightModel.enemyMatrix.Count;
                i++)
            {
                ReadyFightModel.MatrixUnit matrix =
                    GameMain.Instance.dataPool.shareFightData.readyFightModel.enemyMatrix[i];
                int heroId = matrix.soulId;
                request.Add(UnitySingleton<ResourcesInstantiateManager>.Instance.InstantiateDragHeroModel);
                request_arg.Add(new object[] {heroId, false, AppConst.ResourceInstantiateDestroyTimeType.Time_5});
            }
        }

        if (GameMain.Instance.dataPool.shareFightData.readyFightModel.enemyMatrix != null &&
            GameMain.Instance.dataPool.shareFightData.readyFightModel.enemyMatrix.Count > 0)
        {
            foreach (var matrix in GameMain.Instance.dataPool.shareFightData.readyFightModel.enemyMatrix)
            {
                request.Add(SideControl.PreSpawnArmyControlV2);
                int tempRow = 0;
                int tempLine = 0;
                // Converts the server position to a local row and line on the right side, and both
                // spawn callbacks receive that same pair.
                GlobalFightConfig.MapConfig.ServerPos_To_LocalPos(matrix.pos, SideType.Right,
                    out tempRow, out tempLine);
                request_arg.Add(new object[] {SideType.Right, tempRow, tempLine});

                // Queued right after the army control for the same cell, so each hero control
                // follows its army.
                request.Add(ArmyControlV2.PreCreateHeroControl);
                request_arg.Add(new object[] {SideType.Right, tempRow, tempLine, matrix.soulId});
            }
        }
    }


    /// <summary>
    /// Each release method queues parameterless calls, so every argument entry it adds is null.
    /// </summary>
    protected void UnloadHero()
    {
        // 添加Hero释放请求
        request.Add(Singleton<HeroResUnitPool>.Instance.ReleaseDragHeroRes);
        request_arg.Add(null);
        request.Add(Singleton<HeroResUnitPool>.Instance.ReleaseStandGroundRes);
        request_arg.Add(null);
        request.Add(Singleton<HeroResUnitPool>.Instance.ReleaseHeroRes);
        request_arg.Add(null);
        request.Add(Singleton<HeroResUnitPool>.Instance.ReleaseHeroAnimRes);
        request_arg.Add(null);
    }

    protected void UnLoadSolider()
    {
        // 添加Solider释放请求
        request.Add(Singleton<CurLevelResPool>.Instance.ReleasesoliderPoolRes);
        request_arg.Add(null);
    }

    protected void UnLoadZhaoHuan()
    {
        request.Add(Singleton<CurLevelResPool>.Instance.ReleaseZhaoHuanWuRes);
        request_arg.Add(null);
    }

    protected void LoadBullet()
    {
        // Runs two passes: all resource preloads first, then pool setup, so every bullet resource
        // is loaded before any pool is built. Three bullets, one with an explosion, give 4 preload
        // and 4 pool callbacks.
        List<StaticBulletVo> bullets = StaticBulletDataPool.Instatnce.bullets;
        for (int i = 0; i < bullets.Count; i++)
        {
            request.Add(Singleton<CurLevelResPool>.Instance.PreLoadBulletRes);
            request_arg.Add(new object[] {bullets[i].id});
            if (bullets[i].needExplosion)
            {
                request.Add(Singleton<CurLevelResPool>.Instance.PreLoadBulletFxRes);
                request_arg.Add(new object[] {bullets[i].id});
            }
        }

        // Runs at once, before any queued InitBulletPool call.
        UnitySingleton<GameBttlePoolMgr>.Instance.Init();
        for (int i = 0; i < bullets.Count; i++)
        {
            request.Add(UnitySingleton<GameBttlePoolMgr>.Instance.InitBulletPool);
            request_arg.Add(new object[] {bullets[i].id});
            if (bullets[i].needExplosion)
            {
                request.Add(UnitySingleton<GameBttlePoolMgr>.Instance.InitBulletFxPool);
                request_arg.Add(new object[] {bullets[i].id});
            }
        }
    }

    protected void UnLoadBullet()
    {
        // 添加箭释放请求
        request.Add(Singleton<CurLevelResPool>.Instance.ReleasearrowResPoolRes);
        request_arg.Add(null);
        request.Add(Singleton<CurLevelResPool>.Instance.ReleasearrowFxResPoolRes);
        request_arg.Add(null);
    }

    protected void LoadMap()
    {
        // Map resources are preloaded before the map is created.
        request.Add(GameTools.PreLoadMapRes);
        request_arg.Add(null);

        request.Add(GameTools.CreateMap);
        request_arg.Add(null);
    }

    protected void UnLoadMap()
    {
        request.Add(GameTools.ReleaseenvRes);
        request_arg.Add(null);
        request.Add(GameTools.DestroyMap);
        request_arg.Add(null);
    }

    protected void UnLoadMusic()
    {
        request.Add(Singleton<CurLevelResPool>.Instance.ReleaseMusicResPoolRes);
        request_arg.Add(null);
    }
}

/// <summary>
/// Guide-fight variant: reuses the base release, bullet and map loading, but creates its own
/// manager object and loads both sides from the shared fight data.
/// </summary>
public class newBattleGuide_fightStart_loadRes_manager : fightStart_loadRes_manager
{
    public newBattleGuide_fightStart_loadRes_manager(List<CallbackArg> request, List<object[]> request_arg) : base(
        request, request_arg)
    {
    }

    public override void mStart()
    {
        GameObject go = new GameObject("CurNewBattleGuideManager");
        go.AddComponent<CurNewBattleGuideManager>().start = false;
        Object.DontDestroyOnLoad(go.gameObject);
        Singleton<HeroResUnitPool>.Instance.Init();
        Singleton<CurLevelResPool>.Instance.Init();
        GameObject armyManagerGameObject = new GameObject("ArmyManager");
        Object.DontDestroyOnLoad(armyManagerGameObject.gameObject);
        CurLevelManager.current.armyMgr = armyManagerGameObject.AddComponent<ArmyManager>();
        JNDebugger.Debugger.Log(" armyManager  " + armyManagerGameObject.name);

        // The left side is queued before the right.
        LoadArmy(true);
        LoadArmy(false);
        LoadBullet();
        LoadMap();
    }

    private void LoadArmy(bool isLeft)
    {
        // heros here and heroData below read the same side's dictionary.
        Dictionary<int, HeroData> heros = isLeft
            ? GameMain.Instance.dataPool.shareFightData.leftHeros
            : GameMain.Instance.dataPool.shareFightData.rightHeros;
        foreach (var hero in heros.Values)
        {
            request.Add(Singleton<HeroResUnitPool>.Instance.PreLoadHeroRes);
            request_arg.Add(new object[] {hero.heroId});
        }

        // Soldier resources, and the per-army soldiers below, are queued only when
        // needNewGuideSolider is set.
        if (GameMain.Instance.needNewGuideSolider)
        {
            foreach (var hero in heros.Values)
            {
                request.Add(Singleton<CurLevelResPool>.Instance.PreLoadSoliderRes);
                ConfigBingZhongVo soldier_vo = Tools.GetBingZhongVoByHeroId(hero.heroId);
                int bingzhong_id = soldier_vo.bingzhong_Id;
                request_arg.Add(new object[] {isLeft ? SideType.Left : SideType.Right, bingzhong_id});
            }
        }

        List<ArmyData> armys = isLeft
            ? GameMain.Instance.dataPool.shareFightData.leftArmyData
            : GameMain.Instance.dataPool.shareFightData.rightArmyData;
        Dictionary<int, HeroData> heroData = isLeft
            ? GameMain.Instance.dataPool.shareFightData.leftHeros
            : GameMain.Instance.dataPool.shareFightData.rightHeros;
        foreach (var army in armys)
        {
            request.Add(SideControl.PreSpawnArmyControlV2);
            request_arg.Add(new object[] {army.sideType, army.init_rowIndex, army.init_columnIndex});
            // army.index must be a key in the side's hero dictionary, or the indexer throws
            // KeyNotFoundException.
            HeroData heroVo = heroData[army.index];
            request.Add(ArmyControlV2.PreCreateHeroControl);
            request_arg.Add(new object[]
                {army.sideType, army.init_rowIndex, army.init_columnIndex, heroVo.heroId});
            ConfigBingZhongVo soldier_vo = Tools.GetBingZhongVoByHeroId(heroVo.heroId);
            int bingzhong_id = soldier_vo.bingzhong_Id;
            if (GameMain.Instance.needNewGuideSolider)
            {
                // Queues six soldier slots, indices 0 to 5, per army. A side with 2 heroes and 2
                // armies then queues 2 hero, 2 soldier and 2 × (2 + 6) control callbacks, 20 in
                // all.
                for (int j = 0; j < 6; j++)
                {
                    // 生成小兵
                    request.Add(ArmyControlV2.PreCreateSolider);
                    request_arg.Add(new object[]
                    {
                        army.sideType, army.init_rowIndex, army.init_columnIndex, j,
                        bingzhong_id
                    });
                }
            }
        }
    }
}

/// <summary>
/// Boss level: mStart queues map and boss loading, and release tears the map down and frees hero
/// resources.
/// </summary>
public class BossStart_loadRes_manager
{
    public List<CallbackArg> request;
    public List<object[]> request_arg;

    public BossStart_loadRes_manager(List<CallbackArg> request, List<object[]> request_arg)
    {
        this.request = request;
        this.request_arg = request_arg;
    }

    /// <summary>
    /// Only HeroResUnitPool is initialized here. The queued order is map preload, map creation,
    /// then boss resources.
    /// </summary>
    public virtual void mStart()
    {
        // 添加Hero预加载请求
        Singleton<HeroResUnitPool>.Instance.Init();
        // 添加地图预加载请求
        request.Add(GameTools.PreLoadMapRes);
        request_arg.Add(null);

        request.Add(GameTools.CreateMap);
        request_arg.Add(null);

        // 添加Boss预加载请求
        request.Add(Singleton<HeroResUnitPool>.Instance.LoadBossRes);
        request_arg.Add(null);
    }

    public void release()
    {
        // The army manager's map is destroyed immediately; the queued steps then release
        // environment resources and destroy the map through GameTools.
        Singleton<DataPool>.Instance.armyMgr.DestroyMap();

        request.Add(GameTools.ReleaseenvRes);
        request_arg.Add(null);
        request.Add(GameTools.DestroyMap);
        request_arg.Add(null);

        request.Add(Singleton<HeroResUnitPool>.Instance.ReleaseDragHeroRes);
        request_arg.Add(null);
        request.Add(Singleton<HeroResUnitPool>.Instance.ReleaseStandGroundRes);
        request_arg.Add(null);
        request.Add(Singleton<HeroResUnitPool>.Instance.ReleaseHeroRes);
        request_arg.Add(null);
        request.Add(Singleton<HeroResUnitPool>.Instance.ReleaseHeroAnimRes);
        request_arg.Add(null);
    }
}

/// <summary>
/// Guild resource war: mStart loads bullets and map under its own fight manager object, and release
/// clears guild war data and frees map, bullet and hero resources.
/// </summary>
public class GuildStart_loadRes_manager
{
    public List<CallbackArg> request;
    public List<object[]> request_arg;


    public GuildStart_loadRes_manager(List<CallbackArg> request, List<object[]> request_arg)
    {
        this.request = request;
        this.request_arg = request_arg;
    }

    public virtual void mStart()
    {
        Singleton<HeroResUnitPool>.Instance.Init();
        GameObject go = new GameObject("CurLevelManagerV2");
        // Uses the same object name as the normal fight, but with a CurGuildFightManager
        // component.
        go.AddComponent<CurGuildFightManager>().start = false;
        Object.DontDestroyOnLoad(go.gameObject);
        Singleton<HeroResUnitPool>.Instance.Init();
        Singleton<CurLevelResPool>.Instance.Init();
        LoadBullet();
        LoadMap();
    }

    protected void LoadBullet()
    {
        List<StaticBulletVo> bullets = StaticBulletDataPool.Instatnce.bullets;
        for (int i = 0; i < bullets.Count; i++)
        {
            request.Add(Singleton<CurLevelResPool>.Instance.PreLoadBulletRes);
            request_arg.Add(new object[] {bullets[i].id});
            if (bullets[i].needExplosion)
            {
                request.Add(Singleton<CurLevelResPool>.Instance.PreLoadBulletFxRes);
                request_arg.Add(new object[] {bullets[i].id});
            }
        }

        UnitySingleton<GameBttlePoolMgr>.Instance.Init();
        for (int i = 0; i < bullets.Count; i++)
        {
            request.Add(UnitySingleton<GameBttlePoolMgr>.Instance.InitBulletPool);
            request_arg.Add(new object[] {bullets[i].id});
            if (bullets[i].needExplosion)
            {
                request.Add(UnitySingleton<GameBttlePoolMgr>.Instance.InitBulletFxPool);
                request_arg.Add(new object[] {bullets[i].id});
            }
        }
    }

    protected void UnLoadBullet()
    {
        // 添加箭释放请求
        request.Add(Singleton<CurLevelResPool>.Instance.ReleasearrowResPoolRes);
        request_arg.Add(null);
        request.Add(Singleton<CurLevelResPool>.Instance.ReleasearrowFxResPoolRes);
        request_arg.Add(null);
    }


    protected void LoadMap()
    {
        request.Add(GameTools.PreLoadMapRes);
        request_arg.Add(null);

        request.Add(GameTools.CreateMap);
        request_arg.Add(null);
    }

    protected void UnLoadMap()
    {
        request.Add(GameTools.ReleaseenvRes);
        request_arg.Add(null);
        request.Add(GameTools.DestroyMap);
        request_arg.Add(null);
    }
    
    public void release()
    {
        // Guild war data is cleared immediately, before any queued release runs.
        Singleton<GuildModel>.Instance.ClearResWarData();

        // Queued order is map first, then bullets, then hero resources.
        UnLoadMap();
        UnLoadBullet();

        request.Add(Singleton<HeroResUnitPool>.Instance.ReleaseDragHeroRes);
        request_arg.Add(null);
        request.Add(Singleton<HeroResUnitPool>.Instance.ReleaseStandGroundRes);
        request_arg.Add(null);
        request.Add(Singleton<HeroResUnitPool>.Instance.ReleaseHeroRes);
        request_arg.Add(null);
        request.Add(Singleton<HeroResUnitPool>.Instance.ReleaseHeroAnimRes);
        request_arg.Add(null);
    }
    
}
