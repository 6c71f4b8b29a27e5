/*
 * Handles presses and drags on a hero entry in the selection list. It hands them to a pooled
 * ReadyFightScene_DragHeroGrid model for the same dbId, which is spawned into dragHeroPool if the
 * pool has none. A tap release makes that model run OnPressFinish, which auto-places the hero. A
 * drag start makes the model the touch's dragged object and calls its Start and OnDragDropStart,
 * so it follows the pointer. Press releases are ignored while the shared isClickOrDragHero flag is
 * false; the flag is cleared at drag start and set again 0.3 s after drag end. Heroes dead in the
 * tower are refused, and outside BATTLE_ECTYPE so are heroes on expedition or guild defense.
 */
using com.lorlatra.battlemodule;
using UnityEngine;
using JNDebugger;

namespace com.lorlatra.battlemodule
{
/// <summary>
/// 英灵拖拽  -- 以前是出战界面  现在是选择角色界面 
/// </summary>
public class ReadyFightScene_HeroGrid : MonoBehaviour
{

    public long                             dbId;

    public ReadyFightModel.HeroInfo         heroInfo;


    /// <summary>
    /// Total touch delta recorded at the most recent drag start.
    /// </summary>
    public float Dy;
    public float Dx;

    /// <summary>
    /// Set once the pool has been checked for this entry's model, so the spawn check runs at most
    /// once per grid instance.
    /// </summary>
    private bool hasPush;

    public ReadyFightModel readyFightModel
    {
        get
        {
            return    GameMain.Instance.dataPool.shareFightData.readyFightModel;
        }
    
    }
    

    /// <summary>
    /// Press down only shows a tip for busy heroes; placing happens on release.
    /// </summary>
    private   void OnPress(bool isPressed)
    {


        bool isTower = GameMain.Instance.dataPool.shareFightData.readyFightModel.battleType == com.torlebex.xxjn.proto.BattleType.BATTLE_TOWER;
        if (isTower && Singleton<TowerModel>.Instance.isJoinTower(heroInfo.dbId) && Singleton<TowerModel>.Instance.isJoinTower_ThenDead(heroInfo.dbId))
        {



            return;
        }





        if (isPressed == true)
        {

            if (GameMain.Instance.dataPool.shareFightData.readyFightModel.battleType != com.torlebex.xxjn.proto.BattleType.BATTLE_ECTYPE)
            {

                if (heroInfo.soul.battleState == (int)SoulBattleState.EXPEDITION)
                {
                    GameTools.CreateTip(2165); //英灵已经在出战中...

                    return;
                }
                else if (heroInfo.soul.battleState == (int)SoulBattleState.GUILDRESDEF)
                {

                    GameTools.CreateTip(2166); //"英灵已经在助战中...";
                    return;
                }


            }

        }
        else
        { 
            if (!Singleton<DataPool>.Instance.shareFightData.readyFightModel.isClickOrDragHero)
            {
                return;
            }

            if (GameMain.Instance.dataPool.shareFightData.readyFightModel.battleType != com.torlebex.xxjn.proto.BattleType.BATTLE_ECTYPE
                && (heroInfo.soul.battleState == (int)SoulBattleState.EXPEDITION || heroInfo.soul.battleState == (int)SoulBattleState.GUILDRESDEF))
            {
                return;
            }

            if (!hasPush)
            {
                hasPush = true;

                // Gives the pool a model for this dbId if it has none, because PopDragHeroModel
                // below expects one to be there.
                ReadyFightScene_DragHeroGrid _tempScript1 = UnityNormalSingleton<dragHeroPool>.Instance.HasHeroModel(dbId);

                if (_tempScript1 == null)
                {
                    ReadyFightScene_DragHeroGrid _spawnScript = UnityNormalSingleton<dragHeroPool>.Instance.SpawnDragHeroModel(false, false, new object[] { dbId });

                    UnityNormalSingleton<dragHeroPool>.Instance.PushDragHeroModel(_spawnScript);
                }

            }

            ReadyFightScene_DragHeroGrid _tempScript = UnityNormalSingleton<dragHeroPool>.Instance.PopDragHeroModel(dbId);

            _tempScript.modelSource = ReadyFightScene_DragHeroGrid.ModelSource.fromUI;

            // Points NGUI's current touch at the pooled model instead of this list entry.
            UICamera.currentTouch.dragged = _tempScript.gameObject;

            _tempScript.OnPressFinish();

        }
    
    }

    void OnRelease()
    {
    }

    void OnDragStart()
    {

        Singleton<DataPool>.Instance.shareFightData.readyFightModel.isClickOrDragHero = false;



        Vector2 delta = UICamera.currentTouch.totalDelta;

        Dy = delta.y;
        Dx = delta.x;

        // Mostly vertical drags are left alone: delta (2, 10) returns because 10 > 8, while (5,
        // 10) continues. isClickOrDragHero was already cleared above.
        if ( Mathf.Abs(delta.y) > 4* Mathf.Abs(delta.x))
	    {
	        return;
	    }


        if (!hasPush)
        {
            hasPush = true;

            ReadyFightScene_DragHeroGrid _tempScript1 = UnityNormalSingleton<dragHeroPool>.Instance.HasHeroModel(dbId);

            if (_tempScript1 == null)
            {
                ReadyFightScene_DragHeroGrid _tempScript = UnityNormalSingleton<dragHeroPool>.Instance.SpawnDragHeroModel(false, false, new object[] { dbId });

                UnityNormalSingleton<dragHeroPool>.Instance.PushDragHeroModel(_tempScript);
            }

        
        }

        bool isTower = GameMain.Instance.dataPool.shareFightData.readyFightModel.battleType == com.torlebex.xxjn.proto.BattleType.BATTLE_TOWER;
        if (isTower && Singleton<TowerModel>.Instance.isJoinTower(heroInfo.dbId) && Singleton<TowerModel>.Instance.isJoinTower_ThenDead(heroInfo.dbId))
        {


            return;
        }



        if (GameMain.Instance.dataPool.shareFightData.readyFightModel.battleType != com.torlebex.xxjn.proto.BattleType.BATTLE_ECTYPE)
        {

            if (heroInfo.soul.battleState == (int)SoulBattleState.EXPEDITION)
            {
                GameTools.CreateTip(2165); //英灵已经在出战中...

                return;
            }
            else if (heroInfo.soul.battleState == (int)SoulBattleState.GUILDRESDEF)
            {
               
                GameTools.CreateTip(2166); //"英灵已经在助战中...";
                return;
            }


        }

        ReadyFightScene_DragHeroGrid _dragScript = UnityNormalSingleton<dragHeroPool>.Instance.PopDragHeroModel(dbId);

        _dragScript.modelSource = ReadyFightScene_DragHeroGrid.ModelSource.fromUI;

        UICamera.currentTouch.dragged = _dragScript.gameObject;

        // Runs Start again on the reused model to reset its follow delay, parked position and
        // markers before the drag begins.
        _dragScript.Start();

        _dragScript.OnDragDropStart();


    }


    void OnDragEnd()
    {
        // Restores isClickOrDragHero after 0.3 s, through Invoke by method name.
        Invoke("SetIsClickOrDrag", 0.3f);
    }

    public void SetIsClickOrDrag()
    {

        Singleton<DataPool>.Instance.shareFightData.readyFightModel.isClickOrDragHero = true;
    }

}
}
