/*
 * A mothership skill that charges cooldown and morale, parses the config parameter string into
 * commands and runs them in two groups. Target-dependent commands need goals and set a countdown
 * (10 s, or the span of a "hurt" command). The "tsfx" and "zp" commands run even with no targets.
 * onUse ends the skill when the countdown runs out. afterUse plays a kill-count sound.
 */
using CyraNia.Resource;
using com.lorlatra.battlemodule;
using JNDebugger;
using System.Linq;
using UnityEngine;

public class mothership_SKill : ISkill
{
    /// <summary>
    /// Config row whose parameter string beforeUse parses into commands; zhaohuan_Skill reads it
    /// too.
    /// </summary>
    public cfg_shipskill_view vo;
    /// <summary>
    /// Seconds left before onUse ends the skill normally; beforeUse sets it and onUse counts it
    /// down each frame.
    /// </summary>
    private float timer;
    public mothership_SKill(BaseControl invoker, PropertyMgr invokerFightData, SkillDataV2 curSkillData, cfg_shipskill_view vo) : base(invoker, invokerFightData, curSkillData)
    {
        this.vo = vo;
    }


    public override void beforeUse()
    {
        MotherShipProxyControl control = invoker as MotherShipProxyControl;
        MotherShipSkillDataV2 skillV2 = curSkillData as MotherShipSkillDataV2;
        Singleton<SkillManager>.Instance.AddSkillCd(control, curSkillData);
        control.shipControl.motherShipData.curMorale -= skillV2.moralUse;
        if (control != null)
        {
            mainGoal = control;
        }
        FreshSkillGoals();
        Debugger.Log("当前母舰命令" + vo.paramters);
        var list = AnimatorMgr.event_ParseAnimationSystemCommand(vo.paramters);
        // Cleared here so afterUse counts only kills made during this cast.
        control.killNum = 0;
        if (goals != null && goals.Count > 0)
        {
            // Every command except "tsfx" and "zp" depends on targets, so this group runs only
            // when goals exist.
            var shili = list.Where(t => (t.command != "tsfx" && t.command != "zp")).ToList();
            InvokeSkillCommand(shili);

            // Default duration; a "hurt" command overrides it, and if several are present the last
            // one wins.
            timer = 10;
            foreach (var c in shili)
            {
                switch (c.command)
                {
                    case "hurt":

                        var delayHurt = float.Parse(c.content[0], System.Globalization.CultureInfo.InvariantCulture);
                        var isOn = c.content[1] == "1";
                        // A content[1] of "1" means a single hit; otherwise content[2] and
                        // content[3] give the hit count and the gap between hits.
                        var loopTimes = !isOn ? int.Parse(c.content[2]) : 1;
                        var loopDelay = !isOn ? float.Parse(c.content[3], System.Globalization.CultureInfo.InvariantCulture) : 0;
                        // Example: content "0.5","0","3","0.2" gives 3 hits 0.2 s apart after 0.5
                        // s, so timer = 2 × 0.2 + 0.5 = 0.9.
                        timer = (loopTimes - 1) * loopDelay + delayHurt;

                        break;
                    default:
                        break;
                }
            }

        }
        else
        {

            Debugger.Log(" THIS ?  一般范围筛选的最终对象 怎么会是 =>  0 ");
            Cancel(FinishCause.noTarget);
        }
        //技能图标显示

        if (control.shipControl.motherShipData.sideType == SideType.Right)
        {

            FightControlPanel pan = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.FightControlPanel] as FightControlPanel;
            if (pan != null && pan.isVisable)
            {
                pan.ShowEnemySoulSkill(control.shipControl.motherShipData.shipName, control.shipControl.motherShipData.shipId, curSkillData.skillName, true);
            }
        }

        // "tsfx" and "zp" are invoked last, whether or not targets were found.
        var songan = list.Where(t => (t.command == "tsfx" || t.command == "zp")).ToList();
        InvokeSkillCommand(songan);
    }

    public override void onUse()
    {
        // Subtracts the frame time; once the timer goes below zero the skill finishes with the
        // normal cause.
        if ((timer -= Time.deltaTime) < 0)
        {
            Cancel(FinishCause.normal);

        }
    }

    public override void afterUse()
    {
        base.afterUse();
        MotherShipProxyControl control = invoker as MotherShipProxyControl;
        if (control != null)
        {
            // Capped at 8, which selects the kill sound clip by name; for example, 12 kills plays
            // clip "8".
            var n = control.killNum > 8 ? 8 : control.killNum;
            Debugger.Log("kills : " + n);

            if (n > 0)
            {
                AudioClip clip = Singleton<CurLevelResPool>.Instance.LoadMusicRes(NotiConst.musicType.kills, n.ToString());
                Audio.AudioManagerV2.Instance.PlaySound(clip);
                // The counter is reset only when a sound was played.
                control.killNum = 0;
            }
        }

    }
}
