/*
 * Builds a chapter map's level nodes and the lines joining them inside the panel's level grid, in
 * three modes: an animated first opening of a chapter, an instant build of all levels, and the
 * unlock of a single level. The two chapter modes consume a copy of the chapter's level list from
 * the front, one level at a time, as a callback chain: a line is drawn from the previous item, its
 * callback spawns the level, and that callback moves on to the next entry until the list is empty.
 * The panel, config, list and last spawned item are fields shared by this chain and by Update,
 * which scrolls the view left while the animated mode runs. Start and end messages bracket each
 * run, and every loaded level prefab is recorded so ReleaseResLevels can release it.
 */
using System.Linq;
using static UI;
using System.Collections.Generic;
using CyraNia.Resource;
using DG.Tweening;
using UnityEngine;

public class ChapterFirstOpenCGManager : UnityNormalSingleton<ChapterFirstOpenCGManager>
{

    public FuBenInitShowPanel curFuBen;

    /// <summary>
    /// 是否在生成关卡
    /// </summary>
    public bool isSpawningLevelSign;

    /// <summary>
    /// 计时器
    /// </summary>
    public float timer;

    /// <summary>
    /// 第一起关卡
    /// </summary>
    public EctypeItem curEctypeItem;

    /// <summary>
    /// 副本关卡列表
    /// </summary>
    public List<EctypeUnitInfo> ectypes;

    /// <summary>
    /// 关卡预制体
    /// </summary>
    public List<ResourceUnit> listResLevels;

    /// <summary>
    /// 副本关卡配置
    /// </summary>
    public ChapterIconConfig chapterIconConfig;

    public EctypeItem preEctype;

    public EctypeItem curEctype;

    /// <summary>
    /// 是否需要等待三秒钟
    /// </summary>
    public bool needDealy = true;

    /// <summary>
    /// 关卡创建播放状态
    /// </summary>
    public enum LineColorState
    {
        /// <summary>
        /// 绿色
        /// </summary>
        shine,
        /// <summary>
        /// 灰色
        /// </summary>
        grey,
        /// <summary>
        /// 绿变灰
        /// </summary>
        shine_to_grey
    }

    /// <summary>
    /// 章节第一次开启
    /// </summary>
    public void startPlayChapterFirstOpen(FuBenInitShowPanel curFuBen, ChapterIconConfig chapterIconConfig, EctypeChapterInfo chapterInfo)
    {
        this.curFuBen = curFuBen;
        this.curFuBen.level_UIScrollView.transform.localPosition =
            new Vector3(curFuBen.levelScrollX, this.curFuBen.level_UIScrollView.transform.localPosition.y);
        this.curFuBen.level_UIScrollView.panel.clipOffset = new Vector3(curFuBen.levelScrollclipOffsetX, this.curFuBen.level_UIScrollView.panel.clipOffset.y);
        this.chapterIconConfig = chapterIconConfig;
        ectypes = chapterInfo.ectypes.ToList();
        isSpawningLevelSign = true;
        needDealy = true;
        timer = 0;
        // Spawning starts before the start message, so a chapter with no levels broadcasts its end
        // message before its start message.
        cg_recursive_spawn_level(null);
        OnCgCreateLevelStart();
    }

    /// <summary>
    /// The chain's step for the animated mode: the item just spawned becomes curEctypeItem, which
    /// lets Update start scrolling, and an empty queue ends the run and stops the scrolling.
    /// </summary>
    void cg_recursive_spawn_level(EctypeItem preEctype)
    {
        curEctypeItem = preEctype;
        if (ectypes.Count == 0)
        {
            isSpawningLevelSign = false;
            OnCgCreateLevelEnd();
            return;
        }

        cg_create_line(preEctype);
    }

    void cg_create_line(EctypeItem preEctype)//生成线
    {
        // The head of the queue is only read here; cg_createLevelPrefab removes it once the line
        // is done, so both steps act on the same level.
        var curEctype = ectypes[0];
        var levelConfig = chapterIconConfig.levelConfigs.Find(t => t.ectypeid == curEctype.ectypeId);
        string linePrefabPath = DragItem.prePath + "/" + DragItem.BattleScene_ECTYPE_LinePrefab;
        // Lines toward locked levels start green and fade to grey through the prefab's TweenColor,
        // while unlocked ones stay green.
        var colorState = (curEctype.canClick) ? LineColorState.shine : LineColorState.shine_to_grey;
        createLine(curFuBen.levelGrid, preEctype, levelConfig.localPos, linePrefabPath, colorState, true, cg_createLevelPrefab);
    }

    void cg_createLevelPrefab(GameObject lineEffect)//生成关卡
    {
        // Taking the entry off the queue here, before the level is spawned, lets the next
        // cg_recursive_spawn_level see the shorter list.
        var curEctype = ectypes[0];
        ectypes.RemoveAt(0);
        var levelConfig = chapterIconConfig.levelConfigs.Find(t => t.ectypeid == curEctype.ectypeId);
        createLevelPrefab(curFuBen.levelGrid,
            curEctype.vo.type,
            levelConfig.localPos,
            curEctype,
            lineEffect,
            true,
            cg_recursive_spawn_level);

    }

    /// <summary>
    /// 开始快速生成关卡
    /// </summary>
    public void startSpawnNormalLevels(FuBenInitShowPanel curFuBen, ChapterIconConfig chapterIconConfig, EctypeChapterInfo chapterInfo)
    {
        this.curFuBen = curFuBen;
        this.chapterIconConfig = chapterIconConfig;
        ectypes = chapterInfo.ectypes.ToList();
        // The normal mode turns off Update's scrolling, so the view stays where the panel left it.
        isSpawningLevelSign = false; // 这里为 false ，不需要移动起始坐标
        needDealy = true;
        timer = 0;
        OnCgCreateLevelStart();
        normal_recursive_spawn_level(null);
    }

    /// <summary>
    /// With no tween and no spawn effect, every callback in this chain runs at once, so the whole
    /// chapter is built within a single call of startSpawnNormalLevels.
    /// </summary>
    void normal_recursive_spawn_level(EctypeItem preEctype)
    {
        curEctypeItem = preEctype;
        if (ectypes.Count == 0)
        {
            OnCgCreateLevelEnd();
            return;
        }
        normal_create_line(preEctype);
    }

    void normal_create_line(EctypeItem preEctype)//生成线
    {
        var curEctype = ectypes[0];
        var levelConfig = chapterIconConfig.levelConfigs.Find(t => t.ectypeid == curEctype.ectypeId);
        string linePrefabPath = DragItem.prePath + "/" + DragItem.BattleScene_ECTYPE_LinePrefab;
        var colorState = (curEctype.canClick) ? LineColorState.shine : LineColorState.grey;
        createLine(curFuBen.levelGrid, preEctype, levelConfig.localPos, linePrefabPath, colorState, false, normal_createLevelPrefab);
    }

    void normal_createLevelPrefab(GameObject lineEffect)//生成关卡
    {
        var curEctype = ectypes[0];
        ectypes.RemoveAt(0);
        var levelConfig = chapterIconConfig.levelConfigs.Find(t => t.ectypeid == curEctype.ectypeId);
        createLevelPrefab(curFuBen.levelGrid,
            curEctype.vo.type,
            levelConfig.localPos,
            curEctype,
            lineEffect,
            false,
            normal_recursive_spawn_level);
    }

    /// <summary>
    /// 副本关卡解锁
    /// </summary>
    public void startPlayLevelFirstOpen(FuBenInitShowPanel curFuBen, ChapterIconConfig chapterIconConfig, EctypeItem preEctype, EctypeItem curEctype)
    {
        this.curFuBen = curFuBen;
        this.chapterIconConfig = chapterIconConfig;
        isSpawningLevelSign = false;
        this.preEctype = preEctype;
        this.curEctype = curEctype;
        // Turns the level's existing first line dark grey before a new green line is drawn over
        // the same path from preEctype.
        this.curEctype.lineEffect[0].GetComponent<UIWidget>().color = new Color(49 / 255F, 49 / 255F, 49 / 255F, 255F);
        unlock_create_line(preEctype, curEctype);
        OnCgCreateLevelStart();
    }

    void unlock_create_line(EctypeItem preEctype, EctypeItem curEctype)//生成线
    {
        string linePrefabPath = DragItem.prePath + "/" + DragItem.BattleScene_ECTYPE_LinePrefab;
        var colorState = LineColorState.shine;
        // The target is the position of the level already on the map, since no new level node is
        // made in this mode.
        createLine(curFuBen.levelGrid, preEctype, curEctype.transform.localPosition, linePrefabPath, colorState, true, unlock_createLevelPrefab);
    }

    void unlock_createLevelPrefab(GameObject lineEffect)//生成关卡
    {
        // The new line is attached to the existing level, and the end message comes only after
        // pass_level_fx_delay, so its shine can play first.
        curEctype.lineEffect.Add(lineEffect);
        curEctype.shineAnimator.enabled = true;
        vp_Timer.In(chapterIconConfig.pass_level_fx_delay, () =>
        {
            OnCgCreateLevelEnd();
        });
    }

    void Update()
    {
        if (isSpawningLevelSign)
        {
            // timer keeps growing and resetting after the first delay, but needDealy stays false,
            // so only the first chapter_move_delay seconds hold the scroll back.
            if ((timer += Time.deltaTime) >= chapterIconConfig.chapter_move_delay)
            {
                needDealy = false;
                timer = 0;
            }
            if (needDealy)
                return;

            // curEctypeItem is null until the first level is spawned, so scrolling starts with the
            // first level; for example a speed of 100 at a deltaTime of 0.02 moves the view 2
            // units per frame, and RestrictWithinBounds keeps it inside its limits.
            if (curEctypeItem != null)
            {
                curFuBen.level_UIScrollView.MoveAbsolute(Vector3.left * Time.deltaTime * chapterIconConfig.chapter_move_speed);
                curFuBen.level_UIScrollView.RestrictWithinBounds(true);
            }
        }
    }

    /// <summary>
    /// 生成线
    /// </summary>
    /// <param name="levelGrid">关卡Grid</param>
    /// <param name="preEctype">前一个被创建的关卡</param>
    /// <param name="goalLocalPos">这一个本地移动到的坐标</param>
    /// <param name="linePrefabPath">线预制体的路径</param>
    /// <param name="colorState">线生成时的状态</param>
    /// <param name="needTween">是否需要动态效果</param>
    /// <param name="finishCallback">线生成之后的回调</param>
    public void createLine(UIGrid levelGrid, EctypeItem preEctype, Vector3 goalLocalPos, string linePrefabPath, LineColorState colorState, bool needTween, Callback<GameObject> finishCallback)
    {
        // With no previous item there is nothing to connect, so the callback gets null at once and
        // the first level of a chain gets a null entry in its line list.
        if (preEctype != null)
        {
            var line = GameTools.AddChildInitialize(levelGrid.gameObject, linePrefabPath, ".prefab", ResourceType.ASSET);
            line.transform.localPosition = preEctype.transform.localPosition;
            // The line sits at the previous item and is stretched and turned toward the goal: from
            // (0,0) to (300,400) it is 500 wide and rotated about 53 degrees from the x axis.
            line.GetComponent<UIWidget>().width = (int)Vector3.Distance(goalLocalPos, preEctype.transform.localPosition);
            line.transform.localRotation = Quaternion.FromToRotation(Vector3.right, (goalLocalPos - preEctype.transform.localPosition).normalized);
            // The colour tween is turned off by default, so only shine_to_grey lets it run; shine
            // keeps the prefab's own colour.
            line.GetComponent<TweenColor>().enabled = false;

            switch (colorState)
            {
                case LineColorState.shine:
                    break;
                case LineColorState.grey:
                    line.GetComponent<UIWidget>().color = new Color(49 / 255F, 49 / 255F, 49 / 255F, 255 / 255F);
                    break;
                case LineColorState.shine_to_grey:
                    line.GetComponent<TweenColor>().enabled = true;
                    break;
            }

            if (needTween)
            {
                // With SetSpeedBased, line_move_speed is in scale units per second, so growing x
                // from 0 to 1 at a speed of 2 takes half a second before the callback fires.
                line.transform.localScale = new Vector3(0, 1, 1);
                line.transform.DOScale(Vector3.one, chapterIconConfig.line_move_speed).SetSpeedBased().OnComplete(() =>
                {
                    if (finishCallback != null)
                        finishCallback(line);
                });
            }
            else
            {
                if (finishCallback != null)
                    finishCallback(line);
            }
        }
        else
        {
            if (finishCallback != null)
                finishCallback(null);
        }
    }


    /// <summary>
    /// 创建关卡
    /// </summary>
    /// <param name="levelGrid">关卡Grid</param>
    /// <param name="type">关卡的类型prefab</param>
    /// <param name="spawnPos">生成的坐标</param>
    /// <param name="curEctype">当前的关卡数据</param>
    /// <param name="lineEffect">线的特效</param>
    /// <param name="needSpawnEffect">是否需要特效</param>
    /// <param name="finishCallback">生成关卡以后的回调</param>
    public void createLevelPrefab(UIGrid levelGrid, int type, Vector3 spawnPos, EctypeUnitInfo curEctype, GameObject lineEffect, bool needSpawnEffect, Callback<EctypeItem> finishCallback)
    {
        string levelPrefabPath = DragItem.prePath + "/";
        // Types 0, 1 and 2 pick the common, elite and boss prefabs; any other value leaves the
        // path ending in the slash.
        switch (type)
        {
            case 0:
                levelPrefabPath += DragItem.BattleScene_ECTYPE_commonPrefab;
                break;
            case 1:
                levelPrefabPath += DragItem.BattleScene_ECTYPE_elitePrefab;
                break;
            case 2:
                levelPrefabPath += DragItem.BattleScene_ECTYPE_bossPrefab;
                break;
        }
        ResourceUnit ectypeRes = ResourcesManager.Instance.LoadUIPrefab(levelPrefabPath);
        if (listResLevels == null)
        {
            listResLevels = new List<ResourceUnit>();
        }
        // Each load is recorded, even when the same prefab is loaded again, so ReleaseResLevels
        // makes one release per load.
        listResLevels.Add(ectypeRes);
        var newGameObject = NGUITools.AddChild(levelGrid.gameObject, (GameObject)ectypeRes.Asset);
        newGameObject.transform.localPosition = spawnPos;
        // The GameObject is named after the level id.
        newGameObject.name = curEctype.ectypeId + "";

        var level = newGameObject.GetComponent<EctypeItem>();
        level.InitModel(curEctype);
        level.lineEffect.Add(lineEffect);
        // The item is hooked to the panel's click handler and added to the panel's levels list, so
        // the panel sees it as soon as it exists.
        level.selectItemSignal += curFuBen.OnClickLevelHandler;
        curFuBen.levels.Add(level);
        if (needSpawnEffect)
        {
            level.shineAnimator.enabled = true;
            // With the spawn effect, the chain waits chaper_level_fx_delay seconds of the shine
            // before moving on.
            vp_Timer.In(chapterIconConfig.chaper_level_fx_delay, () =>
            {
                if (finishCallback != null)
                    finishCallback(level);
            });
        }
        else
        {
            if (finishCallback != null)
                finishCallback(level);
        }
    }

    public void ReleaseResLevels()
    {
        if(listResLevels == null)
        {
            return;
        }

        // Releases each recorded load by its bundle name, then empties the list, so a second call
        // releases nothing.
        for (int i = 0; i < listResLevels.Count; i++)
        {
            ResourcesManager.Instance.ReleaseUIPrefab(listResLevels[i].AssetBundleName);
        }
        listResLevels.Clear();
    }

    public void OnCgCreateLevelStart()
    {
        Messenger.Broadcast(NotiConst.chapater_level_start);
    }

    public void OnCgCreateLevelEnd()
    {
        Messenger.Broadcast(NotiConst.chapater_level_end);
    }
}
