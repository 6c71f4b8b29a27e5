/*
 * Adds a pre-cast stage to hero skills. beforeUse refreshes targets and hides the caster's name
 * and shadow when configured. For skill index 1, a right-side caster shows the enemy skill banner,
 * while a left-side caster pauses the battle and waits for a "lihuiFinish" message; every other
 * path calls StartReallyPlaySkill directly. StartReallyPlaySkill is empty here, and subclasses put
 * the actual playback in it. afterUse undoes the hiding and broadcasts "resume", so it is meant to
 * follow beforeUse.
 */
using com.lorlatra.battlemodule;
using System.Collections;
using UnityEngine;

public class HeroSkill : ISkill
{


    public string showtype_paramters;

    public HeroSkill(BaseControl invoker, PropertyMgr invokerFightData, SkillDataV2 curSkillData, string showtype_paramters)
: base(invoker, invokerFightData, curSkillData)
    {
        this.showtype_paramters = showtype_paramters;
    }



    public override void beforeUse()
    {
        FreshSkillGoals();

        // Nothing plays when goals is null or empty; FreshSkillGoals may already have cancelled
        // the skill.
        if (goals != null
            && goals.Count > 0)
        {
            ShowOrHideNameAndShadow(false);

            if (curSkillData.skillIndex == 1)
            {

                var hc = invoker as HeroControl;
                // An index-1 skill of a dead hero is cancelled before any banner is shown or any
                // pause starts.
                if (hc.curStateID == NormalControlStateID.deadState)
                {
                    Cancel(FinishCause.some_special_condition);
                    return;
                }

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
                    // The list is positional: hero id first, then side, then skill name.
                    ArrayList dataList = new ArrayList();
                    dataList.Add(hc.heroData.heroId);
                    dataList.Add(hc.heroData.side_Type);
                    dataList.Add(curSkillData.skillName);

                    Messenger.Broadcast("pause");
                    Messenger.Broadcast<ArrayList>("lihui", dataList);
                    // Playback continues only when "lihuiFinish" arrives; OnLihuiFinish then
                    // removes this listener.
                    Messenger.AddListener<ArrayList>("lihuiFinish", OnLihuiFinish);
                }

            }
            else
            {
                StartReallyPlaySkill();
            }
        }
    }

    public void ShowOrHideNameAndShadow(bool isShowOrHide)
    {
        var curHC = (invoker as HeroControl);
        // Per-hero config decides what to hide; a hero without an entry is left untouched.
        var vo = Singleton<StaticDataPool>.Instance.configSoulSkillHidePool.GetSoulSkillHideVoById(curHC.heroData.heroId);
        if (vo == null)
        {
            return;
        }

        // Only the skill slot named by the config is affected; for example, skill_type 1 leaves
        // index 2 skills alone.
        if (curSkillData.skillIndex != vo.skill_type)
        {
            return;
        }

        // Type 1 toggles the shadow, 2 the name and 3 both; any other value does nothing.
        switch (vo.type)
        {
            case 1:
                ShowOrHideShadow(curHC, isShowOrHide);
                break;
            case 2:
                ShowOrHideName(curHC, isShowOrHide);
                break;
            case 3:
                ShowOrHideShadow(curHC, isShowOrHide);
                ShowOrHideName(curHC, isShowOrHide);
                break;
        }
    }

    public void ShowOrHideName(HeroControl heroControl, bool isShowOrHide)
    {
        var curHeroTra = heroControl.transform;
        // Looks up a direct child by exact name; a missing child is skipped.
        var curNameT = curHeroTra.Find("Top_Hero_Name(Clone)");
        if (curNameT)
        {
            curNameT.gameObject.SetActive(isShowOrHide);
        }
    }

    public void ShowOrHideShadow(HeroControl heroControl, bool isShowOrHide)
    {
        var curHeroTra = heroControl.transform;
        var curshadow = curHeroTra.Find("shadow");
        if (curshadow)
        {
            curshadow.gameObject.SetActive(isShowOrHide);
        }
    }



    public void OnLihuiFinish(ArrayList arg)
    {
        // Unsubscribing first keeps a later "lihuiFinish" from starting this skill again.
        Messenger.RemoveListener<ArrayList>("lihuiFinish", OnLihuiFinish);


        (invoker as HeroControl).ResumeGame();


        StartReallyPlaySkill();
    }




    /// <summary>
    /// Empty hook; subclasses start the animation, cooldown and effects here.
    /// </summary>
    public virtual void StartReallyPlaySkill()
    {

    }

    public override void afterUse()
    {
        base.afterUse();
        // Restores the name and shadow after base.afterUse has already raised finishSignal.
        ShowOrHideNameAndShadow(true);
        Messenger.Broadcast("resume");
    }

}
