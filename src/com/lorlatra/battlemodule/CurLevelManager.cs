/*
 * Per-battle level driver. mStart fires the global start signal, initializes the skill,
 * skill-effect, debuff and buff managers, enters the level state machine's default state and then
 * sets start. From then on Update ticks the army, those managers and the state machine each frame
 * in a fixed order, and OnDisable releases the same managers. Pause and resume messages only
 * toggle isStop, while GlobalStop and GlobalResume change Time.timeScale.
 */
using UnityEngine;
using System.Xml.Serialization;
using System;
using com.lorlatra.battlemodule;

namespace com.lorlatra.battlemodule
{
public class CurLevelManager : MonoBehaviour
{
	public static CurLevelManager current;

	public void Awake()
	{
		current = this;
	}

	//当前时刻战斗当前 关卡 状态
    public virtual CurLevelState curLevelState
    {
        get
        {
            // Maps the state machine's current state name onto the enum; a name missing from
            // CurLevelState makes Enum.Parse throw.
            return (CurLevelState)System.Enum.Parse(typeof(CurLevelState),Singleton<CurLevelStateManagerV2>.Instance.fsm.curState.stateName );
        }

    }

	public Callback levelToEndSignal;
    
	//当前战斗所获得的星星数  [0,1,2,3]
	public int nStar;
	
	public string addtiveMapName;

	public enum ToEndSource
	{
		timeOut,    //超时 
		oneSideLose,//己方全死亡  or 敌方都死亡
		justBack    //退出本场战斗
	}
	public ToEndSource curToEndSource;


	public virtual void mStart()
	{
		if (GameTools.startSignal != null)
		{
			GameTools.startSignal(); 
		}

		JNDebugger.Debugger.Log(" CurLevelManagerV2 Start");

		Singleton<SkillManager>.Instance.Init();
		Singleton<SkillEffectMgr>.Instance.Init();
        Singleton<DebuffMgr> .Instance.Init();
        Singleton<BuffMgr>.Instance.Init();

        Singleton< CurLevelStateManagerV2 >.Instance.EnterDefaultState();
		// Set last, so Update never ticks the managers before they are initialized.
		start =true;
	}

	#region Update 逻辑 ---------


	public bool start ;
    public ArmyManager armyMgr;
    //英雄攻击 大招时 整个场景 stop
    public bool isStop;
    /// <summary>
    /// The army updates first, skill effects after skill triggers, and the level state machine
    /// last, after the frame's army and skill work.
    /// </summary>
    public virtual void Update()
	{
		if(!start)
		{
			return;
		}
       
       //士兵 武将等 生成 回收
       ArmyManager.Current.mUpdate();
      
		//技能不同触发时机 判断技能触发
		Singleton<SkillManager>.Instance.Update();
		//技能触发后 成功的效果的 目标 buff数据赋予
		Singleton<SkillEffectMgr>.Instance.Update();
        Singleton<DebuffMgr>.Instance.Update();
        Singleton<BuffMgr>.Instance.Update();

        //场景切换 场景中的 逻辑
        Singleton<CurLevelStateManagerV2>.Instance.Update();
	}

	void OnDisable()
	{
		Singleton<SkillManager>.Instance.Release();
		Singleton<SkillEffectMgr>.Instance.Release();
        Singleton<DebuffMgr>.Instance.Release();
        Singleton<BuffMgr>.Instance.Release();

        Messenger.RemoveListener("pause",OnGamePause);
        Messenger.RemoveListener("resume", OnGameResume);
    }

	#endregion

	void OnEnable()
	{
        Messenger.AddListener("pause", OnGamePause);
        Messenger.AddListener("resume", OnGameResume);
        


    }

    public void OnGamePause()
    {
        JNDebugger.Debugger.Log(" OnGamePause " );
        // Update does not check isStop; it only makes readers such as BgControl refuse actions.
        isStop=true;

    }
    public void OnGameResume()
    {
        JNDebugger.Debugger.Log(" OnGameResume " );
        isStop=false;

    }



    /// <summary>
    /// 游戏暂停 全局
    /// </summary>
    public void GlobalStop()
    {
        // A time scale of zero makes Time.deltaTime zero, which freezes the camera sweep and the
        // shake curves.
        Time.timeScale = 0;
    }

    /// <summary>
    /// 游戏继续 全局
    /// </summary>
    public void GlobalResume()
    {
        //SystemDataContant ：游戏 设置1X 2X
        Time.timeScale = SystemDataContant.gameOneSpeed;
    }

    public virtual void OnBeforefight()
    {
        
    }

    public virtual void Onfight()
    {
    }

	public virtual void OnLevelfight()
	{    
            
	}

public bool isFailToReturnJiNiang ;
public bool isFailToReturnShip;





	public virtual void on_before_reallyEnd()
	{		
	}

    public virtual void SwitchState(CurLevelState curNewLevelState, params object[] args)
    {
        // Passes args through to the state manager unchanged.
        Singleton<CurLevelStateManagerV2>.Instance.SwitchState(curNewLevelState, args);
    }
}
}
