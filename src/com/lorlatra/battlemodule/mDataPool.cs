/*
 * Holds the battle scene's shared data behind a static Instance and runs a four-state machine:
 * none, ready, fight and end. SwitchState runs the old state's exit handler and then the new
 * state's enter handler, and Update calls Resean and Act each frame so that Act runs the current
 * state's per-frame handler. Only the fight state has logic: entering it starts a timer that
 * raises the melee and ranged kengWei counts toward their caps, and leaving it cancels that timer
 * and resets both counts.
 */
using UnityEngine;
using CyraNia;
using CyraNia.Resource;
using DG.Tweening;

namespace com.lorlatra.battlemodule
{
    /// <summary>
    /// 战场数据 
    /// </summary>
    public class mDataPool : MonoBehaviour
    {
        public BattleBothHpModel battleBothHpModel;

        /// <summary>
        /// Set in Awake, so the last mDataPool to wake becomes the shared instance.
        /// </summary>
        public static mDataPool Instance;

        private void Awake()
        {
            Instance = this;
        }


        #region 状态机逻辑
        public CurDataPoolState curState = CurDataPoolState.none;

        /// <summary>
        /// Switching to the current state does nothing, so enter and exit handlers never run twice
        /// in a row.
        /// </summary>
        public void SwitchState(CurDataPoolState newCurState)
        {
            if (this.curState != newCurState)
            {
                switch (this.curState)
                {
                    case CurDataPoolState.none: this.OnLevelnone(); break;
                    case CurDataPoolState.ready: this.OnLevelready(); break;
                    case CurDataPoolState.fight: this.OnLevelfight(); break;
                    case CurDataPoolState.end: this.OnLevelend(); break;
                    default: break;
                }
                this.curState = newCurState;
                switch (this.curState)
                {
                    case CurDataPoolState.none: this.OnEnternone(); break;
                    case CurDataPoolState.ready: this.OnEnterready(); break;
                    case CurDataPoolState.fight: this.OnEnterfight(); break;
                    case CurDataPoolState.end: this.OnEnterend(); break;
                    default: break;
                }
            }
        }

        /// <summary>
        /// Empty, but Update calls it every frame before Act.
        /// </summary>
        public void Resean()
        {
        }

        public void Act()
        {
            switch (this.curState)
            {
                case CurDataPoolState.none: this.Onnone(); break;
                case CurDataPoolState.ready: this.Onready(); break;
                case CurDataPoolState.fight: this.Onfight(); break;
                case CurDataPoolState.end: this.Onend(); break;
                default: break;
            }
        }
        #endregion


        private void Update()
        {
            Resean();
            Act();
        }



        public void OnEnternone()
        {
        }

        public void Onnone()
        {
        }

        public void OnLevelnone()
        {
        }

        public void OnEnterready()
        {
        }

        public void Onready()
        {
        }

        public void OnLevelready()
        {
        }

        vp_Timer.Handle handle2 = new vp_Timer.Handle();
        /// <summary>
        /// Current melee and ranged kengWei counts; they start from the base values when the fight
        /// state is entered.
        /// </summary>
        public int cur_JinZhan_KengWei = 0;
        public int cur_YuanCheng_KengWei = 0;

        public void OnEnterfight()
        {
            this.cur_JinZhan_KengWei = CeHua_FightConfig.JinZhan_KengWei;
            this.cur_YuanCheng_KengWei = CeHua_FightConfig.YuanCheng_KengWei;

            // Each tick adds one to each count below its cap: with a base of 2 and a cap of 4, two
            // ticks reach 4 and later ticks change nothing.
            vp_Timer.In(CeHua_FightConfig.AddKengWei_Interval, () =>
            {
                if (this.cur_JinZhan_KengWei < CeHua_FightConfig.JinZhan_MaxKengWei)
                {
                    this.cur_JinZhan_KengWei++;
                }
                if (this.cur_YuanCheng_KengWei < CeHua_FightConfig.YuanCheng_MaxKengWei)
                {
                    this.cur_YuanCheng_KengWei++;
                }
            }, int.MaxValue, CeHua_FightConfig.AddKengWei_Interval, handle2);
        }

        public void Onfight()
        {
        }

        public void OnLevelfight()
        {
            // Cancelling stops the growth, and both counts return to their base values on leaving
            // the fight state.
            this.handle2.Cancel();

            this.cur_JinZhan_KengWei = CeHua_FightConfig.JinZhan_KengWei;
            this.cur_YuanCheng_KengWei = CeHua_FightConfig.YuanCheng_KengWei;
        }

        public void OnEnterend()
        {
        }

        public void Onend()
        {
        }

        public void OnLevelend()
        {
        }
    }
}
