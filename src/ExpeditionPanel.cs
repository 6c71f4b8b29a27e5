/*
 * Runs the expedition screen: when enabled it loads two background sprites, builds one chapter
 * item per chapter from the expedition model into the chapter grid, then highlights the selected
 * chapter and fills the expedition cells for it. The chapters list and listReleaseAssetBundle are
 * filled during this setup and emptied in OnDisable, which also releases each loaded bundle.
 * Clicking a clickable chapter only changes curSelectChapter on the model, and the panel redraws
 * when the model's change signal calls OnSelectedChapterIdChanged. For the first draw,
 * SpawnChapters calls that handler itself with the model's current selection.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using JNDebugger;
using com.torlebex.xxjn.proto;

public class ExpeditionPanel : PanelUnit
{
    public ExpeditionItem expeditionItemWithBtnFinish;
    /// <summary>
    /// ChapterItem components created by SpawnChapters; OnSelectedChapterIdChanged walks this list
    /// to set highlights, and it is emptied on disable.
    /// </summary>
    public List<ChapterItem> chapters = new List<ChapterItem>();
    /// <summary>
    /// Units loaded in mTestInit; OnDisable releases each one by its AssetBundleName and then
    /// empties the list.
    /// </summary>
    public List<CyraNia.Resource.ResourceUnit> listReleaseAssetBundle = new List<CyraNia.Resource.ResourceUnit>();
    /// <summary>
    /// These properties read fixed slots of basePanel: grid[0] holds chapters, grid[1] levels,
    /// view[2] the empty-chapter view, and sprite[0] and sprite[1] the two map backgrounds.
    /// </summary>
    public UIGrid chapterGrid
    { 
        get
        {
            return basePanel.grid[0];
        }
    }
    public UIGrid levelGrid
    {
        get
        {
            return basePanel.grid[1];
        }
    }
    public GameObject noOpen
    {
        get
        {
            return basePanel.view[2];
        }
    }
    public UI2DSprite spr2dMapBg
    {
        get
        {
            return basePanel.sprite[0];
        }
    }
    public UI2DSprite spr2dMapBgBg
    {
        get
        {
            return basePanel.sprite[1];
        }
    }
    public override void InitWidget()
    {
    }
    public override void OnEnable()
    {
        // Hidden at the start; initExpeditionList shows it again if the selected chapter yields no
        // expeditions.
        noOpen.SetActive(false);
        initView();
    }
    public override void OnDisable()
    {
        chapters.Clear();
        // Sprite references are dropped before the bundles that supplied them are released below.
        spr2dMapBg.sprite2D = null;
        spr2dMapBgBg.sprite2D = null;

        for (int i = 0; i < listReleaseAssetBundle.Count; i++)
        {
            bool bb = CyraNia.Resource.ResourcesManager.Instance.ReleaseAssetBundle(listReleaseAssetBundle[i].AssetBundleName);
            Debugger.Log("-- silent -- release assetbundleName  expedition   ===== " + listReleaseAssetBundle[i].AssetBundleName);
            Debugger.Log("-- silent -- release assetbundleName is expedition ===== " + bb);
        }
        listReleaseAssetBundle.Clear();
    }

    public void initView()
    {
		// The coroutine runs on GameMain.Instance, so it belongs to that object rather than to
		// this panel.
		GameMain.Instance.StartCoroutine(mTestInit());
            
    }
	private IEnumerator mTestInit ()
	{
        CyraNia.Resource.ResourceUnit resourceUnitMapBg = CyraNia.Resource.ResourcesManager.Instance.loadIcon(ResourcePath.Icon.chapterBgPicprePath, "map1");
        CyraNia.Resource.ResourceUnit resourceUnitMapBgBg = CyraNia.Resource.ResourcesManager.Instance.loadIcon(ResourcePath.Icon.chapterBgPicprePath, "222");
        // Both units are recorded so OnDisable can release them; the as-casts below give null if
        // an asset is not a Sprite.
        listReleaseAssetBundle.Add(resourceUnitMapBg);
        listReleaseAssetBundle.Add(resourceUnitMapBgBg);
        spr2dMapBg.sprite2D = resourceUnitMapBg.Asset as Sprite;
        spr2dMapBgBg.sprite2D = resourceUnitMapBgBg.Asset as Sprite;
        // Waits for SpawnChapters to finish, including its end-of-frame wait, before recentring
        // the chapter grid.
        yield return GameMain.Instance.StartCoroutine(SpawnChapters(GameMain.Instance.dataPool.expeditionModel));
        Debugger.Log(" basePanel == null " + (basePanel == null));
        // grid[0] is the same grid as chapterGrid: it is recentred first, then its centring switch
        // is turned on.
        if (basePanel.grid[0] != null)
        {
            basePanel.grid[0].GetComponent<UICenterOnSwitch>().Recenter();
        }
        chapterGrid.GetComponent<UICenterOnSwitch>().Switch(true);
	}

    protected override void OnAddListener()
    {
        // Paired with OnRemoveListener so the handler is not left attached to the shared model.
        GameMain.Instance.dataPool.expeditionModel.curSelectChapterChangeSignal += OnSelectedChapterIdChanged;
    }
    protected override void OnRemoveListener()
    {
        GameMain.Instance.dataPool.expeditionModel.curSelectChapterChangeSignal -= OnSelectedChapterIdChanged;
    }

    public void OnBtnClick(GameObject btn)
    {
    }

    /// <summary>
    /// Each chapter info is wrapped in a one-element object array, which is the form InitModel
    /// receives, and existing grid children are closed before new ones are added.
    /// </summary>
    IEnumerator SpawnChapters(ExpeditionModel model)
    {
        ArrayList argList = new ArrayList();
        foreach (var chapterInfo in model.getChapterList())
        {
            argList.Add(new object[] { chapterInfo });
        }
        string prefabPath = UI.DragItem.prePath + '/' + UI.DragItem.BattleScene_ECTYPE_ChapterPrefab;
        
        foreach (Transform child in chapterGrid.transform)
        {
            child.GetComponent<DragItemPanel>().Close();
        }
        // The loop condition checks chapterGrid and argList again on every pass; with three
        // chapters it adds three children, indices 0 to 2.
        for (int i = 0; chapterGrid != null && argList != null && i < argList.Count; i++)
        {
            GameObject child = GameTools.AddChild(chapterGrid.gameObject, prefabPath);
            child.transform.name = child.transform.name + i;
            child.GetComponent<ChapterItem>().InitModel(argList[i]);
			child.GetComponent<ChapterItem>().TriggeriInitModelSignal();
            // A component's name is its GameObject's name, so each child ends up named after its
            // chapter id.
            child.GetComponent<ChapterItem>().name = child.GetComponent<ChapterItem>().chapterInfo.chapterId.ToString();
            child.GetComponent<ChapterItem>().chapterNum.text = child.GetComponent<ChapterItem>().chapterInfo.chapterId.ToString ();
            // Chapters that cannot be clicked are still shown and highlighted but get no click
            // handler.
            if (child.GetComponent<ChapterItem>().chapterInfo.canClick)
            {
                child.GetComponent<ChapterItem>().selectSignal += OnChapterClick;
            }
            chapters.Add(child.GetComponent<ChapterItem>());
        }
        chapterGrid.Reposition();
        chapterGrid.repositionNow = true;

        // Called directly with a null old value because no change signal has been raised for the
        // selection already in the model; the handler never reads old.
        OnSelectedChapterIdChanged(null, GameMain.Instance.dataPool.expeditionModel.curSelectChapter);
        yield return new WaitForEndOfFrame();
    }
	
    /// <summary>
    /// Highlights every item whose chapterId equals the selected one and turns highlighting off on
    /// all others, then fills the expedition list for that chapter; selectedChapter must not be
    /// null.
    /// </summary>
    private void OnSelectedChapterIdChanged(EctypeChapterInfo old, EctypeChapterInfo selectedChapter)
    {
        foreach (var item in chapters)
        {
            if (item.chapterInfo.chapterId == selectedChapter.chapterId)
            {
                item.HightLight(true);
            }
            else
            {
                item.HightLight(false);
            }
        }
        initExpeditionList(selectedChapter.chapterId);
    }

    public void OnChapterClick(ChapterItem chapterItem)
    {
        // The model is changed only for a different chapter id; the panel redraws only when the
        // model raises curSelectChapterChangeSignal, not from here.
        if (GameMain.Instance.dataPool.expeditionModel.curSelectChapter.chapterId != chapterItem.chapterInfo.chapterId)
        {
            GameMain.Instance.dataPool.expeditionModel.curSelectChapter = chapterItem.chapterInfo;
        }
    }
    public void initExpeditionList(int chapterId)
    {
        // The team-limit row is chosen by role level; the text for code 8103 is filled with the
        // current expeditionDic count and teamNum, for example 2 and 4.
        StaticExpeditionMaxTeamVo staticExpeditionMaxTeamVo = GameMain.Instance.staticDataPool.staticExpeditionMaxTeamPool.GetStaticDataVo(GameMain.Instance.dataPool.roleInfo.level);
 
        basePanel.label[0].text = GameTools.GetErrCodeText(8103, new string[] { GameMain.Instance.dataPool.expeditionDic.Count.ToString(), staticExpeditionMaxTeamVo.teamNum.ToString() });
        List<ExpeditionInfo> expeditionList = GameMain.Instance.dataPool.expeditionModel.getExpeditionList(chapterId, this);
        if (expeditionList.Count > 0)
        {
            noOpen.SetActive(false);
			for (int i = 0; i < expeditionList.Count; i++) 
			{
				// Cell i receives expeditionList[i]; cells past the list's length are left
				// unchanged.
				if(basePanel.cell[i] != null)
				{
					basePanel.cell[i].GetComponent<ExpeditionItem>().InitModel(expeditionList[i]);
				}
			}
        }
        else
        {
            noOpen.SetActive(true);
        }

    }

    public void updataCurChapterRuby()
    {
        // Refreshes the children currently under grid[0] rather than the chapters list.
        foreach (Transform child in basePanel.grid[0].transform)
        {
            child.GetComponent<ChapterItem>().showRubyState();
        }
    }
}
