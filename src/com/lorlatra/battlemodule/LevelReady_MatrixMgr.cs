/*
 * Builds the player's grid (left) and the opponent's grid (right) of ground tiles for the
 * pre-battle formation scene, and keeps hero models placed on those tiles. On enable, InitView
 * spawns one ground per cell and locks cells in event battles. It then places heroes from the
 * saved formation, lays out enemy heroes on the right grid and updates the ready-fight hero list
 * to match the grid. While enabled, the persistent model's set and reset signals drive the add and
 * remove handlers, so the grid follows changes to the saved formation. On disable, drag-hero
 * objects are parked out of view and all grounds are destroyed, so the next enable starts from new
 * grounds.
 */
using JNDebugger;
using System.Collections.Generic;
using UnityEngine;
using com.torlebex.xxjn.proto;

namespace com.lorlatra.battlemodule {
/// <summary>
///  这个是国战地图的那个格子阵型， 和读书之前的准备阶段的那个阵型并不是同一个
/// </summary>
public class LevelReady_MatrixMgr : UnityNormalSingleton<LevelReady_MatrixMgr> {
    /// <summary>
    /// Indexed [row][column], GRID_ROW_NUM rows by GRID_SIDE_COLUMN_NUM columns. Each InitView call
    /// rebuilds it, and OnDisable destroys its grounds.
    /// </summary>
    public MatrixUnit[][] leftMatrix;
    /// <summary>
    /// Assigned only in InitView's branch that shows the opponent, so otherwise it keeps whatever
    /// value it had before. Array indexes start at zero, but each cell stores its full-map column.
    /// </summary>
    public MatrixUnit[][] rightMatrix;
    
    #region 基本数据链接
    /// <summary>
    /// Read from the shared fight data on each access rather than cached, so callers see whatever
    /// model is current for the round.
    /// </summary>
    public ReadyFightModel readyFightModel {    //当前轮准备界面数据
        get {
            return GameMain.Instance.dataPool.shareFightData.readyFightModel;
        }
    }
    public PersistentModel persistentData { // 本地持久化数据
        get {
            return GameMain.Instance.dataPool.shareFightData.persistentData;
        }
    }
    #endregion
    public void ClearWarring()
    { 
    }
    #region 生命周期
    /// <summary>
    /// For each saved cell that holds a hero, spawns that hero's drag model and pushes it straight
    /// back into the pool. This puts the models in the pool before OnPersistentModel_AddOneHero
    /// pops own heroes by dbId.
    /// </summary>
    void Awake()
    {
        PersistentModel persistentModel = GameMain.Instance.dataPool.shareFightData.persistentData;
        for (int row = 0; row < GlobalFightConfig.MapConfig.GRID_ROW_NUM; row++)
        {
            for (int coloum = 0; coloum < GlobalFightConfig.MapConfig.GRID_SIDE_COLUMN_NUM; coloum++)
            {
                // long.MinValue marks an empty saved cell; InitView and the other loops here use
                // the same test.
                if (persistentModel._curSaveMatrix[row][coloum].dbId != long.MinValue)
                {
                    ReadyFightScene_DragHeroGrid tmp = UnityNormalSingleton<dragHeroPool>.Instance.SpawnDragHeroModel(false, false, persistentModel._curSaveMatrix[row][coloum].dbId);
                    UnityNormalSingleton<dragHeroPool>.Instance.PushDragHeroModel(tmp);
                }
            }
        }
    }
    void OnEnable()
    {
        // These subscriptions are paired with the removals in OnDisable; without the removals,
        // each re-enable would add the handlers again and a disabled manager would still react to
        // formation changes.
        this.persistentData.setMatrixUnitSignal += this.OnPersistentModel_AddOneHero;
        this.persistentData.reSetMatrixUnitSignal += this.OnPersistentModel_RemoveOneHero;
        InitView();
    }
    void OnDisable()
    {
        // Detaches every DragHero-type instance from its ground and moves it far above the scene.
        // Heroes are parented to grounds, so without this step destroying the grounds below would
        // destroy the hero models too.
        foreach (KeyValuePair<string, ResourcesInstantiateManager.InstantiateData> kv in UnitySingleton<ResourcesInstantiateManager>.Instance.mDictionaryResourcesInstantiate) {
            if (kv.Value.modelType == AppConst.ResourceInstantiateModleType.DragHero)
            {
                kv.Value.obj.transform.parent = UnitySingleton<ResourcesInstantiateManager>.Instance.transform;
                kv.Value.obj.transform.position = Vector3.up * 10000;
            }
        }
        // Grounds are spawned again by InitView on the next enable, so the current ones go now.
        DestroyGrounds(leftMatrix);
        DestroyGrounds(rightMatrix);
        this.persistentData.setMatrixUnitSignal -= this.OnPersistentModel_AddOneHero;
        this.persistentData.reSetMatrixUnitSignal -= this.OnPersistentModel_RemoveOneHero;
    }
    /// <summary>
    /// Skips a null grid, row, unit or ground, so it does nothing harmful before InitView has run
    /// or when the right grid was never built.
    /// </summary>
    private void DestroyGrounds(MatrixUnit[][] matrix)
    {
        if (matrix == null) return;
        foreach (MatrixUnit[] line in matrix) {
            if (line == null) continue;
            foreach (MatrixUnit unit in line) {
                if (unit != null && unit.ground != null) {
                    Destroy(unit.ground);
                }
            }
        }
    }
    /// <summary>
    /// A world-space shift applied once to grounds and twice to heroes; with the default (0,0,-3),
    /// grounds sit 3 units back on z and heroes sit 6.
    /// </summary>
    public Vector3 offset = Vector3.forward * -3f;
    public void InitView()
    {
        // Left grid: every cell gets a new ground. In event battles, cells locked on the server
        // have their collider turned off and are tinted red, so drops cannot land on them.
        leftMatrix = new MatrixUnit[GlobalFightConfig.MapConfig.GRID_ROW_NUM][];
        for (int row = 0; row < GlobalFightConfig.MapConfig.GRID_ROW_NUM; row++) {
            leftMatrix[row] = new MatrixUnit[GlobalFightConfig.MapConfig.GRID_SIDE_COLUMN_NUM];
            for (int coloum = 0; coloum < GlobalFightConfig.MapConfig.GRID_SIDE_COLUMN_NUM; coloum++) {
                leftMatrix[row][coloum] = new MatrixUnit {
                    isLeft = true,
                    row = row,
                    coloum = coloum,
                    ground = spawnGroundFx(row, coloum)
                };
                // 绿色传奇装备 开启 格子解锁
                if (this.isReadyEventBattle()) {
                    // Converts the local cell to the server's position index so it can be tested
                    // against pos_lock_array.
                    int serverPos = GlobalFightConfig.MapConfig.LocalPos_To_ServerPos(row, coloum);
                    if (Util.isLock(readyFightModel.pos_lock_array, serverPos)) {
                        leftMatrix[row][coloum].isLock = true;
                        leftMatrix[row][coloum].ground.collider.enabled = false;
                        leftMatrix[row][coloum].ground.GetComponent<SpriteRenderer>().color = Color.red;
                    }
                }
            }
        }
        // 初始化ui界面的上场角色
        PersistentModel persistentModel = GameMain.Instance.dataPool.shareFightData.persistentData;
        // Places the saved heroes by calling the add handler directly, the same method the set
        // signal invokes.
        for (int row = 0; row < GlobalFightConfig.MapConfig.GRID_ROW_NUM; row++) {
            for (int coloum = 0; coloum < GlobalFightConfig.MapConfig.GRID_SIDE_COLUMN_NUM; coloum++) {
                if (persistentModel._curSaveMatrix[row][coloum].dbId != long.MinValue) {
                    OnPersistentModel_AddOneHero(row, coloum, persistentModel._curSaveMatrix[row][coloum].dbId);
                }
            }
        }
        // 显示对方战斗位置情况
        if (!readyFightModel.isDriverByLocal && !readyFightModel.isToSaveJJCMatrix) {
            // The opponent's grid is shown only when the battle is not driven locally and is not
            // saving an arena matrix. Ectype battles also need their ectype id to be present in
            // ectypeDic.
            bool hasEct = true;
            if (readyFightModel.battleType == BattleType.BATTLE_ECTYPE && !GameMain.Instance.dataPool.ectypeDic.ContainsKey(readyFightModel.ectype_ectypeId))
            {
                hasEct = false;
            }
            if (hasEct) {
                // Right-grid cells are indexed from zero, but their stored column and ground
                // position use the full-map column; for example, with 3 side columns and 1 empty
                // column, index 0 maps to map column 4.
                rightMatrix = new MatrixUnit[GlobalFightConfig.MapConfig.GRID_ROW_NUM][];
                for (int row = 0; row < GlobalFightConfig.MapConfig.GRID_ROW_NUM; row++) {
                    rightMatrix[row] = new MatrixUnit[GlobalFightConfig.MapConfig.GRID_SIDE_COLUMN_NUM];
                    for (int coloum = 0; coloum < GlobalFightConfig.MapConfig.GRID_SIDE_COLUMN_NUM; coloum++) {
                        rightMatrix[row][coloum] = new MatrixUnit {
                            isLeft = true, row = row, coloum = coloum + GlobalFightConfig.MapConfig.GRID_SIDE_COLUMN_NUM + GlobalFightConfig.MapConfig.GRID_EMPTY_COLUMN_NUM,
                            ground = spawnGroundFx(row, coloum + GlobalFightConfig.MapConfig.GRID_SIDE_COLUMN_NUM + GlobalFightConfig.MapConfig.GRID_EMPTY_COLUMN_NUM)
                        };
                        // Opponent grounds never take collisions; the collider toggles below act
                        // only on leftMatrix.
                        this.rightMatrix[row][coloum].ground.collider.enabled = false;
                    }
                }   
                for (int i = 0; i < readyFightModel.enemyMatrix.Count; ++i) {
                    ReadyFightModel.MatrixUnit eachMatrixUnit = readyFightModel.enemyMatrix[i];
                    int serverPos = (int)eachMatrixUnit.pos;
                    int dbId = eachMatrixUnit.soulId;
                    int row, coloum;
                    // Yields a full-map row and column on the right side; subtracting the side and
                    // empty column counts turns that column back into a rightMatrix index.
                    GlobalFightConfig.MapConfig.ServerPos_To_LocalPos(serverPos, SideType.Right, out row, out coloum);
                    ReadyFightScene_DragHeroGrid hero = UnityNormalSingleton<dragHeroPool>.Instance.SpawnDragHeroModel(true, false, dbId);
                    MatrixUnit unit = rightMatrix[row][coloum - GlobalFightConfig.MapConfig.GRID_SIDE_COLUMN_NUM - GlobalFightConfig.MapConfig.GRID_EMPTY_COLUMN_NUM];
                    unit.heroModel = hero;
                    // Enemy heroes cannot be picked: their collider is off and they loop the stand
                    // animation.
                    hero.collider.enabled = false;
                    hero.heroAnimGameObject.GetComponent<SkeletonAnimation>().loop = true;
                    hero.heroAnimGameObject.GetComponent<SkeletonAnimation>().AnimationName = AnimationClipNameEnum.stand.ToString();
                    hero.transform.position = GlobalFightConfig.MapConfig.GetNodePosition_FromGird(row, coloum);
                    hero.transform.position += this.offset * 2;
                    hero.transform.parent = unit.ground.transform;
                    // Negating the x scale mirrors the model horizontally, so enemy heroes face
                    // the opposite way from the player's.
                    hero.transform.localScale = new Vector3(-1 * hero.transform.localScale.x, hero.transform.localScale.y, hero.transform.localScale.z);
                    this.SetMatrixJobText(this.rightMatrix, row, coloum - GlobalFightConfig.MapConfig.GRID_SIDE_COLUMN_NUM - GlobalFightConfig.MapConfig.GRID_EMPTY_COLUMN_NUM, true, dbId);
                }
            }
        }
        // Updates the ready-fight hero list against the grid. In tower mode, a placed hero that
        // joined the tower and died goes back through AddOneHero and its saved cell is reset.
        // Every other placed hero goes through RemoveOneHero.
        for (int row = 0; row < GlobalFightConfig.MapConfig.GRID_ROW_NUM; row++)
        {
            for (int coloum = 0; coloum < GlobalFightConfig.MapConfig.GRID_SIDE_COLUMN_NUM; coloum++)
            {
                if (persistentModel._curSaveMatrix[row][coloum].dbId != long.MinValue)
                {
                    long dbId = persistentModel._curSaveMatrix[row][coloum].dbId;
                    // 如果已经挂了, 从上阵武将列表中删除
                    if (readyFightModel.isTowerMode && Singleton<TowerModel>.Instance.isJoinTower(dbId) && Singleton<TowerModel>.Instance.isJoinTower_ThenDead(dbId))
                    {
                        readyFightModel.AddOneHero(persistentModel._curSaveMatrix[row][coloum].dbId);
                        persistentData.ResetMarixUnit(row, coloum);
                    }
                    else 
                    {
                        readyFightModel.RemoveOneHero(persistentModel._curSaveMatrix[row][coloum].dbId);
                    }
                }
            }
        }
    }
    #endregion
 
    #region 和持久化model 的交互接口
    /// <summary>
    /// 移除某个格子上的英雄
    /// </summary>
    /// <param name="gridRow"></param>
    /// <param name="gridColumn"></param>
    public void OnPersistentModel_RemoveOneHero(int gridRow, int gridColumn)
    {
        // Needs leftMatrix built and a model on the cell. Friend models are destroyed outright,
        // while own heroes are pushed back into the drag-hero pool; the friend flag is read from
        // the saved cell.
        MatrixUnit target = leftMatrix[gridRow][gridColumn];
        if (persistentData._curSaveMatrix[gridRow][gridColumn].isFriend)
        {
            JNDebugger.Debugger.Log(" 本地持久化阵型删除一个好友英雄 " + gridRow + " : " + gridColumn);
            NGUITools.Destroy(target.heroModel.gameObject);
        }
        else 
        {
            JNDebugger.Debugger.Log(" 本地持久化阵型删除一个好友英雄 " + gridRow + " : " + gridColumn);
            UnityNormalSingleton<dragHeroPool>.Instance.PushDragHeroModel(target.heroModel);
        }
        target.heroModel = null;
        SetMatrixJobText(this.leftMatrix, gridRow, gridColumn, false, 0);
    }
    /// <summary>
    /// 将这个英雄放在这个格子上
    /// </summary>
    /// <param name="gridRow"></param>
    /// <param name="gridColumn"></param>
    /// <param name="dbId"></param>
    public void OnPersistentModel_AddOneHero(int gridRow, int gridColumn, long dbId)
    {
        // A friend hero is spawned fresh, and its job text uses the soul id from FightModel. An
        // own hero is popped from the pool by dbId, and its job text uses heroInfo.heroId.
        ReadyFightScene_DragHeroGrid tmp = null;
        if (persistentData._curSaveMatrix[gridRow][gridColumn].isFriend)
        {
            tmp = UnityNormalSingleton<dragHeroPool>.Instance.SpawnDragHeroModel(false, true, dbId);
            int soulId = Singleton<FightModel>.Instance.GetFriendSoulId(dbId).soulId;
            SetMatrixJobText(this.leftMatrix, gridRow, gridColumn, true, soulId);
        }
        else 
        {
            tmp = UnityNormalSingleton<dragHeroPool>.Instance.PopDragHeroModel(dbId);
            SetMatrixJobText(this.leftMatrix, gridRow, gridColumn, true, tmp.heroInfo.heroId);
        }
        var mu = leftMatrix[gridRow][gridColumn];
        mu.heroModel = tmp;
        mu.heroModel.collider.enabled = true;
        mu.heroModel.heroAnimGameObject.GetComponent<SkeletonAnimation>().loop = true;
        mu.heroModel.heroAnimGameObject.GetComponent<SkeletonAnimation>().AnimationName = AnimationClipNameEnum.stand.ToString();
        // Lower row indexes draw on top; for example, with 5 rows, row 0 gets sorting order 5 and
        // row 4 gets 1.
        mu.heroModel.heroAnimGameObject.GetComponent<MeshRenderer>().sortingOrder = GlobalFightConfig.MapConfig.GRID_ROW_NUM - gridRow;
        mu.heroModel.transform.position = GlobalFightConfig.MapConfig.GetNodePosition_FromGird(gridRow, gridColumn);
        mu.heroModel.transform.position += offset * 2;
        // Parenting to the ground ties the hero to its cell, which is why OnDisable detaches drag
        // heroes before destroying grounds.
        mu.heroModel.transform.parent = mu.ground.transform;
        // Friend models get the friend flag; own models are marked as coming from the matrix
        // instead.
        if (persistentData._curSaveMatrix[gridRow][gridColumn].isFriend)
        {
            mu.heroModel.isFriend = true;
        }
        else 
        {
            mu.heroModel.modelSource = ReadyFightScene_DragHeroGrid.ModelSource.fromMatrix;
        }
    }
    #endregion
    #region 设置每个格子操作按钮状态
    /// <summary>
    /// 设置阵型格子上武将的职业文字显示状态
    /// </summary>
    public void SetMatrixJobText(MatrixUnit[][] matrix, int row, int col, bool showJob, int heroId)
    {
        // Looks up the child named "jobText" under the cell's ground. The label is hidden before
        // the hero lookup, so callers passing showJob false can pass 0 as the id.
        Transform ui_heroGround = matrix[row][col].ground.transform;
        GameObject tn = ui_heroGround.FindChild("jobText").gameObject;
        if (!tn)
        { return; }
        tn.SetActive(showJob);
        if (!showJob) return;
        TextMesh cp = tn.GetComponent<TextMesh>();
        if (!cp) return;
        ConfigHeroVo cVo = Singleton<StaticDataPool>.Instance.configHeroPool.GetConfigHeroVo(heroId);
        // The label text is the entry at 3095 plus the hero's type as an int; for example, a type
        // value of 2 reads entry 3097.
        cp.text = GameTools.GetErrCodeText(3095 + (int)cVo.type);
    }
    /// <summary>
    /// 英雄伤亡时，隐藏职业文字显示
    /// </summary>
    /// <param name="soulDbId"></param>
    public void HideMatrixJobText(long soulDbId)
    {
        // Matches by dbId against the saved cells, so each cell holding that dbId has its label
        // hidden; the hero model itself stays in place.
        PersistentModel persistentData = GameMain.Instance.dataPool.shareFightData.persistentData;
        for (int row = 0; row < GlobalFightConfig.MapConfig.GRID_ROW_NUM; row++)
        {
            for (int col = 0; col < GlobalFightConfig.MapConfig.GRID_SIDE_COLUMN_NUM; col++)
            {
                if (persistentData._curSaveMatrix[row][col].dbId == soulDbId)
                {
                    SetMatrixJobText(this.leftMatrix, row, col, false, 0);
                }
            }
        }
    }
    #endregion
    #region 设置每个格子的碰撞状态
    /// <summary>
    /// Turns on left-grid ground colliders and turns off hero colliders, so drag hits land on
    /// cells. Locked cells in event battles are skipped, which keeps their colliders off;
    /// UnEnable_KengWeiDetect does the reverse.
    /// </summary>
    public void Enable_KengWeiDetect()
    {
        for (int row = 0; row < GlobalFightConfig.MapConfig.GRID_ROW_NUM; row++) {
            for (int coloum = 0; coloum < GlobalFightConfig.MapConfig.GRID_SIDE_COLUMN_NUM; coloum++) {
                if (isReadyEventBattle() && leftMatrix[row][coloum].isLock) 
                    continue;
                leftMatrix[row][coloum].ground.collider.enabled = true;
                if (leftMatrix[row][coloum].heroModel != null) {
                    leftMatrix[row][coloum].heroModel.collider.enabled = false;
                }
            }
        }
    }
    public void UnEnable_KengWeiDetect()
    {
        for (int row = 0; row < GlobalFightConfig.MapConfig.GRID_ROW_NUM; row++) {
            for (int coloum = 0; coloum < GlobalFightConfig.MapConfig.GRID_SIDE_COLUMN_NUM; coloum++) {
                if (isReadyEventBattle() && leftMatrix[row][coloum].isLock)
                    continue;
                leftMatrix[row][coloum].ground.collider.enabled = false;
                if (leftMatrix[row][coloum].heroModel != null) {
                    leftMatrix[row][coloum].heroModel.collider.enabled = true;
                }
            }
        }
    }
    #endregion
    #region spawn 阵型格子资源
    /// <summary>
    /// Instantiates the ground-stand resource with its collider off, placed at the cell's node
    /// position plus one offset. It is named by row and column and parented to this manager.
    /// </summary>
    public GameObject spawnGroundFx(int grid_row, int grid_column)
    {
        CyraNia.Resource.ResourceUnit _resUnit_heroGroundFx = Singleton<HeroResUnitPool>.Instance.Load_ReadyFight_HeroGroundStand();
        var tn = GameObject.Instantiate(_resUnit_heroGroundFx.Asset) as GameObject;
        tn.collider.enabled = false;
        tn.transform.position = GlobalFightConfig.MapConfig.GetNodePosition_FromGird(grid_row, grid_column) + offset;
        tn.name = "readyFight_heroGroundStand:" + grid_row + ":" + grid_column;
        tn.transform.parent = this.transform;
        return tn;
    }
    #endregion
    /// <summary>
    /// Linear scan of the left grid that returns the first model with a matching dbId, or null if
    /// none is placed.
    /// </summary>
    public ReadyFightScene_DragHeroGrid getDragHeroModel_through_dbId(long dbId)
    {
        for (int i = 0; i < GlobalFightConfig.MapConfig.GRID_ROW_NUM; ++i)
        {
            for (int j = 0; j < GlobalFightConfig.MapConfig.GRID_SIDE_COLUMN_NUM; ++j)
            {
                if (leftMatrix[i][j].heroModel != null && leftMatrix[i][j].heroModel.dbId == dbId )
                {
                    return leftMatrix[i][j].heroModel;
                }
            }
        }
        return null;
    }
    /// <summary>
    /// 是否是传奇装备地布阵图
    /// </summary>
    /// <returns></returns>
    public bool isReadyEventBattle() {
        // Uses the same not-local, not-arena-save test that decides whether the opponent is shown,
        // plus the BATTLE_EVENT type; this result gates the lock handling for cells.
        if(!readyFightModel.isDriverByLocal 
           && !readyFightModel.isToSaveJJCMatrix 
           && readyFightModel.battleType == com.torlebex.xxjn.proto.BattleType.BATTLE_EVENT)
           return true;
        return false;
    }
}
}
