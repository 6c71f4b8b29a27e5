/*
 * Delays a skill's effect until a bullet calls back. The constructor reads the bullet id from the
 * show-type parameter. InvokeSkillCommand fires that bullet from the caster at mainGoal instead of
 * dispatching the commands at once.
 */
using com.lorlatra.battlemodule;
using UnityEngine;

public class anim_bullet_Skill : anim_Skill
{
    public int bulletId;

    public anim_bullet_Skill(BaseControl invoker, PropertyMgr invokerFightData, SkillDataV2 curSkillData, string showtype_paramters)
        : base(invoker, invokerFightData, curSkillData, showtype_paramters)
    {
        // The parameter must be an integer string; otherwise int.Parse throws a FormatException.
        bulletId = int.Parse(showtype_paramters);
    }


    public override void InvokeSkillCommand(System.Collections.Generic.List<AnimatorMgr.CommandInfo> commands)
    {
        this.commands = commands;
        var aInvoker = invoker as NormalControl;
        var aMainGoal = mainGoal as NormalControl;
        Util.FightSceneLogic.NormalShotBullet(true, curSkillData.skillIndex, bulletId, aInvoker, aMainGoal, commands, OnBulletAttack);
    }

    public object[] OnBulletAttack(params object[] args)
    {
        // Dispatches the commands saved in InvokeSkillCommand when NormalShotBullet calls back,
        // and reports a Normal multiply state.
        Singleton<SkillManager>.Instance.DispatchSkillCommand(this, commands);
        return new object[]
        {
            SkillManager.CurMultiplyState.Normal
        };
    }
}
