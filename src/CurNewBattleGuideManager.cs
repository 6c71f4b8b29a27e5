/*
 * Runs the scripted tutorial battle through the level-manager interface. mStart initialises the
 * skill, effect, buff and debuff managers, enters the guide state machine's default state and
 * doubles game speed. From then on, Update ticks that state machine, the armies and the skills
 * every frame. OnFightStart locks the player controls, flags every normal unit and starts a
 * GuideTaskMgr. When its finishAllSignal fires, OnGuideFinish restores normal speed and switches
 * to reallyEnd.
 */
using UnityEngine;
using System.Collections.Generic;
using com.lorlatra.battlemodule;
using System;
using JNDebugger;

public class CurNewBattleGuideManager : CurLevelManager
{
    public string strGuideBGMusicName = "80";
    public string strGuideBattleMusicName = "30";
    public GameObject goSyn;
    public GameObject[] goSynopsis;
    public AudioSource[] goAudio;
    public UIButton btnSkip;

    public bool  fightLogicStart= false;
    /// <summary>
    /// 任务管理类 //写的很不完好，因为不需要。 屏蔽任务 改成顺序指引，始终只有一个任务
    /// </summary>
    public GuideTaskMgr taskMgr;

    /// <summary>
    /// 是否新手引导已经结束，大招释放导致引导循环
    /// </summary>
    public bool isOver = false;

    public int curIndex =0;

    public int maxIndex = 4;

    public override CurLevelState curLevelState
    {
        get
        {
            // The current state's name is parsed into CurLevelState, so every state name must
            // match an enum member exactly, or Enum.Parse throws.
            return (CurLevelState)Enum.Parse(typeof(CurLevelState), Singleton<CurNewBattleGuideStateManagerV2>.Instance.fsm.curState.stateName);
        }
    }
    public override void SwitchState(CurLevelState curNewLevelState, params object[] args)
    {
        Singleton<CurNewBattleGuideStateManagerV2>.Instance.SwitchState(curNewLevelState, args);
    }
	public override void mStart ()
	{
        start = true;
        if (GameTools.startSignal != null) { GameTools.startSignal(); }

        Debugger.Log(" CurNewBattleGuideManager Start");
        
        Singleton<SkillManager>.Instance.Init();
        Singleton<SkillEffectMgr>.Instance.Init();
        Singleton<DebuffMgr>.Instance.Init();
        Singleton<BuffMgr>.Instance.Init();
        Singleton<CurNewBattleGuideStateManagerV2>.Instance.EnterDefaultState();
        Time.timeScale = SystemDataContant.gameTwoSpeed;
        
    }
	public override void Update ()
	{
        if (!start) { return; }
        Singleton<CurNewBattleGuideStateManagerV2>.Instance.Update();
        ArmyManager.Current.mUpdate();
        Singleton<SkillManager>.Instance.Update();
        Singleton<SkillEffectMgr>.Instance.Update();
	}

    /// <summary>
    /// 当战斗开始战前，做初始化操作
    /// </summary>
    public override void OnBeforefight()
    {
        fightLogicStart = false;
        isOver = false;
        // Reset before each fight so that values left from a previous run do not carry over.
        curIndex = 0;
        maxIndex = 4;
    }

    /// <summary>
    /// 当战前结束，战斗正式开始
    /// </summary>
    public void OnFightStart()
    {
        FightControlPanel fightControlPanel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.FightControlPanel] as FightControlPanel;
        fightControlPanel.CloseNetBattleBtn();
        fightControlPanel.leftName.text = GameTools.GetErrCodeText(8073);
        BgControl.current.collider.enabled = false;
        MotherShipPanel  motherShipPanel= Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MotherShipPanel] as MotherShipPanel;
        motherShipPanel.curSkillButtons.ForEach(t => { t.collider.enabled = false; }); 
        motherShipPanel.basePanel.toggle[0].gameObject.SetActive(false);

        // Sides 0 and 1 are both walked, and every NormalControl in each army gets both flags set.
        for (int i = 0; i < 2;++i )
        {
            List<ArmyControlV2> l = ArmyManager.Current.sides[i].allArmyList;
            foreach (ArmyControlV2 army in l)
            {
                foreach (NormalControl normalControl in army.nomalControlList)
                {
                    NormalControl tmpNormalControl = normalControl;
                    tmpNormalControl.isdeadByOther = true;
                    tmpNormalControl.skillOnlyByOther = true;
                }
            }
        }

        taskMgr = new GuideTaskMgr();
        taskMgr.Start();
        taskMgr.StartGuide();
        taskMgr.ExecuteNextGuide();
        taskMgr.finishAllSignal += OnGuideFinish;
        fightLogicStart = true;
    }

    public void OnGuideFinish()
    {
        Debugger.Log(" 当战斗引导结束 ");
        Time.timeScale = SystemDataContant.gameOneSpeed;
        // The handler is removed before OnDestory and the reference is dropped afterwards; Update
        // never reads taskMgr, so leaving it null is fine.
        taskMgr.finishAllSignal -= OnGuideFinish;
        taskMgr.OnDestory();
        taskMgr = null;

        SwitchState(CurLevelState.reallyEnd);
    }
}
