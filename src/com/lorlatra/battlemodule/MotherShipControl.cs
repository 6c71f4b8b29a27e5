/*
 * Runs the mothership's automatic skill casting and per-second morale regeneration. OnEnable
 * subscribes to the "EndFight", "pause" and "resume" Messenger events and OnDisable removes them.
 * InitModel supplies the data and mStart arms the fight, and the owner must call mUpdate every
 * frame. After the start delay, in auto mode, skills are tried round-robin through
 * curAutoSkillCursor, and each cast is followed by a wait of shipSkillUseInterval before the next
 * attempt.
 */
namespace com.lorlatra.battlemodule {
    using UnityEngine;

    public class MotherShipControl : BaseControl {
        public MotherShipData motherShipData;
        public float morale_recover_timer = 0f;
        public Callback<MotherShipControl> useMotherShipSkillSignal;
        public bool hasStartFight = false;
        /// <summary>
        /// Counts down from shipSkillStartDelay; auto casting begins only once it drops below zero.
        /// </summary>
        public float hasPass10_AfterFightStart_time = 0;
        /// <summary>
        /// True from an auto cast until useSkill_interval runs out.
        /// </summary>
        public bool hasUseSkill_InNormalTirgger = false;
        public float useSkill_interval = 0f;
        /// <summary>
        /// Index into motherShipData.skills, always advanced modulo the array length.
        /// </summary>
        public int curAutoSkillCursor;

        public override void OnEnable() {
            Messenger.AddListener("EndFight", OnLevelEnd);
            Messenger.AddListener("pause", PauseGame);
            Messenger.AddListener("resume", ResumeGame);
        }

        public void InitModel(MotherShipData motherShipData) {
            this.motherShipData = motherShipData;
        }

        public override void OnDisable() {
            Messenger.RemoveListener("EndFight", OnLevelEnd);
            Messenger.RemoveListener("pause", PauseGame);
            Messenger.RemoveListener("resume", ResumeGame);
        }

        public void mStart() {
            // Until this runs, hasStartFight is false and mUpdate does nothing beyond the pause
            // check.
            morale_recover_timer = 0;
            hasStartFight = true;
            hasPass10_AfterFightStart_time = GlobalFightConfig.shipSkillStartDelay;
            hasUseSkill_InNormalTirgger = false;
            curAutoSkillCursor = 0;
        }

        public void OnLevelEnd() {
            hasStartFight = false;
        }

        public void mUpdate() {
            if (this.paused) {
                return;
            }
            if (hasStartFight) {
                // The countdown is decremented on every frame before the mode is checked, so it
                // keeps falling after the delay has passed.
                if ((hasPass10_AfterFightStart_time -= Time.deltaTime) < 0 && motherShipData._curMotherShipMode == GameDataManager.CurMotherShipMode.auto) {
                    UseSkillInAutoMode();
                }
                // Morale recovers whatever the ship mode is.
                RecoverMorale();
            }
        }

        public void UseSkillInAutoMode() {
            // The else branch also runs when skills is null or empty, and then only ticks the
            // interval.
            if (!hasUseSkill_InNormalTirgger && this.motherShipData.skills != null && this.motherShipData.skills.Length > 0) {
                MotherShipSkillDataV2 skillData = motherShipData.skills[curAutoSkillCursor];
                // A locked skill or one with no position is skipped by moving the cursor on; the
                // other early returns keep the cursor, so the same skill is retried next frame.
                if (skillData.isLocked) {
                    this.curAutoSkillCursor = (this.curAutoSkillCursor + 1) % this.motherShipData.skills.Length;
                    return;
                }
                // While the level is stopped, the cursor stays put and the attempt repeats next
                // frame.
                if (CurLevelManager.current.isStop) {
                    JNDebugger.Debugger.Log("当前有英雄在放大招呢!?");
                    return;
                }
                // Too little morale or a skill in cd also keeps the cursor, so the rotation waits
                // on this skill.
                if (this.motherShipData.curMorale < (float)skillData.moralUse) {
                    return;
                }
                if (skillData.isCD) {
                    return;
                }
                Vector3? triggerPos = ReMotherShipSkillPos(skillData);
                if (!triggerPos.HasValue) {
                    JNDebugger.Debugger.Log(" triggerPos == null ............... ");
                    this.curAutoSkillCursor = (this.curAutoSkillCursor + 1) % this.motherShipData.skills.Length;
                    return;
                } else {
                    JNDebugger.Debugger.Log(" 当前母舰" + " 普通模式触发 的技能是 " + skillData.skillName + " 士气消耗是 " + skillData.moralUse);
                }
                UseSkill(skillData, triggerPos.Value);
                hasUseSkill_InNormalTirgger = true;
                useSkill_interval = GlobalFightConfig.shipSkillUseInterval;
                // After a cast the cursor moves on, so with 3 skills the order is 0, 1, 2, 0.
                curAutoSkillCursor = (this.curAutoSkillCursor + 1) % this.motherShipData.skills.Length;
            } else {
                // For example, an interval of 3 seconds at 60 fps re-enables casting after about
                // 180 frames.
                if ((useSkill_interval -= Time.deltaTime) < 0) {
                    hasUseSkill_InNormalTirgger = false;
                }
            }
        }

        public void RecoverMorale() {
            // The leftover past 1 second is discarded: 0.98 plus a 0.05 frame reaches 1.03, the
            // timer resets to 0 and the 0.03 is lost; curMorale is not capped here.
            if ((morale_recover_timer += Time.deltaTime) > 1f) {
                morale_recover_timer = 0;
                motherShipData.curMorale += this.motherShipData.curMoralRecover;
            }
        }

        public void UseSkill(MotherShipSkillDataV2 curMotherShipSkillData, Vector3 usePos) {
            if (curMotherShipSkillData != null) {
                JNDebugger.Debugger.Log("BgControl OnClick   skillId : " +
                curMotherShipSkillData.skillId + " skillName : " + curMotherShipSkillData.skillName);
                Singleton<SkillManager>.Instance.MotherShipUseSkill(this, curMotherShipSkillData, usePos);
                // Listeners are told only after SkillManager has been asked to cast.
                if (useMotherShipSkillSignal != null) {
                    useMotherShipSkillSignal(this);
                }
            } else {
                JNDebugger.Debugger.LogError("this ??!");
            }
        }

        public Vector3? ReMotherShipSkillPos(MotherShipSkillDataV2 curMotherShipSkill) {
            Vector3? triggerPos = null;
            // Skill id 30401 always yields null, so auto mode skips it; other skills aim at the
            // densest position, passing true for enemySide skills.
            switch (curMotherShipSkill.skillId) {
                case 30401:
                    break;
                default:
                    if (curMotherShipSkill.skillSideType == SkillSideType.enemySide) {
                        triggerPos = ArmyManager.Current.Get_DensestPos(motherShipData.sideType, true);
                    } else {
                        triggerPos = ArmyManager.Current.Get_DensestPos(motherShipData.sideType, false);
                    }
                    break;
            }
            return triggerPos;
        }
    }
}
