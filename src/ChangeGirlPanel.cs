/*
 * Lets the player swap a soul already placed in the left formation matrix for the soul being
 * prepared. On each enable it fills gridSoul with one item per id in
 * persistentData.curMartixSoulDbIdNums. Friend souls are built from the current cheering friend's
 * data and own souls from readyFightModel. It also adds one item for persistentData.curSoulDbId
 * under soul. Grid items get a SelectSoulAddBtn holding this panel and their id. On OK, with both
 * selectSoulDbId and prepareSoulDbId non-zero, it replays the ground effect at the target cell and
 * replaces the target, either directly in the matrix for a friend soul or through a pooled
 * drag-hero grid.
 */
using UnityEngine;
using com.lorlatra.battlemodule;
using System.Collections.Generic;
using com.torlebex.xxjn.proto;
using System;
using P = ProtoBuf;

public class ChangeGirlPanel : MonoBehaviour
{

    public GameObject btnOk;

    public GameObject btnNo;

    public UIGrid gridSoul;

    public GameObject soul;

    public GameObject selectSprite;//点击一个被选中时被粘的东西

    //目的地点Db 三种情况1.正常切换 2.复制切换 3.不切换
    public long selectSoulDbId; //正常切换
    //准备地点Db
    public long prepareSoulDbId; //复制切换 3.不切换

    /// <summary>
    /// Shortcut to the shared ready-fight model, read again on every access rather than cached.
    /// </summary>
    public ReadyFightModel readyFightModel
    {
        get
        {
            return GameMain.Instance.dataPool.shareFightData.readyFightModel;
        }
    }

    public PersistentModel persistentModel
    {
        get
        {
            return GameMain.Instance.dataPool.shareFightData.persistentData;
        }
    }

    void Awake()
    {
        UIEventListener.Get(btnOk).onClick += BtnOnClick;
        UIEventListener.Get(btnNo).onClick += BtnOnClick;
        // Awake runs once per component, and OnEnable does not reset these ids, so values from an
        // earlier opening stay until they are overwritten. The highlight sprite starts far along
        // x, away from the grid items.
        selectSprite.transform.localPosition = new Vector3(10000, 0, 0);
        selectSoulDbId = 0;
        prepareSoulDbId = 0;
    }

    void OnEnable()
    {
        // Grid items are built before AddSoul, which is the only step here that sets
        // prepareSoulDbId; if curSoulDbId is 0 it keeps its previous value.
        AddSoulsToGrid();
        AddSoul();
    }

    void BtnOnClick(GameObject go)
    {
        switch (go.name)
        {
            case "btnOK":
                // Both ids must be non-zero. Otherwise a tip is shown and the method returns
                // before the reset and close below, leaving the panel open.
                if (selectSoulDbId == 0 || prepareSoulDbId ==0) { Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3119),0,false);return;};
                BtnOKCallBack();
                break;
            case "btnCancel":
                break;
        }
        // Reached by Cancel, by a completed OK and by any other button name. Clearing curSoulDbId
        // means AddSoul adds no prepared item on the next opening unless it is set again.
        GameMain.Instance.dataPool.shareFightData.persistentData.curSoulDbId = 0;
        GameTools.ClosePanelID(PANEL_ID.ChangeGirlPanel);
    }

    void BtnOKCallBack()
    {
        //display tex guang
        ShowTeXiaoGuang(selectSoulDbId); 
        
        // Friend souls are swapped directly in the matrix data; own souls go through a drag-hero
        // grid.
        if (GameMain.Instance.dataPool.shareFightData.persistentData.IsFriendSoul(selectSoulDbId))
        {
            ReplaceFriendSoul(selectSoulDbId);

        }
        else
        {
            ReplaceSoul(selectSoulDbId);

        }
    }

    void ShowTeXiaoGuang(long dbId)
    {
       var model = GameMain.Instance.dataPool.shareFightData.persistentData;
        // The position comes back as [x, y]. An empty list means the soul is not in the current
        // matrix, so no effect plays.
        var pos=model.GetCurSoulDbIdMartixPosition(dbId);
        if (pos.Count <= 0 ) { return; }
        int x=pos[0];
        int y=pos[1];
        Transform tra=UnityNormalSingleton<LevelReady_MatrixMgr>.Instance.leftMatrix[x][y].ground.transform;
        var dimianguang=tra.FindChild("dipanguang").gameObject;
        if (dimianguang)
        {
            // Resetting the timer and toggling the object off and then on restarts the effect even
            // if it is still showing.
            dimianguang.GetComponent<CFx_DestroyByTimer>().curTimer = 0;
            dimianguang.SetActive(false);
            dimianguang.SetActive(true);
        }
    }

    void AddSoul()
    {
        long dbId = GameMain.Instance.dataPool.shareFightData.persistentData.curSoulDbId;
        // With no prepared soul nothing is added and prepareSoulDbId keeps its old value, so OK is
        // refused if that value is 0.
        if (dbId == 0) { return; }

        prepareSoulDbId = dbId;
        string path = UI.DragItem.battlePrePath + "/" + UI.DragItem.ReadyFightScene_HeroGrid;
        GameObject grid = GameTools.AddChild(soul.gameObject, path);
        var hero = GameMain.Instance.dataPool.shareFightData.readyFightModel._curSelectHeroInfosList[dbId];
        grid.transform.localScale = new Vector2(1, 1);
        grid.transform.localPosition = Vector3.zero;
        // Names follow 'dbId : heroId :  name'; db id 1001 with hero 7 gives '1001 : 7 :  '
        // followed by the name. Unlike grid items, this one gets no SelectSoulAddBtn.
        grid.name = dbId + " : " + hero.heroId + " :  " + hero.name;
        //由于gameobject上的GridHeroPanel组件脚本读取到本身没有drapscrollView组件将禁掉本身从而殃及到组件内apply方法内的StartCorouting方法开启协同函数导致StartCorouting内置abort,所以这样处理
        grid.GetComponent<UIDragScrollView>().gameObject.SetActive(true);
        grid.GetComponent<UIDragScrollView>().enabled = true;

        HeroFramePanel frame = grid.GetComponent<HeroFramePanel>();

        // Tower battles use Type2 and every other battle type uses Type3; AddOneSoulToGrid makes
        // the same choice.
        bool canDrag = readyFightModel.battleType == BattleType.BATTLE_TOWER;//只有爬塔模式choose变为red
        if (canDrag)
        {
            frame.SetViewType(HeroFramePanel.ViewType.Type2);
        }
        else
        {
            frame.SetViewType(HeroFramePanel.ViewType.Type3);
        }
        frame.SetViewDate(hero.soul);
    }

    void AddSoulsToGrid()
    {
        List<long> souls = GameMain.Instance.dataPool.shareFightData.persistentData.curMartixSoulDbIdNums;
        for (int i = 0; i < souls.Count; i++)
        {
            if (GameMain.Instance.dataPool.shareFightData.persistentData.IsFriendSoul(souls[i]))
            {
                AddOneSoulFriendToGrid(gridSoul, souls[i]);
            }
            else
            {
                AddOneSoulToGrid(gridSoul, souls[i]);
            }
        }

        // Setting repositionNow and calling Reposition lays out the newly added children right
        // away.
        gridSoul.repositionNow = true;
        gridSoul.Reposition();
    }

    void AddOneSoulFriendToGrid(UIGrid grid, long dbId)
    {
        SimpleSoulUnit simpleSoulUnitFriend = GetFriendSoul(dbId);
        // A friend soul id that is not in the current friend's list is skipped, so the grid can
        // hold fewer items than the matrix list.
        if (simpleSoulUnitFriend == null) { return; }

        string path = UI.DragItem.battlePrePath + "/" + UI.DragItem.ReadyFightScene_HeroGrid;

        GameObject gridObj = GameTools.AddChild(grid.gameObject, path);
        // The display id and name come from the static hero config matched on the friend soul's
        // soulId, not from readyFightModel.
        ConfigHeroVo herovo = GameMain.Instance.staticDataPool.configHeroPool._datapool.Find(t => t.id == simpleSoulUnitFriend.soulId);

        gridObj.transform.name = (GameTools.GetArrStringToString(new string[]{
           dbId.ToString()," : ",herovo.id.ToString()," :  ",herovo.name
        }));
        gridObj.transform.localScale = new Vector2(1, 1);
        //由于gameobject上的GridHeroPanel组件脚本读取到本身没有drapscrollView组件将禁掉本身从而殃及到组件内apply方法内的StartCorouting方法开启协同函数导致StartCorouting内置abort,所以这样处理
        gridObj.GetComponent<UIDragScrollView>().gameObject.SetActive(true);
        gridObj.GetComponent<UIDragScrollView>().enabled = true;

        HeroFramePanel frame = gridObj.GetComponent<HeroFramePanel>();
        // Friend items always use Type3, whatever the battle type.
        frame.SetViewType(HeroFramePanel.ViewType.Type3);
        frame.SetViewDate(simpleSoulUnitFriend);

        SelectSoulAddBtn selectListener = gridObj.AddComponent<SelectSoulAddBtn>();
        selectListener.InitData(selectSprite, this, dbId);
    }

    SimpleSoulUnit GetFriendSoul(long dbId)
    {
        // Takes the friend record whose rid equals curZhuZheng_friendbId and scans its souls in
        // order for a matching soulDbId. Returns null if none matches.
        CheerFriendInfoUnit friendInfo = Singleton<FightModel>.Instance.zhuzheng_friends.Find(t => t.rid == Singleton<FightModel>.Instance.curZhuZheng_friendbId);
        SimpleSoulUnit retSoul = null;
        foreach (SimpleSoulUnit item in friendInfo.soulUnit)
        {
            if (dbId == item.soulDbId)
            {
                retSoul = item;
                break;
            }
        }
        return retSoul;

    }

    void AddOneSoulToGrid(UIGrid grid, long dbId)
    {
        string path = UI.DragItem.battlePrePath + "/" + UI.DragItem.ReadyFightScene_HeroGrid;
        // Own souls are looked up in the ready-fight selection by db id.
        var hero = GameMain.Instance.dataPool.shareFightData.readyFightModel._curSelectHeroInfosList[dbId];

        GameObject gridOBj = GameTools.AddChild(grid.gameObject, path);
        gridOBj.transform.localScale = new Vector2(1, 1);
        gridOBj.name = GameTools.GetArrStringToString(new string[]{
           dbId.ToString()," : ",hero.heroId.ToString()," :  ",hero.name
        });
        //由于gameobject上的GridHeroPanel组件脚本读取到本身没有drapscrollView组件将禁掉本身从而殃及到组件内apply方法内的StartCorouting方法开启协同函数导致StartCorouting内置abort,所以这样处理
        gridOBj.GetComponent<UIDragScrollView>().gameObject.SetActive(true);
        gridOBj.GetComponent<UIDragScrollView>().enabled = true;

        HeroFramePanel frame = gridOBj.GetComponent<HeroFramePanel>();

        bool canDrag = readyFightModel.battleType == BattleType.BATTLE_TOWER;//只有爬塔模式choose变为red
        if (canDrag)
        {
            frame.SetViewType(HeroFramePanel.ViewType.Type2);
        }
        else
        {
            frame.SetViewType(HeroFramePanel.ViewType.Type3);
        }
        frame.SetViewDate(hero.soul);

        SelectSoulAddBtn selectListener = gridOBj.AddComponent<SelectSoulAddBtn>();
        selectListener.InitData(selectSprite, this, dbId);
    }

    ReadyFightScene_DragHeroGrid GetDragHero(long dbId)
    {
        // Makes sure the pool holds a model for this id, creating and pushing one if needed, and
        // then pops it, so the caller always takes the model out of the pool.
        ReadyFightScene_DragHeroGrid dragHeroGrid = UnityNormalSingleton<dragHeroPool>.Instance.HasHeroModel(dbId);
        if (dragHeroGrid == null)
        {
            AddDragHero(dbId);
        }

        return UnityNormalSingleton<dragHeroPool>.Instance.PopDragHeroModel(dbId);
    }

    ReadyFightScene_DragHeroGrid AddDragHero(long dbId)
    {
        ReadyFightScene_DragHeroGrid dragHeroGrid = UnityNormalSingleton<dragHeroPool>.Instance.HasHeroModel(dbId);
        if (dragHeroGrid == null)
        {
            // A new model gets its friend flag from IsFriendSoul and the id as its only argument.
            // It is pushed so that a later pop can return it.
            dragHeroGrid = UnityNormalSingleton<dragHeroPool>.Instance.SpawnDragHeroModel(false, GameMain.Instance.dataPool.shareFightData.persistentData.IsFriendSoul(dbId), new object[] { dbId });
            UnityNormalSingleton<dragHeroPool>.Instance.PushDragHeroModel(dragHeroGrid);
        }
        return dragHeroGrid;
    }


    void ReplaceSoul(long dbId)//复制切换
    {
        ReadyFightScene_DragHeroGrid dragHeroGrid = GetDragHero(dbId);
        // ReplaceHeroFormUI on the popped model carries out the swap for own souls.
        dragHeroGrid.ReplaceHeroFormUI();
    }

    void ReplaceFriendSoul(long dbId)
    {
       var model =GameMain.Instance.dataPool.shareFightData.persistentData;
        List<int> pos = model.GetCurSoulDbIdMartixPosition(dbId);
        // If the target is not in the matrix, nothing changes.
        if (pos.Count <= 0) {return ;}
        int x=pos[0];
        int y=pos[1];
        // The cell is cleared and then refilled with the prepared soul and its hero id. After
        // that, the prepared hero is removed from the ready-fight selection.
        model.ResetMarixUnit(x,y);
        int heroid = readyFightModel._curSelectHeroInfosList[prepareSoulDbId].heroId;
        model.SetMatrixUnit(x,y,prepareSoulDbId,heroid);

        readyFightModel.RemoveOneHero(prepareSoulDbId);
    }

}
