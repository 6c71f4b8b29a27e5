/*
 * Drives the dungeon chapter screen: a row of chapter items, the level items of the selected
 * chapter, a star progress bar with reward boxes, and the role's level and experience. InitWidget
 * runs once to wire buttons and pick a chapter that has a claimable box. Each OnEnable builds the
 * chapter items and then the levels of the current chapter. Later chapter changes arrive through
 * the model's selection signal. Level spawning is handed to ChapterFirstOpenCGManager, which
 * reports completion through the chapater_level_end message; that message leads to scrolling, the
 * selection marker and the entry tweens. OnDisable destroys the spawned items and releases every
 * background bundle loaded since the last enable.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using CyraNia;
using DG.Tweening;
using UnityEngine;
using com.lorlatra.battlemodule;
using com.torlebex.xxjn.proto;

public class FuBenInitShowPanel : PanelUnit
{
    public List<ChapterItem> chapters = new List<ChapterItem>();
    public List<EctypeItem> levels = new List<EctypeItem>();
    /// <summary>
    /// Level scroll view x position and clip offset x, captured in OnEnable; OnSpawnLevelEnd
    /// applies each scroll offset relative to these values.
    /// </summary>
    public float levelScrollX;
    public float levelScrollclipOffsetX;
    public UIGrid chapterGrid { get { return basePanel.grid[0]; } }
    public UIGrid levelGrid { get { return basePanel.grid[1]; } }

    public UIScrollView level_UIScrollView { get { return basePanel.view[0].GetComponent<UIScrollView>(); } }
    public UIScrollView chapter_UIScrollView { get { return basePanel.view[5].GetComponent<UIScrollView>(); } }
    public UILabel labLevel { get { return basePanel.label[1]; } }
    public UILabel labExp { get { return basePanel.label[2]; } }

    private GameObject selectLevel;

    /// <summary>
    /// True while the entry tweens are still due to play; SOnUpdate clears it and OnDisable sets it
    /// again, so the tweens play once per enable.
    /// </summary>
    public bool bTweener = true;

    public BoxRewardPanel boxRewardPanel;

    public ChapterIconConfig chapterIconConfig;

    /// <summary>
    /// Background icons loaded by SpawnLevels, one per call; OnDisable releases their asset bundles
    /// and empties the list.
    /// </summary>
    public List<CyraNia.Resource.ResourceUnit> listReleaseAssetBundle = new List<CyraNia.Resource.ResourceUnit>();

    public override void InitWidget()
    {
        // All tweens are stopped and rewound here so that SOnUpdate can later play them forward
        // from their start state.
        UITweener[] uit = basePanel.GetComponentsInChildren<UITweener>();
        foreach (UITweener u in uit)
        {
            u.enabled = false;
            u.ResetToBeginning();
        }

        foreach (var item in basePanel.btns)
        {
            UIEventListener.Get(item).onClick += OnBtnClick;
        }
        // Starts the screen on the first chapter, in model order, that has a box whose star
        // requirement is met and whose reward id has not yet been claimed. If no chapter
        // qualifies, the current selection is left unchanged.
        EctypeChapterInfo saveChapter;
        bool findchapter = false;
        foreach (EctypeChapterInfo info in GameMain.Instance.dataPool.ectypeModel.chapters)
        {
            for (int i = 0; i < SystemDataContant.chapterMaxBoxNum; i++)
            {
                EctypeChapterInfo tempChapterInfo = info.chapterBoxInfo.infos[i].chapterInfo;
                List<int> hasGetChapterBoxRewardIDs = Singleton<DataPool>.Instance.GetAllFuBenBoxProgress();
                if (tempChapterInfo.allStartNum < info.chapterBoxInfo.infos[i].rewardVo.star_num) { continue; }
                if (hasGetChapterBoxRewardIDs.Contains(info.chapterBoxInfo.infos[i].rewardVo.id)) { continue; }
                //有可领取宝箱
                saveChapter = info;
                GameMain.Instance.dataPool.ectypeModel.curSelectChapter = saveChapter;
                findchapter = true;
                // This break only leaves the box loop; the flag checked below stops the chapter
                // loop as well.
                break;
            }
            if (findchapter)
            {
                break;
            }
        }
        // Each time the chapter grid repositions (SpawnChapters calls Reposition), the chapter row
        // is scrolled to the selected chapter.
        chapterGrid.onReposition += ChapterDragFinish;
    }

    /// <summary>
    /// Scrolls the chapter row so the selected chapter is visible. The scroll view's x position and
    /// its clip offset are moved by opposite amounts so the panel shifts without the content
    /// moving. Example: panel width 600 and item x 900 exceed 600 + 108, so offset = 600 - 900 +
    /// 108 = -192; the view moves to -192 and the clip offset to 192. Any item within the threshold
    /// resets both values to 0.
    /// </summary>
    private void ChapterDragFinish()
    {
        int nowSelectChapterId = 0;
        // While the expedition panel is visible, the expedition model's selection is used instead
        // of the dungeon model's.
        if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ExpeditionPanel].isVisable)
        {
            nowSelectChapterId = GameMain.Instance.dataPool.expeditionModel.curSelectChapter.chapterId;
        }
        else
        {
            nowSelectChapterId = GameMain.Instance.dataPool.ectypeModel.curSelectChapter.chapterId;
        }
        ChapterItem nowSelectChapterItem =
            chapters.Find(p => p.chapterInfo.chapterId == nowSelectChapterId);
        float offset;
        if (nowSelectChapterItem.transform.localPosition.x > chapter_UIScrollView.panel.width + 108)
        {
            offset = chapter_UIScrollView.panel.width - nowSelectChapterItem.transform.localPosition.x + 108;
        }
        else
        {
            offset = 0;
        }
        chapter_UIScrollView.transform.localPosition =
            new Vector3(offset,
                chapter_UIScrollView.transform.localPosition.y,
                0);
        chapter_UIScrollView.panel.clipOffset = new Vector3(-(offset),
                chapter_UIScrollView.panel.clipOffset.y,
                0);
    }

    public override void OnEnable()
    {
        // The baseline must be read before any level spawn shifts the scroll view; OnSpawnLevelEnd
        // subtracts its offset from it.
        levelScrollX = level_UIScrollView.transform.localPosition.x;
        levelScrollclipOffsetX = level_UIScrollView.panel.clipOffset.x;
        ShowLabLevelAndExp();
        SpawnChapters(GameMain.Instance.dataPool.ectypeModel);
        // Called directly with a null old value because the model's signal fires only on a change,
        // and the levels for the current selection must still be built on every enable.
        OnSelectedChapterIdChanged(null, GameMain.Instance.dataPool.ectypeModel.curSelectChapter);

        Singleton<DataPool>.Instance.focusOnGooglePlayModel.OpenFocusOnGooglePlayPanel();//关注googlePlay
    }

    public void ShowLabLevelAndExp()
    {
        labLevel.text = Singleton<DataPool>.Instance.roleInfo.level.ToString();
        labExp.text =
            GameTools.GetArrStringToString(new string[]
            {
                Singleton<DataPool>.Instance.roleInfo.exp.ToString(),
                "/", Singleton<DataPool>.Instance.getAcountExp().ToString()
            });
    }

    public override void OnDisable()
    {
        // DestroyImmediate removes the chapter items at once, so the next OnEnable's SpawnChapters
        // starts from an empty grid.
        foreach (var item in chapters)
            UnityEngine.Object.DestroyImmediate(item.gameObject);
        chapters.Clear();
        ClearLevels();
        for (int i = 0; i < listReleaseAssetBundle.Count; i++)
        {
            bool b = UnitySingleton<CyraNia.Resource.ResourcesManager>.Instance.ReleaseAssetBundle(listReleaseAssetBundle[i].AssetBundleName);
            JNDebugger.Debugger.Log("-- silent -- release assetbundleName  fuben   ===== " + listReleaseAssetBundle[i].AssetBundleName);
            JNDebugger.Debugger.Log("-- silent -- release assetbundleName is fuben ===== " + b);
        }
        listReleaseAssetBundle.Clear();
        bTweener = true;
    }

    /// <summary>
    /// Plays every non-TweenColor tween forward the first time it runs after an enable. TweenColor
    /// tweens are skipped, so they remain disabled from InitWidget. OnSpawnLevelEnd calls it once
    /// the levels are in place.
    /// </summary>
    public void SOnUpdate()
    { 
        if (bTweener)
        {
           UITweener[] uit = basePanel.GetComponentsInChildren<UITweener>();
            foreach (UITweener u in uit)
            {
                if (u as TweenColor)
                {
                    continue;
                }
                u.enabled = true;
                u.PlayForward();
            }
            bTweener = false;
        }
    }

    protected override void OnAddListener()
    {
        GameMain.Instance.dataPool.ectypeModel.curSelectChapterChangeSignal += OnSelectedChapterIdChanged;
        GameMain.Instance.evt.AddListener(Opcodes.Response_SweepEctype, SweepEctypeResponseHandler);
    }

    protected override void OnRemoveListener()
    {
        GameMain.Instance.dataPool.ectypeModel.curSelectChapterChangeSignal -= OnSelectedChapterIdChanged;
        GameMain.Instance.evt.RemoveListener(Opcodes.Response_SweepEctype, SweepEctypeResponseHandler);
    }

    private void SweepEctypeResponseHandler(object param)
    {
        ShowLabLevelAndExp();
    }

    /// <summary>
    /// Arrow buttons are told apart only by GameObject name; any other button registered in
    /// InitWidget is ignored. The model's resulting selection change reaches
    /// OnSelectedChapterIdChanged through its signal.
    /// </summary>
    public void OnBtnClick(GameObject btn)
    {
        switch (btn.name)
        {
            case "rightArrowBtn":
                GameMain.Instance.dataPool.ectypeModel.SwitchNextSelectChapter(true);
                break;
            case "leftArrowBtn":
                GameMain.Instance.dataPool.ectypeModel.SwitchNextSelectChapter(false);
                break;
            default:
                break;
        }
    }

    public void OnChapterClick(ChapterItem chapterItem)
    {
        // Clicking the chapter that is already selected does nothing, so it does not respawn the
        // levels.
        if (GameMain.Instance.dataPool.ectypeModel.curSelectChapter.chapterId != chapterItem.chapterInfo.chapterId)
            GameMain.Instance.dataPool.ectypeModel.curSelectChapter = chapterItem.chapterInfo;
    }

    /// <summary>
    /// Shows an error tip containing the required level when the role is below the level stored for
    /// the dungeon. Otherwise it opens the challenge panel and passes it the clicked level's unit
    /// info.
    /// </summary>
    public void OnClickLevelHandler(EctypeItem ectypeItem)
    {
        StaticEctypeVo ecteypeRequireLevel =
            GameMain.Instance.staticDataPool.staticEctypePool.GetVoData(ectypeItem.unitInfo.ectypeId);
        int roleLevel = GameMain.Instance.dataPool.roleInfo.level;

        if (roleLevel < ecteypeRequireLevel.level)
        {
            Singleton<SceneMgr>.Instance.CreateTip(
                GameTools.GetErrCodeText((int)CommandId.REQUIRE_LEVEL_OUT, new string[] { ecteypeRequireLevel.level.ToString() }), 0,
                false);
        }
        else
        {
            PanelUnit panelUnit = GameTools.OpenPanelID(PANEL_ID.EctypeChallengePanel);
            var pane = panelUnit.mRoot.GetComponent<EctypeChallengePanel>();
            pane.SetUnitInfo(ectypeItem.unitInfo);
        }
    }

    //生成副本组
    private void SpawnChapters(EctypeModel model)
    {
        // Each chapter info is wrapped in a one-element object array, which InitModel receives as
        // its payload.
        var datas = new ArrayList();
        foreach (var ectypeChapterInfo in model.chapters)
        {
            datas.Add(new object[] { ectypeChapterInfo });
        }
        string fullName = GameTools.GetArrStringToString(new string[] { UI.DragItem.prePath, "/", UI.DragItem.BattleScene_ECTYPE_ChapterPrefab });
        for (int i = 0; chapterGrid != null && datas != null && i < datas.Count; i++)
        {
            GameObject go = GameTools.AddChild(chapterGrid.gameObject, fullName);
            // The index suffix is temporary; setting chapterItem.name below renames the same
            // GameObject to its chapter id.
            go.transform.name = go.transform.name + i;
            go.transform.localScale *= 1f; //有加分辨率需求

            //特别说明: 一定要等到addchild后才能initModel
            go.GetComponent<DragItemPanel>().InitModel(datas[i]);
            go.GetComponent<DragItemPanel>().TriggeriInitModelSignal();
            var chapterItem = go.GetComponent<DragItemPanel>() as ChapterItem;
            chapterItem.name = chapterItem.chapterInfo.chapterId.ToString();
            chapterItem.chapterNum.text = chapterItem.chapterInfo.chapterId.ToString();

            // Only chapters marked clickable get a click handler; the rest are displayed without
            // reacting to clicks.
            if (chapterItem.chapterInfo.canClick)
                chapterItem.selectSignal += OnChapterClick;
            chapters.Add(chapterItem);
        }

        if (chapterGrid != null)
            chapterGrid.Reposition();
    }

    private void OnSelectedChapterIdChanged(EctypeChapterInfo old, EctypeChapterInfo selectedChapter)
    {
        foreach (var item in chapters)
        {
            // Matches by reference, so only the ChapterItem holding the same info object as the
            // selection is highlighted.
            if (item.chapterInfo == selectedChapter)
                item.HightLight(true);
            else
                item.HightLight(false);
        }
        SpawnLevels(selectedChapter);
        ShowBoxProgress(selectedChapter, selectedChapter.chapterBoxInfo);
    }

    /// <summary>
    /// Refreshes the ruby display of the selected chapter's item, looked up by chapter id.
    /// </summary>
    public void UpdataEctypeChapterRuby()
    {
        int nowSelectChapterId = 0;
        nowSelectChapterId = GameMain.Instance.dataPool.ectypeModel.curSelectChapter.chapterId;
        ChapterItem nowSelectChapterItem =
                chapters.Find(p => p.chapterInfo.chapterId == nowSelectChapterId);

        nowSelectChapterItem.showRubyState();
    }

    //生成副本
    private void SpawnLevels(EctypeChapterInfo chapterInfo)
    {
        // The icon config is loaded from the battle scene path plus the chapter id. The background
        // icon name is "map" plus the id; for chapter 3 that is "map3".
        string chapterIconConfigPath =
            GameTools.GetArrStringToString(new string[] { UI.DragItem.preBattleScenePath, "/", chapterInfo.chapterId.ToString() });
        chapterIconConfig =
            GameTools.LoadAsset<ChapterIconConfig>(chapterIconConfigPath, ".asset", CyraNia.Resource.ResourceType.ASSET);
        string bgName = GameTools.GetArrStringToString(new string[] { "map", chapterInfo.chapterId.ToString() });
        CyraNia.Resource.ResourceUnit RU=
            UnitySingleton<CyraNia.Resource.ResourcesManager>.Instance.loadIcon(ResourcePath.Icon.chapterBgPicprePath, bgName);
        // The loaded background is recorded so that OnDisable can release its bundle; each chapter
        // switch adds one entry.
        listReleaseAssetBundle.Add(RU);
        basePanel.view[1].GetComponent<UI2DSprite>().sprite2D = RU.Asset as Sprite;


        ClearLevels();

        // Must be registered before spawning starts so that the end message is not missed.
        // OnSpawnLevelEnd unregisters itself, so each spawn is handled once.
        Messenger.AddListener((uint)NotiConst.chapater_level_end, OnSpawnLevelEnd);
        if (chapterInfo.needShowEffect)
        {
            // The flag is cleared before playing, so the first-open effect plays only once per
            // chapter info; later visits use the normal spawn.
            chapterInfo.needShowEffect = false;
            UnityNormalSingleton<ChapterFirstOpenCGManager>.Instance.
                                                           startPlayChapterFirstOpen(this, chapterIconConfig, chapterInfo);
        }
        else
        {
            UnityNormalSingleton<ChapterFirstOpenCGManager>.Instance.
                                                           startSpawnNormalLevels(this, chapterIconConfig, chapterInfo);
        }
    }

    /// <summary>
    /// Runs when the level spawn finishes. With a selected level, it scrolls the level view toward
    /// that level and then either plays the unlock effect or places the marker right away. Without
    /// one, it marks the chapter's first level. The entry tweens are started last.
    /// </summary>
    public void OnSpawnLevelEnd()
    {
        Messenger.RemoveListener((uint)NotiConst.chapater_level_end, OnSpawnLevelEnd);
        if (Singleton<EctypeModel>.Instance.curSelectChapter.select_ectype != null)
        {
            EctypeItem arrowEndItem =
                levels.Find(t => t.unitInfo.ectypeId == Singleton<EctypeModel>.Instance.curSelectChapter.select_ectype.ectypeId);

            float offset = 0;
            // Example: panel width 800 and level x 1000 exceed 800 - 91, so offset = -91 + 1000 /
            // 2 = 409; the view moves to baseline x - 409 and the clip offset to baseline + 409.
            // Levels within the threshold use offset 0, which restores the baseline.
            if (arrowEndItem.transform.localPosition.x > level_UIScrollView.panel.width - 91)
            {
                offset = -91 + arrowEndItem.transform.localPosition.x / 2;
            }
            level_UIScrollView.transform.localPosition =
                new Vector3(levelScrollX - offset,
                    level_UIScrollView.transform.localPosition.y,
                    0);
            level_UIScrollView.panel.clipOffset = new Vector3(levelScrollclipOffsetX + offset,
                    level_UIScrollView.panel.clipOffset.y,
                    0);
            if (Singleton<EctypeModel>.Instance.curSelectChapter.select_ectype.needShowCreateEffect)
            {
                // The unlock effect runs from the level whose id is one below the selected level's
                // id to the selected level. Test2 places the marker when the next end message
                // arrives.
                EctypeItem createEndItem =
                levels.Find(t => t.unitInfo.ectypeId == Singleton<EctypeModel>.Instance.curSelectChapter.select_ectype.ectypeId - 1);
                UnityNormalSingleton<ChapterFirstOpenCGManager>.Instance.
                                                                startPlayLevelFirstOpen(this, chapterIconConfig,
                    createEndItem, arrowEndItem);
                Singleton<EctypeModel>.Instance.curSelectChapter.select_ectype.needShowCreateEffect = false;
                Messenger.AddListener((uint)NotiConst.chapater_level_end, Test2);
            }
            else
            {
                ShowSelectLevel(arrowEndItem);
            }
        }
        else
        {
            EctypeItem arrowEndItem =
                levels.Find(t => t.unitInfo == Singleton<EctypeModel>.Instance.curSelectChapter.firstEctype);
            ShowSelectLevel(arrowEndItem);
        }



        SOnUpdate();

    }

    /// <summary>
    /// A single marker object is created on first use and then reparented under whichever level is
    /// selected. Its scale follows the level type: 0.6 for type 0, 0.85 for type 1, 1 for type 2.
    /// Any other type keeps the previous scale.
    /// </summary>
    private void ShowSelectLevel(EctypeItem ectypeItem)
    {
        if (selectLevel == null)
        {
            string fullName = GameTools.GetArrStringToString(new string[] { UI.DragItem.prePath, "/", UI.DragItem.BATTLESCENE_SELECT_PREFAB });
            selectLevel = GameTools.AddChildInitialize(mRoot, fullName);
            selectLevel.SetActive(false);
        }
        selectLevel.transform.parent = ectypeItem.transform;
        selectLevel.transform.localPosition = Vector3.zero;

        switch (ectypeItem.unitInfo.vo.type)
        {
            case 0:
                selectLevel.transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);
                break;
            case 1:
                selectLevel.transform.localScale = new Vector3(0.85f, 0.85f, 0.85f);
                break;
            case 2:
                selectLevel.transform.localScale = Vector3.one;
                break;
        }
        selectLevel.SetActive(true);
    }

    /// <summary>
    /// Handler for the end message sent after the level unlock effect; it removes itself and marks
    /// the selected level, which is matched by reference.
    /// </summary>
    public void Test2()
    {
        Messenger.RemoveListener((uint)NotiConst.chapater_level_end, Test2);
        EctypeItem arrowEndItem = levels.Find(t => t.unitInfo == Singleton<EctypeModel>.Instance.curSelectChapter.select_ectype);
        ShowSelectLevel(arrowEndItem);
    }

    /// <summary>
    /// Destroys the level grid's children immediately so they are gone before new levels spawn,
    /// then has the CG manager release its level resources.
    /// </summary>
    private void ClearLevels()
    {
        BetterList<Transform> levelsBL = levelGrid.GetChildList();
        for (int i = 0; i < levelsBL.size; i++)
        {
            UnityEngine.Object.DestroyImmediate(levelsBL[i].gameObject);
        }
        UnityNormalSingleton<ChapterFirstOpenCGManager>.Instance.ReleaseResLevels();
        levels.Clear();
    }

    public void ShowBoxProgress(EctypeChapterInfo selectedChapter, ChapterBoxInfo chapterBoxInfo)
    {
        // Progress is the earned stars divided by the chapter's total; for example, 12 of 30 gives
        // 0.4.
        basePanel.slider[0].value = (float)selectedChapter.allStartNum / (float)selectedChapter.curAllVoStarNum;

        basePanel.label[0].text = selectedChapter.allStartNum.ToString();
        for (int i = 0; i < SystemDataContant.chapterMaxBoxNum; i++)
        {
            // Box i is drawn by the BoxRewardPanel on view 2 + i, so the panel needs
            // chapterMaxBoxNum views starting at index 2.
            basePanel.view[2 + i].GetComponent<BoxRewardPanel>().InitChapterView(i, chapterBoxInfo.infos[i],this);
        }
    }

    /// <summary>
    /// Shows the reward popup, starts the open effect on the boxRewardPanel field, and records that
    /// box's reward id as claimed. That claimed id is what InitWidget checks on the next setup.
    /// </summary>
    public void ShowOpenReward(CommonReward reward)
    {
        Singleton<SceneMgr>.Instance.CreateCommandPanel(reward, null);
        boxRewardPanel.sprite.gameObject.SetActive(true);
        boxRewardPanel.openEffectAnimator.enabled = true;

        GameMain.Instance.dataPool.AddChapterBoxInfo(boxRewardPanel.GetChapterBoxUnitInfo().rewardId);
    }

    /// <summary>
    /// Redraws box progress and the ruby state for the current selection, for example after a box
    /// has been opened.
    /// </summary>
    public void RefreshBoxState()
    {
        EctypeChapterInfo chapterInfo = GameMain.Instance.dataPool.ectypeModel.curSelectChapter;
        ShowBoxProgress(chapterInfo,chapterInfo.chapterBoxInfo);
        UpdataEctypeChapterRuby();
    }
}
