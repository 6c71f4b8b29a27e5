/*
 * A hero entry in the duel screen's grid from which the player starts dragging that hero's model.
 * On press it shows a tip and stops if the hero's battle state is EXPEDITION, GUILDRESDEF or
 * ARENADEFENSE. Otherwise, once per entry, it makes sure MorradragHeroPool holds a model for the
 * hero. A drag that is more vertical than horizontal pops that model and hands the NGUI touch to
 * it; horizontal drags return early.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;

namespace com.lorlatra.battlemodule
{
    public class MorraScene_HeroGrid : MonoBehaviour
    {
        public long dbId;
        public PkData pkData;
        /// <summary>
        /// Guards the pool setup, so repeated presses on this entry spawn at most one model.
        /// </summary>
        private bool hasPush = false;


        private void OnPress(bool isPressed)
        {
            if (isPressed)
            {
                CacheSoul cacheSoul = GameMain.Instance.dataPool.herosDic[dbId];
                if (cacheSoul.battleState == (int)SoulBattleState.EXPEDITION)
                {
                    GameTools.CreateTip(2165);
                    return;
                }
                else if (cacheSoul.battleState == (int)SoulBattleState.GUILDRESDEF)
                {
                    GameTools.CreateTip(2166);
                    return;
                }
                else if (cacheSoul.battleState == (int)SoulBattleState.ARENADEFENSE)
                {
                    GameTools.CreateTip(3206);
                    return;
                }
            }

                // This check sits outside the isPressed test, so it runs on release too; any state
                // other than NORMAL stops here.
                CacheSoul soul = GameMain.Instance.dataPool.herosDic[dbId];
                if (soul.battleState != (int) SoulBattleState.NORMAL)
                {
                    return;
                }
                if (!hasPush)
                {
                    hasPush = true;
                    MorraScene_DragHeroGrid dragHeroGrid = Singleton<MorradragHeroPool>.Instance.HasHeroModel(dbId);
                    if (dragHeroGrid == null)
                    {
                        // A newly spawned model is pushed straight into the pool, so OnDragStart
                        // can pop it.
                        Singleton<MorradragHeroPool>.Instance.SpawnDragHeroModel(pkData);
                        Singleton<MorradragHeroPool>.Instance.PushDragHeroModel(dbId);
                    }
                }
        }

        private void OnDragStart()
        {
            CacheSoul soul = GameMain.Instance.dataPool.herosDic[dbId];
            if (soul.battleState != (int)SoulBattleState.NORMAL)
            {
                return;
            }
            Vector2 delta = UICamera.currentTouch.totalDelta;
            // For example, a total delta of (12, 40) is mostly vertical and starts a hero drag,
            // while (40, 12) returns here.
            if (Mathf.Abs(delta.x) > Mathf.Abs(delta.y))
            {
                return;
            }
            MorraScene_DragHeroGrid morradhs = Singleton<MorradragHeroPool>.Instance.PopDragHeroModel(dbId);
            morradhs.mDragModelSource = MorraScene_DragHeroGrid.DragModelSource.fromGrid;
            // After the touch is redirected, NGUI sends the rest of the drag events to the model
            // instead of this entry.
            UICamera.currentTouch.dragged = morradhs.gameObject;
            morradhs.Start();
            morradhs.OnDragDropStart();
        }
    }
}
