/*
 * Links a skill buff's parameters to a soldier. The unit identifies itself by the buff's type and
 * creates its trigger effect through SkillEffectMgr, passing itself as the source.
 */
using com.lorlatra.battlemodule;

public class BuffUnit : BaseUnit
{
    public SkillBuffEffectParamters buff;
    public BuffUnit(NormalControl owner, SkillBuffEffectParamters buff)
        : base(owner)
    {
        this.buff = buff;
        startTime = this.buff.continueTime;
    }

    public override int id()
    {
        return (int)buff.buffType;
    }

    public override Buff_Or_DeBuffEffect CreateTriggerFx(string name)
    {
        return Singleton<SkillEffectMgr>.Instance.Create_Buff_Debuff_Effect(this, true,name);
    }

    
}
