/*
 * Replaces HeroSkill's pre-cast stage with a version that refuses to cast when the enemy side has
 * one army or none. Otherwise it follows the same index-1 flow: right-side casters show the enemy
 * skill banner and play at once, and left-side casters pause and wait for "lihuiFinish". It does
 * not hide the name or shadow and has no dead-caster check.
 */
using com.lorlatra.battlemodule;
using System.Collections;
using UnityEngine;

public class fangzhu_Skill : anim_Skill
{
    public fangzhu_Skill(BaseControl invoker, PropertyMgr invokerFightData, SkillDataV2 curSkillData, string showtype_paramters)
    : base(invoker, invokerFightData, curSkillData, showtype_paramters)
    {

    }


    public override void beforeUse()
    {
        FreshSkillGoals();
        //敌方只有一个兵时，技能无法释放
        var sc = (invoker as HeroControl);
        // Checked after FreshSkillGoals, so targets are computed even when the skill is refused;
        // one enemy army cancels the skill, while two let it continue.
        if (sc.armyControlV2.sideControl.enemySideControl.allArmyList.Count <= 1)
        {
            Cancel(FinishCause.some_special_condition);
        }
        else
        {
            if (goals != null
           && goals.Count > 0)
            {
                if (curSkillData.skillIndex == 1)
                {
                    var hc = invoker as HeroControl;
                    if (hc.heroData.side_Type == SideType.Right)
                    {
                        var pv = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.FightControlPanel] as FightControlPanel;
                        if (pv != null && pv.isVisable)
                        {
                            pv.ShowEnemySoulSkill(hc.heroData.heroVo.name, hc.heroData.heroVo.id, curSkillData.skillName, false);
                        }
                        StartReallyPlaySkill();
                    }
                    else
                    {
                        // Same positional payload as HeroSkill: hero id, side, then skill name.
                        ArrayList dataList = new ArrayList();
                        dataList.Add(hc.heroData.heroId);
                        dataList.Add(hc.heroData.side_Type);
                        dataList.Add(curSkillData.skillName);

                        Messenger.Broadcast("pause");
                        Messenger.Broadcast<ArrayList>("lihui", dataList);
                        // The inherited OnLihuiFinish resumes the game and then starts playback.
                        Messenger.AddListener<ArrayList>("lihuiFinish", OnLihuiFinish);
                    }
                }
                else
                {
                    StartReallyPlaySkill();
                }
            }
        }
    }
}
