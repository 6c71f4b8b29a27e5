/*
 * Builds the hero-picking screen for the guild resource war. It shows a filterable, scrollable
 * list of the player's heroes and a row of position slots that receive dragged hero models. On
 * enable it fills the grid from the hero dictionary, and on disable it empties the drag pool and
 * the grid. On its first Update it rebuilds models for lineup entries already held in GuildModel's
 * PK data. Cells, pooled drag models and this panel share state through GuildModel (current job
 * filter, tempPkDatas, click/drag flag) and through GuildResWarDragHeroPool, where every caller
 * spawns and pushes a model before popping it. The confirm button saves the PK data and sends it
 * with the war id.
 */
using com.lorlatra.battlemodule;
using Core;
using JNDebugger;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class GuildResWarSelectHeroPanel : MonoBehaviour
{

    /// <summary>
    /// 英雄栏
    /// </summary>
    public UIScrollView mScrollView;
    /// <summary>
    /// Parent of every spawned hero cell; it is repositioned after each visibility change.
    /// </summary>
    public UIGrid mGrid;
    public UnityEngine.GameObject mBtnBack;
    public UnityEngine.GameObject mBtnSure;

    /// <summary>
    /// 单例
    /// </summary>
    public static GuildResWarSelectHeroPanel instance;

    /// <summary>
    /// 选择好英雄的英雄位置
    /// </summary>
    public UITexture[] mPosArr;

    /// <summary>
    /// 所有的英雄的Model对象用于检测点击拖动结束事件
    /// </summary>
    private List<GuildResWar_HeroGrid> heroGirds = new List<GuildResWar_HeroGrid>();

    /// <summary>
    /// 排序btn的showlist和boolList
    /// </summary>
    public GameObject[] heroTypeBtnList;
    /// <summary>
    /// Selection highlights indexed by the integer value of BingZhongType; showHeroListType turns
    /// on only the one whose index equals the current filter.
    /// </summary>
    public GameObject[] heroTypeSelectPicList;

    /// <summary>
    /// 英雄介绍
    /// </summary>
    public GameObject infoView;
    public UILabel jobNameLab;
    public UILabel jobDesLab;
    public UILabel crystalLab;
    public UISprite jobIconBg;
    public UISprite jobIcon;

    /// <summary>
    /// Set to true once Update has placed the saved lineup; this class never sets it back, so the
    /// placement runs once per component instance.
    /// </summary>
    private bool isAlreadyInit;

    /// <summary>
    /// Registers the singleton, prepares GuildModel's resource-war data and wires the back, confirm
    /// and every job filter button to BtnClick, which tells them apart by GameObject name.
    /// </summary>
    private void Awake()
    {
        instance = this;
        Singleton<GuildModel>.Instance.InitResWarData();
        // Clears anything left in the drag pool and grid before the first OnEnable fills them.
        ClearPanelData();
        UIEventListener.Get(mBtnBack).onClick += BtnClick;
        UIEventListener.Get(mBtnSure).onClick += BtnClick;
        foreach (var item in heroTypeBtnList)
        {
            UIEventListener.Get(item.gameObject).onClick += BtnClick;
        }
    }

    /// <summary>
    /// Clearing the pool, the grid and heroGirds here means the next OnEnable builds the list from
    /// scratch instead of appending a second set of cells.
    /// </summary>
    private void OnDisable()
    {
        ClearPanelData();
    }
    private void OnEnable()
    {
        InitView();
    }
    void Update()
    {
        #region 排阵已经保存的英雄
        if (!isAlreadyInit)
        {
            // Entry i of the PK data goes to slot i of mPosArr, so the array needs at least as
            // many slots as the PK data has entries; null entries and entries with a dbID of 0 or
            // less leave their slot empty.
            for (int i = 0; i < Singleton<GuildModel>.Instance.GetPKData().Length; i++)
            {
                if (Singleton<GuildModel>.Instance.GetPKData()[i] != null)
                {
                    if (Singleton<GuildModel>.Instance.GetPKData()[i].dbID > 0)
                    {
                        // A model missing from the pool is spawned and pushed first, the same
                        // order the hero cells use, so the pop below has one to return.
                        GuildResWarDragHeroGrid dragGrid = Singleton<GuildResWarDragHeroPool>.Instance.HasHeroModel(Singleton<GuildModel>.Instance.GetPKData()[i].dbID);
                        if (dragGrid == null) //这个英雄之前没有拖动出去过
                        {
                            Singleton<GuildResWarDragHeroPool>.Instance.SpawnDragHeroModel(Singleton<GuildModel>.Instance.GetPKData()[i]);
                            Singleton<GuildResWarDragHeroPool>.Instance.PushDragHeroModel(Singleton<GuildModel>.Instance.GetPKData()[i].dbID);
                        }
                        dragGrid = Singleton<GuildResWarDragHeroPool>.Instance.PopDragHeroModel(Singleton<GuildModel>.Instance.GetPKData()[i].dbID);

                        GuildResWarHeroPos pos = mPosArr[i].GetComponent<GuildResWarHeroPos>();
                        // The model is moved under the slot, reset to its origin, set to loop the
                        // stand animation and tagged as coming from a slot rather than the list.
                        dragGrid.transform.parent = pos.transform;//把选定的英雄对象设置成选择表添加到了场景中
                        dragGrid.heroAnimGameObject.GetComponent<SkeletonAnimation>().loop = true;
                        dragGrid.heroAnimGameObject.GetComponent<SkeletonAnimation>().AnimationName = AnimationClipNameEnum.stand.ToString();
                        dragGrid.transform.localPosition = Vector3.zero;

                        // Records which hero occupies the slot.
                        pos.DBID = Singleton<GuildModel>.Instance.GetPKData()[i].dbID;
                        dragGrid.mDragModelSource = MorraScene_DragHeroGrid.DragModelSource.fromPos;
                    }
                }
            }
            isAlreadyInit = true;
        }
        #endregion
    }

    void BtnClick(UnityEngine.GameObject goObj)
    {
        // Dispatch is by the clicked object's name, so renaming a button in the prefab disconnects
        // it without an error. Each filter case acts only when the filter actually changes, then
        // reapplies visibility and scrolls the list back to its start.
        switch (goObj.name)
        {
            case "back_btn":
                GameTools.ClosePanelID(PANEL_ID.Guild_Res_War_Choose_Hero_Panel);
                break;
            case "startFightBtn":
                // Saves the PK data, then sends the current PK array as a list together with the
                // ready battle's war id before closing.
                Singleton<GuildModel>.Instance.SavePkData();
                GGameMsgProcess.GetInstance().SendJoinReadyBattleMessage(Singleton<GuildModel>.Instance.readyBattleInfo.war_id, Singleton<GuildModel>.Instance.GetPKData().ToList());
                GameTools.ClosePanelID(PANEL_ID.Guild_Res_War_Choose_Hero_Panel);
                break;
            case "all"://全部英雄
                if (Singleton<GuildModel>.Instance.type != BingZhongType.all)
                {
                    Singleton<GuildModel>.Instance.type = BingZhongType.all;
                    showHeroListType();
                    mScrollView.ResetPosition();
                }
                break;
            case "gedou":
                if (Singleton<GuildModel>.Instance.type != BingZhongType.gedou)
                {
                    Singleton<GuildModel>.Instance.type = BingZhongType.gedou;
                    showHeroListType();
                    mScrollView.ResetPosition();
                    jobIcon.spriteName = "gedou1";

                }
                break;
            case "tuji":
                if (Singleton<GuildModel>.Instance.type != BingZhongType.tuji)
                {
                    Singleton<GuildModel>.Instance.type = BingZhongType.tuji;
                    showHeroListType();
                    mScrollView.ResetPosition();
                    jobIcon.spriteName = "tuji1";
                }
                break;
            case "zhuangjia":
                if (Singleton<GuildModel>.Instance.type != BingZhongType.zhuangjia)
                {
                    Singleton<GuildModel>.Instance.type = BingZhongType.zhuangjia;
                    showHeroListType();
                    mScrollView.ResetPosition();
                    jobIcon.spriteName = "zhuangjia1";
                }
                break;
            // The button named duancheng selects the zhiyuan filter and icon.
            case "duancheng":
                if (Singleton<GuildModel>.Instance.type != BingZhongType.zhiyuan)
                {
                    Singleton<GuildModel>.Instance.type = BingZhongType.zhiyuan;
                    showHeroListType();
                    mScrollView.ResetPosition();
                    jobIcon.spriteName = "zhiyuan1";
                }
                break;
            case "sheji":
                if (Singleton<GuildModel>.Instance.type != BingZhongType.sheji)
                {
                    Singleton<GuildModel>.Instance.type = BingZhongType.sheji;
                    showHeroListType();
                    mScrollView.ResetPosition();
                    jobIcon.spriteName = "sheji1";
                }
                break;
            case "juji":
                if (Singleton<GuildModel>.Instance.type != BingZhongType.juji)
                {
                    Singleton<GuildModel>.Instance.type = BingZhongType.juji;
                    showHeroListType();
                    mScrollView.ResetPosition();
                    jobIcon.spriteName = "juji1";
                }
                break;
        }
    }

    //初始化
    public void InitView()
    {
        // Called from OnEnable: shows the crystal count from readyBattleInfo, then builds the hero
        // list.
        crystalLab.text = Singleton<GuildModel>.Instance.readyBattleInfo.crystal.ToString();
        UpdateShowHeroIcon();
    }
    //初始化英雄列表
    //用于刷新列表
    private void UpdateShowHeroIcon()
    {
        // Idle heroes (battleState 0) are sorted with GameTools.SoulOrder, and busy ones are
        // appended afterwards in dictionary order without sorting. For example, idle A and C plus
        // busy B give A and C in SoulOrder, then B. Each entry becomes a cell through
        // SpawnHeroIcon and is tracked in heroGirds.
        List<GameTools.ModelData> dataList = new List<GameTools.ModelData>();
        #region

        List<GameTools.ModelData> tempList = new List<GameTools.ModelData>();
        tempList = new List<GameTools.ModelData>();
        foreach (var item in GameMain.Instance.dataPool.herosDic)
        {
            GameTools.ModelData soulData = new GameTools.ModelData();
            soulData.id = item.Value.soulId;
            soulData.power = Formula.GetSoulBattlePower(item.Value.id);
            var soul = GameTools.GetCacheHasHero(item.Value.soulId);
            soulData.level = soul.level;
            soulData.quality = soul.quality;
            if (soul.battleState != 0)
            {
                tempList.Add(soulData);
            }
            else
            {
                dataList.Add(soulData);
            }
        }
        dataList.Sort(GameTools.SoulOrder);
        dataList.InsertRange(dataList.Count, tempList);
        for (int i = 0; i < dataList.Count; i++)
        {
            long id = dataList[i].id;
            GuildResWar_HeroGrid grid = SpawnHeroIcon(mGrid, id);
            heroGirds.Add(grid);
        }
        #endregion

        // Applies the current filter to the new cells before the grid is laid out.
        showHeroListType();

        GameMain.Instance.StartCoroutine(GridReSort());
        dataList.Clear();
        mGrid.Reposition();

    }
    public void showHeroListType()
    {
        //刷新按键
        for (int i = 0; i < heroTypeSelectPicList.Length; ++i)
        {
            // Highlight i is active only when i equals the integer value of the current filter.
            if (i == (int)Singleton<GuildModel>.Instance.type)
            {
                heroTypeSelectPicList[i].SetActive(true);

            }
            else
            {
                heroTypeSelectPicList[i].SetActive(false);
            }
        }

        foreach (var item in heroGirds)
        {
            // A cell shows only when it matches the filter (or the filter is all) and its dbId is
            // absent from tempPkDatas, so heroes already in the lineup stay hidden under every
            // filter.
            if (Singleton<GuildModel>.Instance.type == BingZhongType.all || item.type == Singleton<GuildModel>.Instance.type)
            {
                bool alreadyIn = false;
                foreach (var item1 in Singleton<GuildModel>.Instance.tempPkDatas)
                {
                    if (item1.dbID == item.dbId)
                    {
                        alreadyIn = true;
                        item.gameObject.SetActive(false);
                        break;
                    }
                }
                if (!alreadyIn)
                {
                    item.gameObject.SetActive(true);
                }
            }
            else
            {
                item.gameObject.SetActive(false);
            }
        }

        //介绍界面
        if (Singleton<GameStateManager>.Instance.fsm.curStateName != GameStateManager.LevelState.BossStart.ToString())//首领战没有介绍
        {
            if (Singleton<GuildModel>.Instance.type == BingZhongType.all)
            {
                jobNameLab.text = GameTools.GetErrCodeText(2124);
                jobDesLab.text = GameTools.GetErrCodeText(2125);
                jobIconBg.gameObject.SetActive(false);

            }
            else
            {
                var typeInfo = GameMain.Instance.staticDataPool.configJobInfopool.GetStateDataVoById((int)Singleton<GuildModel>.Instance.type);
                jobIconBg.gameObject.SetActive(true);
                jobIcon.spriteName = gameObject.name;
                jobNameLab.text = typeInfo.job;
                jobDesLab.text = typeInfo.des;
            }
        }

        // The coroutine runs on GameMain, so disabling this panel does not stop it.
        GameMain.Instance.StartCoroutine(GridReSort());
    }

    private void ClearPanelData()
    {
        // Empties the drag pool, then clears each tracked cell's children and the grid's children
        // through GuildModel.ClearAllChildren, and finally forgets the cells.
        Singleton<GuildResWarDragHeroPool>.Instance.ClearModel();
        for (int i = 0; i < heroGirds.Count; i++)
        {
            Singleton<GuildModel>.Instance.ClearAllChildren(heroGirds[i].gameObject);
        }
        Singleton<GuildModel>.Instance.ClearAllChildren(mGrid.gameObject);
        heroGirds.Clear();
    }

    /// <summary>
    /// 改变当前页面中英雄对象可见性
    /// </summary>
    /// <param name="dbId">id</param>
    /// <param name="setActive">是否可见</param>
    public void UpdateSelectHeroList(long dbId, bool setActive)
    {
        // Logs whether a hero is being added or released, then looks up its cell by dbId; when
        // none matches, nothing changes. Visibility changes only when the cell passes the current
        // filter, so a hero released while another job is filtered stays hidden until
        // showHeroListType runs again.
        string debugString = null;
        if (setActive)
        {
            debugString = String.Format("增加英雄 id为 {0}", dbId);
        }
        else
        {
            debugString = String.Format("释放英雄 id为 {0}", dbId);
        }
        Debugger.Log(debugString);

        GuildResWar_HeroGrid hero = heroGirds.FirstOrDefault(x => x.dbId == dbId);//根据英雄的dbId找到那个英雄
        if (hero)
        {
            if (Singleton<GuildModel>.Instance.type == BingZhongType.all || hero.type == Singleton<GuildModel>.Instance.type)
            {
                hero.gameObject.SetActive(setActive);
                GameMain.Instance.StartCoroutine(GridReSort());
            }
        }
    }


    /// <summary>
    /// 通过_soulId 找到那个英雄
    /// </summary>
    /// <param name="skillsGrid"></param>
    /// <param name="soulId"></param>
    public GuildResWar_HeroGrid SpawnHeroIcon(UIGrid skillsGrid, long soulId)
    {
        // Instantiates the hero cell prefab under the given grid and names it from the cached
        // hero's id, soulId and config name. Its drag-scroll component stays enabled so touches on
        // the cell still scroll the list, and its frame is shown with view type Type5.
        string path = UI.DragItem.battlePrePath + "/" + UI.DragItem.ReadyFightScene_HeroGrid;
        com.torlebex.xxjn.proto.CacheSoul soul = GameTools.GetCacheHasHero(soulId);//通过id找到配置表中的soul数据表
        ConfigHeroVo soulVo = GameTools.GetCfgHero(soulId);//soul数据表中的soulvo
        GameObject heroItem = GameTools.AddChild(skillsGrid.gameObject, path);
        heroItem.name = soul.id + " : " + soul.soulId + " :  " + soulVo.name;
        heroItem.GetComponent<UIDragScrollView>().gameObject.SetActive(true);
        heroItem.GetComponent<UIDragScrollView>().enabled = true;
        HeroFramePanel heroFramePanel = heroItem.GetComponent<HeroFramePanel>();
        heroFramePanel.SetViewType(HeroFramePanel.ViewType.Type5);
        heroFramePanel.SetViewDate(soul);
        // The attached cell component carries the dbId, the job type from config and a PkData
        // (dbID, heroID as the passed id cast to int, name); a press on the cell hands this PkData
        // to the drag pool.
        GuildResWar_HeroGrid item = heroItem.AddComponent<GuildResWar_HeroGrid>();
        item.dbId = soul.id;
        item.type = (BingZhongType)soulVo.type;
        item.pkData = new PkData();
        item.pkData.dbID = soul.id;
        item.pkData.heroID = (int)soulId;
        item.pkData.heroName = soulVo.name;

        return item;
    }

    /// <summary>
    /// Repositions the grid at once, waits for the end of the frame, then runs the optional
    /// callback; no caller here passes one.
    /// </summary>
    IEnumerator GridReSort(Callback callBack = null)
    {
        mGrid.Reposition();
        yield return new WaitForEndOfFrame();
        if (callBack != null)
        {
            callBack();
        }
    }
}
