/*
 * Starts a fight: it announces the fight and spawns the left army asynchronously. The callback
 * then spawns the right army and both mother ships, moves the data pool to its fight state and
 * schedules the army driver to start after a delay of 2.
 */
using com.lorlatra.battlemodule;

public class CurLevelFightState : FsmState
{
    public override void DoBeforeEntering()
    {
        Messenger.Broadcast("StartFight");
        ArmyManager.Current.SpawnArmyAsync(SideType.Left, GameMain.Instance.dataPool.shareFightData.leftArmyData.ToArray(), OnArmySpawnFinish);

    }


    public void OnArmySpawnFinish()
    {
        ArmyManager.Current.SpawnArmys(SideType.Right, GameMain.Instance.dataPool.shareFightData.rightArmyData.ToArray());
        ArmyManager.Current.SpawnShip(new MotherShipData[] { GameMain.Instance.dataPool.shareFightData.leftMotherShip, GameMain.Instance.dataPool.shareFightData.rightMotherShip });
        mDataPool.Instance.SwitchState(CurDataPoolState.fight);
        UnitySingleton<RealTimeEventManager>.Instance.AddTimeEvent(2, StartLogic);
    }
    void StartLogic()
    {
        // The level may leave the fight state during the delay, so the driver starts only if fight
        // is still the current state.
        if (Singleton<CurLevelStateManagerV2>.Instance.fsm.curState.stateName == CurLevelState.fight.ToString())
        {
            ArmyManager.Current.StartDriver();
        }
    }

    public override void Reason()
    {

    }

    public override void Act()
    {

    }


}
