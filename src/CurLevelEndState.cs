/*
 * Entry logic for the level's end state: a plain return skips straight to the really-end state,
 * while any other ending loads the end scene and re-enables the UI camera input there. Both paths
 * then announce the end of the fight.
 */
using com.lorlatra.battlemodule;
using UnityEngine;

public class CurLevelEndState : FsmState
{
    public override void DoBeforeEntering()
    {
        if (CurLevelManager.current.curToEndSource == CurLevelManager.ToEndSource.justBack)
        {
            CurLevelManager.current.SwitchState(CurLevelState.reallyEnd);

        }
        else
        {
            Singleton<SceneMgr>.Instance.SwitchingScene(SceneId.EndScene, null);
            Camera ui_cameraRef = NGUITools.FindCameraForLayer(Singleton<SceneMgr>.Instance.current.gameObject.layer);
            ui_cameraRef.GetComponent<UICamera>().enabled = true;
        }
        // Runs on both paths, after any state switch above has returned.
        Messenger.Broadcast("EndFight");
        if (CurLevelManager.current.levelToEndSignal != null)
        {
            CurLevelManager.current.levelToEndSignal.Invoke();
        }


    }

    public override void Reason()
    {

    }

    public override void Act()
    {

    }

}
