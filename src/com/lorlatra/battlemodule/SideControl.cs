/*
 * Holds the armies of one battle side. Armies are spawned as named children at grid positions,
 * registered in allArmyList and updated by ArmyManager. Init fills them from ArmyData, reusing a
 * pre-spawned army whose name matches the grid cell. Each army's destroySignal removes it from the
 * list, and an emptied list starts game over for this side.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace com.lorlatra.battlemodule
{
    public class SideControl : MonoBehaviour
    {
        /// <summary>
        /// 这一边的阵营类型
        /// </summary>
        public SideType sideType;

        /// <summary>
        ///  某一边的所有佣兵类
        /// </summary>
        public List<ArmyControlV2> allArmyList = new List<ArmyControlV2>();



        public Callback<ArmyControlV2> newArmySpwanByZhaoHuanSkillSignal;



        public SideControl enemySideControl
        {
            get
            {
                // Assumes two sides indexed 0 and 1: side 0 maps to sides[1] and side 1 maps to
                // sides[0].
                return ArmyManager.Current.sides[1 - (int)sideType];
            }
        }


        public void Init(ArmyData[] armyDatas)
        {
            JNDebugger.Debugger.Log("init sideType" + sideType.ToString());
            foreach (var armyData in armyDatas)
            {
                SetOneArmy(armyData);
            }
        }

        /// <summary>
        /// Setup is handed to the warm-up animation manager together with finishSignal.
        /// </summary>
        public void InitAsync(ArmyData[] armyDatas, Callback finishSignal)
        {
            JNDebugger.Debugger.Log("init async sideType" + sideType.ToString());
            (UnityNormalSingleton<WarmFightAnimationLogicMgr>.Instance).StartWarmFightAnimation(this
                , armyDatas
                , finishSignal);
        }


        public ArmyControlV2 SetOneArmy(ArmyData curarmyData)
        {
            // Matches the "row:col" name set in SpawnArmyControlV2; for example, row 2 and column
            // 3 finds "2:3".
            var armyc = allArmyList.Find((t) => t.name == curarmyData.init_rowIndex + ":" + curarmyData.init_columnIndex);

            if (armyc == null)
            {
                JNDebugger.Debugger.Log("没有预先生成？");
                armyc = this.SpawnArmyControlV2(curarmyData.init_rowIndex, curarmyData.init_columnIndex);
            }

            // Whether found or newly spawned, the army is initialized with this side and its data.
            armyc.Init(this, curarmyData, true);

            return armyc;
        }


        /// <summary>
        /// call by 武帝斩 技能 新生成的士兵
        /// </summary>
        /// <param name="args"></param>
        public static void PreSpawnArmyControlV2(object[] args)
        {
            // args must hold boxed ints in the order side, row, column; unboxing any other type
            // throws an InvalidCastException.
            var sideType = (SideType)(int)args[0];
            var gridRow = (int)args[1];
            var gridCol = (int)args[2];

            // Spawns on the side named in args, looked up through ArmyManager rather than through
            // an instance.
            ArmyManager.Current.sides[(int)sideType].SpawnArmyControlV2(gridRow, gridCol);
        }

        /// <summary>
        /// 小兵生成
        /// </summary>
        /// <returns></returns>
        public ArmyControlV2 SpawnArmyControlV2(int gridRow, int gridCol)
        {

            // 一个士兵 单纯而朴实的生成 然后 注册到 阵营数据里面
            Vector2 firstArmyWorldPos = GlobalFightConfig.MapConfig.GetNodePosition_FromGird(gridRow, gridCol);
            GameObject go = NGUITools.AddChild(this.gameObject);
            go.transform.position = firstArmyWorldPos;
            go.name = gridRow + ":" + gridCol;


            var armyControlV2 = go.AddComponent<ArmyControlV2>();
            armyControlV2.sideControl = this;
            this.allArmyList.Add(armyControlV2);
            // This subscription lets a destroyed army remove itself from this list.
            armyControlV2.destroySignal += RemoveArmyControlV2;
            ArmyManager.Current.AddArmyUpdateFunction(armyControlV2);


            return armyControlV2;
        }

        public void RemoveArmyControlV2(ArmyControlV2 ArmyControlV2)
        {
            // Only registered armies are unsubscribed; an unknown army is logged instead.
            if (this.allArmyList.Contains(ArmyControlV2))
            {
                ArmyControlV2.destroySignal -= RemoveArmyControlV2;
                this.allArmyList.Remove(ArmyControlV2);
            }
            else
            {
                JNDebugger.Debugger.LogError("not Contains Army" + ArmyControlV2.name);
            }


            // Runs after either branch, so the removal that empties the list starts game over with
            // this side's type.
            if (allArmyList.Count == 0)
            {
                ArmyManager.Current.StartGameOverSignal(this.sideType);
            }
        }

    }
}
