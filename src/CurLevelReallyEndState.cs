/*
 * Leaves the level for the main scene's start state and chooses which module to resume. A failure
 * that returns to the jiniang module takes priority over one that returns to the ship module.
 * Otherwise the ready fight model decides: saving an arena formation goes back to the arena, and
 * other battles are mapped by battle type.
 */
using CyraNia;
using com.lorlatra.battlemodule;
using com.torlebex.xxjn.proto;

public class CurLevelReallyEndState : FsmState
{
    public override void DoBeforeEntering()
    {
        // The flags are checked in order, so if both failure flags are set only the jiniang module
        // is resumed.
        if (CurLevelManager.current.isFailToReturnJiNiang)
        {
            Singleton<GameStateManager>.Instance.SwitchState(GameStateManager.LevelState.gamsStart, MainScene_gamsStartState.ResumeMoudle._jiniang);
        }
        else if (CurLevelManager.current.isFailToReturnShip)
        {
            Singleton<GameStateManager>.Instance.SwitchState(GameStateManager.LevelState.gamsStart, MainScene_gamsStartState.ResumeMoudle._Ship);
        }
        else
        {
            // With no ready fight model and neither failure flag set, no state switch is made at
            // all.
            if (GameMain.Instance.dataPool.shareFightData.readyFightModel != null)
            {

                // Checked before the battle type, so formation saving returns to the arena
                // whatever type is stored.
                if (GameMain.Instance.dataPool.shareFightData.readyFightModel.isToSaveJJCMatrix)
                {
                    Singleton<GameStateManager>.Instance.SwitchState(GameStateManager.LevelState.gamsStart, MainScene_gamsStartState.ResumeMoudle._arena);
                    return;
                }

                BattleType battleType = GameMain.Instance.dataPool.shareFightData.readyFightModel.battleType;

                switch (battleType)
                {
                    case global::com.torlebex.xxjn.proto.BattleType.BATTLE_ARENA:

                        Singleton<GameStateManager>.Instance.SwitchState(GameStateManager.LevelState.gamsStart, MainScene_gamsStartState.ResumeMoudle._arena);
                        break;
                    case global::com.torlebex.xxjn.proto.BattleType.BATTLE_ECTYPE:

                        Singleton<GameStateManager>.Instance.SwitchState(GameStateManager.LevelState.gamsStart, MainScene_gamsStartState.ResumeMoudle._ectype);
                        break;
                    case global::com.torlebex.xxjn.proto.BattleType.BATTLE_EVENT:
                        Singleton<GameStateManager>.Instance.SwitchState(GameStateManager.LevelState.gamsStart, MainScene_gamsStartState.ResumeMoudle._event);
                        break;
                    case global::com.torlebex.xxjn.proto.BattleType.BATTLE_TOWER:
                        Singleton<GameStateManager>.Instance.SwitchState(GameStateManager.LevelState.gamsStart, MainScene_gamsStartState.ResumeMoudle._tower);
                        break;
                    case global::com.torlebex.xxjn.proto.BattleType.BATTLE_MILITARY:
                        Singleton<GameStateManager>.Instance.SwitchState(GameStateManager.LevelState.gamsStart, MainScene_gamsStartState.ResumeMoudle._military);
                        break;
                    // An unmapped battle type only logs an error and leaves the game state where
                    // it is.
                    default:

                        JNDebugger.Debugger.LogError("this ?!");
                        break;
                }
            }
        }

    }

    public override void Reason()
    {


    }

    public override void Act()
    {

    }

}
