/*
 * Builds a hero's fight state as typed properties on the FightData base, from either a config
 * record looked up by id or a server-sent battle unit, and keeps the hero's skill array. The skill
 * lookups scan that array by active type. Active skills are picked either by position or by a
 * random roll against each skill's trigger rate. CopyOne clones a live hero into a new instance
 * with scaled hp, reading current stats through the base accessors and rebuilding the skills at
 * their current levels.
 */
using System.Collections.Generic;
using System.Linq;

namespace com.lorlatra.battlemodule
{
    public class HeroData : FightData
    {
        /// <summary>
        /// CurCanTriggerSkill casts the result of SkillManager.Choose to this enum, with weights
        /// ordered triggerRate then 1 - triggerRate, so Trigger must stay first (0) and NoTrigger
        /// second (1).
        /// </summary>
        public enum TriggerSkillState
        {
            Trigger,
            NoTrigger,
        }
        /// <summary>
        /// heroId and heroName read through this record, so it must be set before they are used;
        /// the parameterless constructor leaves it null.
        /// </summary>
        public ConfigHeroVo heroVo;
        public HeroSkillDataV2[] skills;

        /// <summary>
        /// Used by CopyOne, which fills every property itself.
        /// </summary>
        public HeroData() : base()
        {

        }

        public HeroData(SideType side_type, int heroId) : base()
        {
            // If no config record has this id, Find returns null and the property reads below
            // throw.
            heroVo = GameMain.Instance.staticDataPool.configHeroPool._datapool.Find(t => t.id == heroId);

            AddProp(BaseFightProp.side_Type, side_type);
            JNDebugger.Debugger.Log(" .................... " + GetProp<SideType>(BaseFightProp.side_Type).Value);
            AddProp(BaseFightProp.shuXing_Type, (ShuXingType)heroVo.damage_type);
            AddProp<float>(FightProp.hp, (float)heroVo.hp);
            AddProp<float>(FightProp.hpLimit, (float)heroVo.hp);
            AddProp(FightProp.aiType, heroVo.ai_Type);
            // The count starts at 10 in every constructor, regardless of config or server data.
            AddProp<int>(FightProp.daoYaoNum, 10);
          

            AddProp<float>(FightProp.atk, (float)heroVo.atk);
            AddProp<float>(FightProp.def, (float)heroVo.def);
            AddProp<float>(FightProp.crit, (float)heroVo.crit);
            AddProp<float>(FightProp.crit_multi, (float)heroVo.crit_multi);
            AddProp<float>(FightProp.dodge, (float)heroVo.dodge);
            AddProp<float>(FightProp.lightResist, (float)heroVo.light_resist);
            AddProp<float>(FightProp.fire_range, (float)heroVo.fire_range);
            AddProp<float>(FightProp.move_speed, (float)heroVo.move_speed);
            AddProp<float>(FightProp.atk_speed, (float)heroVo.atk_speed);
            AddProp<float>(FightProp.huiFuAdd, 0f);
            // Parsing runs before the id check below, so an empty or non-numeric entry in
            // skill_ids throws even for heroes that get no skills.
            int[] skillIds = heroVo.skill_ids.Split(',').Select(t => int.Parse(t)).ToArray();
            // The last two digits of the id decide whether skills are built: 1051 gives 51 and
            // returns with skills left null, while 1012 gives 12 and builds four skills.
            if (heroId % 100 >= 51)
            {
                return;
            }
            // Needs at least four parsed ids, or indexing throws; extra ids are ignored. Slots are
            // numbered from 1 and every skill starts at level 1.
            skills = new HeroSkillDataV2[4];
            for (int i = 0; i < 4; i++)
            {
                skills[i] = new HeroSkillDataV2(i + 1, skillIds[i], 1);
            }
        }

        public HeroData(SideType side_type, com.torlebex.xxjn.proto.BattleUnit curUnit) : base()
        {
            heroVo = GameMain.Instance.staticDataPool.configHeroPool._datapool.Find(t => t.id == curUnit.soulId);
            AddProp(BaseFightProp.side_Type, side_type);
            AddProp(BaseFightProp.shuXing_Type, (ShuXingType)heroVo.damage_type);
            // Current hp comes from curHp and the limit from hp, so a unit can enter the fight
            // already wounded.
            AddProp<float>(FightProp.hp, (float)curUnit.curHp);
            AddProp<float>(FightProp.hpLimit, (float)curUnit.hp);
            AddProp(FightProp.aiType, heroVo.ai_Type);
            AddProp<int>(FightProp.daoYaoNum, 10);
            // Only this constructor and CopyOne set the troop type; the id-based constructor
            // leaves it at whatever the base provides.
            bingZhong_Type = (BingZhongType)heroVo.type;


            AddProp<float>(FightProp.atk, (float)curUnit.atk);
            AddProp<float>(FightProp.def, (float)curUnit.defense);
            AddProp<float>(FightProp.crit, (float)curUnit.crit);
            AddProp<float>(FightProp.crit_multi, (float)curUnit.critMulti);
            AddProp<float>(FightProp.dodge, (float)curUnit.dodge);
            AddProp<float>(FightProp.lightResist, (float)curUnit.lightResist);
            AddProp<float>(FightProp.fire_range, (float)curUnit.fireRange);
            AddProp<float>(FightProp.move_speed, (float)curUnit.moveSpeed);
            AddProp<float>(FightProp.atk_speed, (float)curUnit.atkSpeed);
            AddProp<float>(FightProp.huiFuAdd, 0f);
          
            // The skill count follows the server list, and levels come from the server rather than
            // defaulting to 1.
            skills = new HeroSkillDataV2[curUnit.soulSkill.Count];
            for (int i = 0; i < curUnit.soulSkill.Count; i++)
            {
                skills[i] = new HeroSkillDataV2(i + 1, curUnit.soulSkill[i].id, curUnit.soulSkill[i].level);
            }
        }

       

        public int heroId { get { return heroVo.id; } }
        public string heroName { get { return heroVo.name; } }

        /// <summary>
        /// Not carried over by CopyOne, so a copy starts with its own tally.
        /// </summary>
        public float TotalDamage { get; set; }

        /// <summary>
        /// Returns every active skill in slot order, or an empty list if there are none.
        /// </summary>
        public List<HeroSkillDataV2> AttackTriggerSkills()
        {
            List<HeroSkillDataV2> heroSkillList = new List<HeroSkillDataV2>();
            foreach (HeroSkillDataV2 skill in skills)
            {
                if (skill.activeType == (int)ActiveType.active)
                {
                    heroSkillList.Add(skill);
                }
            }
            return heroSkillList;
        }

        /// <summary>
        /// Returns only the first charge skill found, or null.
        /// </summary>
        public HeroSkillDataV2 ChongFengTriggerSkill()
        {
            foreach (HeroSkillDataV2 skill in skills)
            {
                if (skill.activeType == (int)ActiveType.chongfeng)
                {
                    return skill;
                }
            }
            return null;
        }
        public HeroSkillDataV2 CurCanTriggerSkill(bool needCalTrigger = true)
        {
            foreach (HeroSkillDataV2 skill in skills)
            {
                if (skill.activeType != (int)ActiveType.active)
                {
                    continue;
                }
                // With the roll disabled, the first active skill is returned even if it is on
                // cooldown.
                if (needCalTrigger)
                {
                    if (skill.isCD)
                    {
                        continue;
                    }
                    // A failed roll moves on to the next active skill. If Choose picks by these
                    // weights, two ready skills at 0.5 each give the first about 50%, the second
                    // about 25%, and null about 25%.
                    var triggerState = (TriggerSkillState)SkillManager.Choose(new float[] {
                                                               skill.triggerRate,
                                                               1 - skill.triggerRate});
                    if (triggerState == TriggerSkillState.Trigger)
                    {
                        return skill;
                    }
                }
                else
                {
                    return skill;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns only the first animated passive skill, or null.
        /// </summary>
        public HeroSkillDataV2 StartTriggerAnimSkill()
        {
            foreach (HeroSkillDataV2 skill in skills)
            {
                if (skill.activeType == (int)ActiveType.passive_with_anim)
                {
                    return skill;
                }
            }
            return null;
        }

        /// <summary>
        /// Skills whose activeType is passive are treated as start-trigger skills.
        /// </summary>
        public List<HeroSkillDataV2> StartTriggerSkills()
        {
            List<HeroSkillDataV2> heroSkillList = new List<HeroSkillDataV2>();
            foreach (HeroSkillDataV2 skill in skills)
            {
                if (skill.activeType == (int)ActiveType.passive)
                {
                    heroSkillList.Add(skill);
                }
            }
            return heroSkillList;
        }
        /// <summary>
        /// Stats are read through the base accessors, so values changed during the fight carry into
        /// the copy. For example, hpLimit 1000 with hpRate 0.5 gives hp 500. Nothing clamps the
        /// rate, so a value above 1 sets hp above the limit.
        /// </summary>
        public  HeroData CopyOne(float hpRate)
        {
            HeroData newHeroData = new HeroData();
            newHeroData.heroVo = GameMain.Instance.staticDataPool.configHeroPool._datapool.Find(t => t.id == this.heroId);
            newHeroData.AddProp(BaseFightProp.side_Type, side_Type);
            newHeroData.AddProp(BaseFightProp.shuXing_Type, shuXing_Type);
            newHeroData.AddProp<float>(FightProp.hp, hpLimit * hpRate);
            newHeroData.AddProp<float>(FightProp.hpLimit, hpLimit);
            newHeroData.AddProp(FightProp.aiType, ai_Type);
            newHeroData.AddProp<int>(FightProp.daoYaoNum, 10);
            newHeroData.bingZhong_Type = bingZhong_Type;


            newHeroData.AddProp<float>(FightProp.atk, attack);
            newHeroData.AddProp<float>(FightProp.def, defense);
            newHeroData.AddProp<float>(FightProp.crit, luckRate);
            newHeroData.AddProp<float>(FightProp.crit_multi, luckMulitRate);
            newHeroData.AddProp<float>(FightProp.dodge, missRate);
            newHeroData.AddProp<float>(FightProp.lightResist, lightResist);
            newHeroData.AddProp<float>(FightProp.fire_range, fire_range);
            newHeroData.AddProp<float>(FightProp.move_speed, moveSpeed);
            newHeroData.AddProp<float>(FightProp.atk_speed, atkSpeed);
            // Copies the current value, whereas both constructors start it at 0.
            newHeroData.AddProp<float>(FightProp.huiFuAdd, curHuiFuAdd);
           
           
            newHeroData.skills = new HeroSkillDataV2[skills.Length];
            for (int i = 0; i < skills.Length; i++)
            {
                // Only viewId and skillLevel are passed, so any other per-skill state starts as
                // the constructor sets it; slots are renumbered from array position.
                newHeroData.skills[i] = new HeroSkillDataV2(i + 1, skills[i].viewId, skills[i].skillLevel);
            }
            return newHeroData;
        }

        
    }

}
