/*
 * Command objects run a step on a MonoBehaviour owner that must be a NormalControl: one switches
 * its state machine, the other sets up and switches its walk sub-state. StaticFuYouPaoDataPool
 * builds its singleton lazily on first access of Instatnce: it reads a semicolon-separated table
 * through StaticDataPool.LoadData and turns each data row into a StaticFuYouPaoVo.
 */
using UnityEngine;
using System.Collections.Generic;
namespace com.lorlatra.battlemodule {
public abstract class ActCommand
{
	public abstract void Execute(MonoBehaviour owner);
}
/// <summary>
/// 切换状态 and 立即执行 
/// </summary>
public class SwitchStateActInfo:ActCommand
{
    public NormalControlStateID curNewState;
	public override void Execute(MonoBehaviour owner)
    {
        // The as cast gives null for any other owner type, and the next line then throws
        // NullReferenceException.
        NormalControl owner_normal = owner as NormalControl;
        owner_normal.SwitchState(curNewState);
    }
}
/// <summary>
/// 构建当前owner为WalkState的执行时的状态
/// </summary>
public class WalkStateActInfo : ActCommand
{
    public NormlWalkSubState new_walkSubState;//新的行走状态
	public System.Collections.Generic.List<object> execute_paramters = new System.Collections.Generic.List<object>();
	public override void Execute(MonoBehaviour owner)
    {
        NormalControl owner_normal = owner as NormalControl;
        // The current FSM state must be a WalkStateV3, or walkState is null.
        WalkStateV3 walkState = owner_normal.fsm.curState as WalkStateV3;
        switch(this.new_walkSubState)
        {
            case NormlWalkSubState.none:
                {
                    break;
                }
            case NormlWalkSubState.beControl:
                {
                    // beControl needs execute_paramters[0] to be a boxed bool; move needs a
                    // Vector2? or null.
                    walkState.needContorlByOut = (bool)this.execute_paramters[0];
                    break;
                }
            case NormlWalkSubState.move:
                {
                    walkState.curGroupGoal = (Vector2?)this.execute_paramters[0];
                    break;
                }
            case NormlWalkSubState.charge:
                {
                    break;
                }
        }
        // The sub-state changes only after its fields are set, so the new sub-state starts with
        // its parameters in place.
        walkState.SwitchState(this.new_walkSubState);
    }
}

public class StaticFuYouPaoDataPool
    {
        private static StaticFuYouPaoDataPool _instatnce;
		public System.Collections.Generic.List<StaticFuYouPaoVo> fuYouPaos = new  System.Collections.Generic.List<StaticFuYouPaoVo>();

        /// <summary>
        /// 查看导出数据配置所在地址:
        /// </summary>
        private static string ResourceDataPath = "battle/Data/StaticFuYouPaoDataPool";

        public static StaticFuYouPaoDataPool Instatnce
        {
            get
            {
                if (_instatnce == null)
                {
                    _instatnce = new StaticFuYouPaoDataPool();
                    _instatnce.AddData(Singleton<StaticDataPool>.Instance.LoadData(ResourceDataPath));
                }
                return _instatnce;
            }
        }

        private void AddData(string[] lineArray)
        {
            //首先读取第一行;
            string[] head = lineArray[0].Replace("\r", string.Empty).Split(';');
            for (int i = 1; i < lineArray.Length; i++)
            {
                if (lineArray[i] != null && lineArray[i] != string.Empty)
                {
                    //逐行读取 ;
                    string[] curLine = lineArray[i].Replace("\r", string.Empty).Split(';');
                    Dictionary<string, string> config = new Dictionary<string, string>();
                    //如何赋值哪？查找对象池中属性名就行啦
                    for (int j = 0; j < head.Length; j++)
                    {
                        // Each row needs at least as many fields as the header; a repeated header
                        // name makes Add throw.
                        config.Add(head[j], curLine[j]);
                    }
				StaticFuYouPaoVo vo =new StaticFuYouPaoVo(config);
                        fuYouPaos.Add(vo);
                }
            }
        }
    }
}
