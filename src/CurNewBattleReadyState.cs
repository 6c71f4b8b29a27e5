/*
 * Guide ready state: it plays the guide manager's background music, builds the story panel under
 * the 2DUI object and starts it. When the panel reports that it has finished, the guide state
 * machine moves to fight.
 */
using com.lorlatra.battlemodule;
using UnityEngine;

/// <summary>
/// 挺多逻辑在场景脚本里执行～～～～～～！
/// </summary>
public class CurNewBattleReadyState : FsmState
{
    public override void DoBeforeEntering()
    {
        JNDebugger.Debugger.Log(" 开始剧情动画 ");
		// The as-cast expects CurLevelManager.current to be a CurNewBattleGuideManager.
		CurNewBattleGuideManager curNewBattleGuideMgr = CurLevelManager.current as CurNewBattleGuideManager;

		UnitySingleton<Audio.AudioManagerV2>.Instance.PlayBgAudio(curNewBattleGuideMgr.strGuideBGMusicName);

        GameObject jugingPanel = GameTools.AddChildInitialize(GameObject.Find("2DUI"), UI.JuqingPath, ".prefab", CyraNia.Resource.ResourceType.ASSET);
        jugingPanel.name = "juqing";
        JuQingPanel juQingPanel = jugingPanel.GetComponent<JuQingPanel>();
        juQingPanel.finishSignal += OnFinish;
        juQingPanel.mStart();

    }

    public void OnFinish(JuQingPanel juQingPanel)
    {
        // Clears any pending time event for the panel's start and unhooks the handler before
        // switching state.
        UnitySingleton<RealTimeEventManager>.Instance.ReleaseTimeEvent(juQingPanel.mStart);

        juQingPanel.finishSignal -= OnFinish;

        JNDebugger.Debugger.Log(" 剧情动画结束 ");
        Singleton<CurNewBattleGuideStateManagerV2>.Instance.SwitchState(CurLevelState.fight);
    }

    public override void Reason()
    {

    }

    public override void Act()
    {

    }



}
