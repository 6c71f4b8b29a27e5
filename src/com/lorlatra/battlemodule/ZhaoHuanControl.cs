/*
 * Limits a summoned unit's life. Once start finishes, it reads the survival property as seconds
 * and schedules a timer. When the timer expires, the unit's full HP limit is taken off its side's
 * total in the battle HP model and its current HP drops to zero.
 */
using JNDebugger;
using UnityEngine;

namespace com.lorlatra.battlemodule
{
    public class ZhaoHuanControl : NormalControl
    {
        /// <summary>
        /// 召唤物存活的一个计时时间  是一个属性
        /// </summary>
        public float survivalTime;
        public vp_Timer.Handle survivalTimer = new vp_Timer.Handle();



        public override void OnStartFinish()
        {
            survivalTime = fightData.GetProp<float>(ZhaoHuanProp.survival).Value;
            vp_Timer.In(survivalTime, OnSurvivalTimerFinish, survivalTimer);
        }




        private void OnSurvivalTimerFinish()
        {
            JNDebugger.Debugger.Log(transform.name + "  ........................... OnSurvivalTimerFinish ");
            // true stands for the Left side and false for any other side.
            var len = fightData.GetProp<SideType>(BaseFightProp.side_Type).Value == SideType.Left ? true : false;
            mDataPool.Instance.battleBothHpModel.SetHpLimit(len, this, -fightData.hpLimit);
            // Subtracting curhp from itself sets it to 0.
            fightData.curhp -= fightData.curhp;
        }



    }
}
