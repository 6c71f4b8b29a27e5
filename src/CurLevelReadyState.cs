/*
 * Prepares the pre-fight screen. It records the star count of the chosen instance, picks
 * background music from how the battle is driven and its type, loads the ready scene, resets the
 * fight model and controller, then waits for the hero-list signal before asking for the camera
 * move. The listener and the controller set up on entry are released again when the state is left.
 */
using com.lorlatra.battlemodule;
using com.torlebex.xxjn.proto;

public class CurLevelReadyState : FsmState
{
    public override void DoBeforeEntering()
    {
        // An instance id of -1 skips the lookup, and nStar keeps whatever value it had.
        if (GameMain.Instance.dataPool.shareFightData.readyFightModel.ectype_ectypeId != -1)
        {
            CacheEctype tmp;
            GameMain.Instance.dataPool.ectypeDic.TryGetValue(GameMain.Instance.dataPool.shareFightData.readyFightModel.ectype_ectypeId, out tmp);
            // TryGetValue leaves tmp null for an unknown id, so a missing entry counts as zero
            // stars.
            if (tmp == null)
            {
                CurLevelManager.current.nStar = 0;
            }
            else
            {
                CurLevelManager.current.nStar = tmp.star;
            }
        }

        // Locally driven battles always get the instance music, whatever their battle type.
        if (GameMain.Instance.dataPool.shareFightData.readyFightModel.isDriverByLocal)
        {
            JNDebugger.Debugger.Log(" PlayBgAudio(AudioDefine.path_ectype) ");
            UnitySingleton<Audio.AudioManagerV2>.Instance.PlayBgAudio(AudioDefine.path_ectype);
        }
        else if (!GameMain.Instance.dataPool.shareFightData.readyFightModel.isToSaveJJCMatrix)
        {
            // Reached only when the battle is neither locally driven nor saving an arena
            // formation; battle types missing from this switch start no new music.
            switch (GameMain.Instance.dataPool.shareFightData.readyFightModel.battleType)
            {
                case global::com.torlebex.xxjn.proto.BattleType.BATTLE_ECTYPE:

                    UnitySingleton<Audio.AudioManagerV2>.Instance.PlayBgAudio(AudioDefine.path_ectype);
                    break;
                case global::com.torlebex.xxjn.proto.BattleType.BATTLE_ARENA:
                    UnitySingleton<Audio.AudioManagerV2>.Instance.PlayBgAudio(AudioDefine.path_arena);
                    break;
                case global::com.torlebex.xxjn.proto.BattleType.BATTLE_EVENT:
                    UnitySingleton<Audio.AudioManagerV2>.Instance.PlayBgAudio(AudioDefine.path_event);
                    break;
                case global::com.torlebex.xxjn.proto.BattleType.BATTLE_TOWER:
                    UnitySingleton<Audio.AudioManagerV2>.Instance.PlayBgAudio(AudioDefine.path_tower);
                    break;
                case global::com.torlebex.xxjn.proto.BattleType.BATTLE_MILITARY:

                    UnitySingleton<Audio.AudioManagerV2>.Instance.PlayBgAudio(AudioDefine.path_Military);
                    break;
            }
        }
        dragHeroPool current = dragHeroPool.Instance;
        //切换战斗前场景
        Singleton<SceneMgr>.Instance.SwitchingScene(SceneId.ReadyFightScene);
        //重置mFightModel数据
        Singleton<FightModel>.Instance.Init();
        Singleton<FightCtrl>.Instance.Init();


        Messenger.Broadcast("ReadyFight");

        // Added on every entry and removed in DoBeforeLeaving, so re-entering the state does not
        // stack handlers.
        Messenger.AddListener(NotiConst.uiLogic_trigger_startFight_heroList_finish_Signal, on_uiLogic_trigger_startFight_heroList_finish_Signal);
    }



    public void on_uiLogic_trigger_startFight_heroList_finish_Signal()
    {
        LevelReady_MatrixMgr matrixMgr = LevelReady_MatrixMgr.Instance;

        matrixMgr.ClearWarring();

        ReadyFightModel readyFightModel = GameMain.Instance.dataPool.shareFightData.readyFightModel;
        if (!readyFightModel.isToSaveJJCMatrix)
        {
            // An instance battle whose id is not in ectypeDic stops here, so no camera move is
            // requested; saving an arena formation never requests one either.
            if (readyFightModel.battleType == global::com.torlebex.xxjn.proto.BattleType.BATTLE_ECTYPE && !GameMain.Instance.dataPool.ectypeDic.ContainsKey(readyFightModel.ectype_ectypeId))
            {
                return;
            }
            Messenger.Broadcast("ReadyFight_startMoveCamera");
        }

    }



    public override void DoBeforeLeaving()
    {
        // Undoes the controller Init done on entry, then hides the hero drag pool and the
        // formation objects.
        Singleton<FightCtrl>.Instance.Release();
        (UnityNormalSingleton<dragHeroPool>.Instance as dragHeroPool).gameObject.SetActive(false);

        (UnityNormalSingleton<LevelReady_MatrixMgr>.Instance as LevelReady_MatrixMgr).gameObject.SetActive(false);


        Messenger.RemoveListener(NotiConst.uiLogic_trigger_startFight_heroList_finish_Signal, on_uiLogic_trigger_startFight_heroList_finish_Signal);

    }


    public override void Reason()
    {


    }

    public override void Act()
    {

    }




}
