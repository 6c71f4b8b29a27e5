/*
 * Shows a battle tip, freezes the game and waits for the tip to be clicked. EnterTask either shows
 * the tip at once or waits for a "heroStartFight" message whose id equals para1. AddBattleTipPanel
 * builds the tip and wires its click signal to FinishTask, which removes the tip, restores the
 * time scale and lets the base class broadcast completion.
 */
using UnityEngine;
/// <summary>
/// 1.显示提示 然后等待正确触发
/// </summary>
public class ClickBtnTaskBase : GuideTaskBase
{
    public BattleGuideTipPanel tip;
    public GameObject tipPanel;
    public override void EnterTask()
    {
        // Only none and by_first_hero_StartFight are handled; for any other condition EnterTask
        // does nothing.
        switch (vo.condition)
        {
            case TirggCondition.none:
                AddBattleTipPanel();
                Time.timeScale = 0;
                break;
            case TirggCondition.by_first_hero_StartFight:
                Messenger.AddListener<int>("heroStartFight", OnheroStartFight);
                break;
        }
    }
    public void OnheroStartFight(int avator)
    {
        // para1 is parsed on every message, so a non-numeric para1 throws FormatException here.
        // The listener is removed before the tip is shown, so a second matching message cannot add
        // another panel.
        if (int.Parse(vo.para1) == avator)
        {
            Messenger.RemoveListener<int>("heroStartFight", OnheroStartFight);
            AddBattleTipPanel();
            Time.timeScale = 0;
        }
    }
    public override void ExcuseTask()
    {
    }

    //点击按钮
    public override void FinishTask()
    {
        tip.OnClose();
        NGUITools.Destroy(tip.gameObject);
        NGUITools.Destroy(tipPanel);
        // Resumes at scale 1 before the base broadcast, so whatever handles taskFinished sees the
        // game running.
        Time.timeScale = 1;
        base.FinishTask();
    }

    public void AddBattleTipPanel()
    {
        //tip这东西应该在battle 的uiroot下，在sceneManager的current下
        //这个确实暂时应该同步呢
        tipPanel = UnitySingleton<ResourcesInstantiateManager>.Instance.SyncLoadIntantiate(UI.systemPanelPath + "/" + UI.BatteleGuideTipPanel);
        GameObject o = GameTools.AddChildInitialize(Singleton<SceneMgr>.Instance.current.gameObject, UI.systemPanelPath + "/" + UI.BatteleGuideTipPanel + ".prefab");
        tip = o.GetComponent<BattleGuideTipPanel>();
        tip.SetContent(int.Parse(vo.para1), Singleton<NewBatteGuideModel>.Instance.isLeft(int.Parse(vo.para1)), vo.para2);
        tip.clickSignal += FinishTask;
    }
}
