/*
 * Drives one hero cell in the selection list. A press on an idle hero readies a drag model in
 * GuildResWarDragHeroPool. A release or a mostly horizontal drag pops that model and hands the
 * touch to it, so the model, not the cell, is what lands on a slot. Heroes whose battleState is 1,
 * 2 or 3 get a tip on press and are ignored on release; a drag needs state 0.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;
using com.lorlatra.battlemodule;
using Core;
using JNDebugger;

public class GuildResWar_HeroGrid : MonoBehaviour
{
    public long dbId;

    public PkData pkData;

    public BingZhongType type;    //职业类型

    //用于判罚push
    private bool hasPush = false;

    private void OnPress(bool isPressed)
    {
        if (isPressed)
        {
            if (GameMain.Instance.dataPool.herosDic[dbId].battleState == 2)
            {
                GameTools.CreateTip(2165);
                return;
            }
            else if (GameMain.Instance.dataPool.herosDic[dbId].battleState == 3)
            {
                GameTools.CreateTip(2166);
                return;
            }
            else if (GameMain.Instance.dataPool.herosDic[dbId].battleState == 1)
            {

                GameTools.CreateTip(3206);
                return;
            }

            // hasPush is only ever set to true, so only the first press on this cell instance can
            // spawn a model, and only when the pool has none for this dbId.
            if (!hasPush)
            {
                hasPush = true;
                GuildResWarDragHeroGrid gridModel = Singleton<GuildResWarDragHeroPool>.Instance.HasHeroModel(dbId);//重复拿出一个已经加入的英雄
                if (gridModel == null)
                {
                    Singleton<GuildResWarDragHeroPool>.Instance.SpawnDragHeroModel(pkData);
                    Singleton<GuildResWarDragHeroPool>.Instance.PushDragHeroModel(dbId);
                }
            }
        }
        else//文件夹拖动然后mouse Up的时候
        {
            // A state outside 0 to 3 passes these checks on release but is still refused by
            // OnDragStart.
            if (GameMain.Instance.dataPool.herosDic[dbId].battleState == 2)
            {
                return;
            }
            else if (GameMain.Instance.dataPool.herosDic[dbId].battleState == 3)
            {
                return;
            }
            else if (GameMain.Instance.dataPool.herosDic[dbId].battleState == 1)
            {
                return;
            }

            // Pops the model readied on press; assigning it to currentTouch.dragged sends the rest
            // of this touch's events to the model.
            GuildResWarDragHeroGrid gridModel = Singleton<GuildResWarDragHeroPool>.Instance.PopDragHeroModel(dbId);
            gridModel.mDragModelSource = MorraScene_DragHeroGrid.DragModelSource.fromGrid;//把拖拽英雄对象拖拽方式指定为从文件夹中拖拽

            //将当前拖拽对象指定为拖拽中的拖拽对象值
            UICamera.currentTouch.dragged = gridModel.gameObject;

            gridModel.OnPressFinish();
        }
    }
    void OnDragStart()
    {
        if (GameMain.Instance.dataPool.herosDic[dbId].battleState != 0)
        {
            return;
        }


        Singleton<GuildModel>.Instance.isClickOrDragHero = false;//拖拽将会禁掉点击触发
        // Vertical movement that outweighs horizontal leaves the drag to the scroll view. A
        // totalDelta of (3, 10) returns here and the list scrolls, while (10, 3) pops the model
        // and starts its drag.
        Vector2 totalDelta = UICamera.currentTouch.totalDelta;
        //如果拖动方向是纵向的话将拖动交给文件夹(文件夹为垂直布局)
        if (Mathf.Abs(totalDelta.y) > Mathf.Abs(totalDelta.x))
        {
            return;
        }
        //将英雄卡牌从文件夹中拖拽到页面
        GuildResWarDragHeroGrid gridModel = Singleton<GuildResWarDragHeroPool>.Instance.PopDragHeroModel(dbId);
        gridModel.mDragModelSource = MorraScene_DragHeroGrid.DragModelSource.fromGrid;
        UICamera.currentTouch.dragged = gridModel.gameObject;
        gridModel.Start();
        gridModel.OnDragDropStart();
    }
    void OnDragEnd()
    {
        // Restores the click flag 0.3 s later; Invoke finds the method by name, so renaming
        // SetIsClickOrDrag breaks it without a compile error.
        Invoke("SetIsClickOrDrag", 0.3f);
    }

    public void SetIsClickOrDrag()
    {
        Singleton<GuildModel>.Instance.isClickOrDragHero = true;
    }
}
