/*
 * Hero-specific battle control built on NormalControl that keeps its HeroData in the inherited
 * fightData. When start finishes, it fires the hero's start-trigger skills through SkillManager
 * and allocates one replacement material per shared material of the skeleton renderer under
 * "graphic/renderer". OnDestroyFinish destroys those materials, so InitRepMaterials must have run
 * first, otherwise ClearRepMateirals reads a null array. SetAlpha keeps MReset subscribed to the
 * renderer's OnReset while isYinShen is set, so the half alpha is applied again after each reset.
 */
namespace com.lorlatra.battlemodule {
    using System;
    using System.Collections.Generic;
    using UnityEngine;

    public class HeroControl : NormalControl {
        public ISkill start_trigger_skill = null;
        public bool reBornSign = false;
        public Material[] repMaterials;
        public bool isYinShen = false;
        /// <summary>
        /// Typed view over the inherited fightData; the getter's direct cast throws
        /// InvalidCastException if fightData holds some other type.
        /// </summary>
        public HeroData heroData {
            set {
                this.fightData = value;
            }
            get {
                return (HeroData) this.fightData;
            }
        }

        /// <summary>
        /// Passing false to SetAlpha also unsubscribes MReset and restores alpha 1 on the skeleton.
        /// </summary>
        public void RestHeroControl() {
            this.isYinShen = false;
            this.reBornSign = false;
            this.start_trigger_skill = null;
            this.SetAlpha(false, NormalControl.SetAlpha_Source.yinShenBuff);
        }

        public Hero_Meta_Info hero_Meta_Info {
            get {
                // The as cast yields null when the meta info is not a Hero_Meta_Info.
                return (this.solider_Meta_Info as Hero_Meta_Info);
            }
        }

        /// <summary>
        /// Only direct children of "graphic" are scanned, by substring match: for skillIndex 2 any
        /// child whose name contains "skill2socket" is returned, in child order.
        /// </summary>
        public List<Transform> getSkillSockets(int skillIndex) {
            List<Transform> list = new List<Transform>();
            foreach (Transform transform in base.transform.Find("graphic")) {
                if (transform.name.Contains("skill" + skillIndex + "socket")) {
                    list.Add(transform);
                }
            }
            return list;
        }

        public override void PauseGame() {
            base.paused = true;
            // Unity's bool conversion skips a steering or animator component that is missing or
            // destroyed.
            if (this.steering) {
                this.steering.Pause();
            }
            if (this.animatorMgr) {
                this.animatorMgr.Pause();
            }
        }

        public override void ResumeGame() {
            base.paused = false;
            if (this.steering) {
                this.steering.Resume();
            }
            if (this.animatorMgr) {
                this.animatorMgr.Resume();
            }
        }

        public override void AddBuff(SkillBuffEffectParamters buff) {
            // While reBornSign is set, further chongsheng buffs are dropped; every other buff goes
            // to the base.
            if (this.reBornSign && (buff.buffType == BuffType.chongsheng)) {
                return;
            }
            base.AddBuff(buff);
        }

        public override void InitView() {
            base.InitView();
        }

        public override void OnStartFinish() {
            // The animated start skill runs first and is kept in start_trigger_skill until its
            // finishSignal clears the field; the plain start skills follow.
            HeroSkillDataV2 skill = this.heroData.StartTriggerAnimSkill();
            if (skill != null) {
                this.start_trigger_skill = Singleton<SkillManager>.Instance.HeroUsePassiveAnimSkill(this, skill);
                this.start_trigger_skill.finishSignal += (Callback<ISkill>) ((finishedSkill) => {
                    this.start_trigger_skill = null;
                });
            }
            List<HeroSkillDataV2> list = this.heroData.StartTriggerSkills();
            foreach (HeroSkillDataV2 skillData in list) {
                Singleton<SkillManager>.Instance.HeroUsePassiveSkill(this, skillData);
            }
            // Attack-trigger skills get their cd only when AppConst.OpenJinChangCd is on.
            if (AppConst.OpenJinChangCd) {
                List<HeroSkillDataV2> list2 = this.heroData.AttackTriggerSkills();
                foreach (HeroSkillDataV2 skillData2 in list2) {
                    Singleton<SkillManager>.Instance.AddSkillJinChangCd(this, skillData2);
                }
            }
            this.InitRepMaterials();
        }

        public override void OnDestroyFinish() {
            this.ClearRepMateirals();
        }

        public void InitRepMaterials() {
            // One material per shared material: a renderer with 3 shared materials gets 3 new
            // "Custom/ETCSpine" materials.
            this.repMaterials = new Material[this.transform.Find("graphic/renderer").GetComponent<HeroAnimatorMgr>().skeletonAnimation.renderer.sharedMaterials.Length];
            for (int i = 0; i < this.repMaterials.Length; i++) {
                this.repMaterials[i] = new Material(Shader.Find("Custom/ETCSpine"));
            }
        }

        public void ClearRepMateirals() {
            // Materials are destroyed immediately, not at frame end, and the array is then
            // dropped.
            for (int i = 0; i < this.repMaterials.Length; i++) {
                UnityEngine.Object.DestroyImmediate(this.repMaterials[i]);
                this.repMaterials[i] = null;
            }
            this.repMaterials = null;
        }

        public void WhenPauseNeedLight(bool needLight) {
            SkeletonRenderer skeletonAnimation = this.transform.Find("graphic/renderer").GetComponent<HeroAnimatorMgr>().skeletonAnimation;
            skeletonAnimation.controllerMaterialByOut = needLight;
            if (needLight) {
                // With false, only the flag is cleared; the renderer keeps whatever repMaterials
                // it was last given.
                skeletonAnimation.repMaterials = repMaterials;
            }
        }

        public override void SetAlpha(bool isYinShen, NormalControl.SetAlpha_Source source) {
            var skeletonAnimation = this.transform.Find("graphic/renderer").GetComponent<HeroAnimatorMgr>().skeletonAnimation;
            // Each call with true adds one more MReset subscription and each call with false
            // removes one, so the calls should be paired.
            if (isYinShen) {
                skeletonAnimation.OnReset += MReset;
            } else {
                skeletonAnimation.OnReset -= MReset;
            }
            this.isYinShen = isYinShen;
            SetView(skeletonAnimation);
        }

        public void MReset(SkeletonRenderer render) {
            SetView(render);
        }

        void SetView(SkeletonRenderer render) {
            // Alpha 1 when visible, 0.5 while isYinShen is set.
            render.skeleton.A = !isYinShen ? 1f : 0.5f;
        }
    }
}
