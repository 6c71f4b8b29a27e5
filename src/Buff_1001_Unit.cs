/*
 * Raises a soldier's current attack by a fraction of its base attack while the buff is active.
 */
using com.lorlatra.battlemodule;

public class Buff_1001_Unit : BuffUnit
{
    private float addRate = 0.0f;
    public Buff_1001_Unit(NormalControl owner, SkillBuffEffectParamters buff)
        : base(owner, buff)
    {
      
    }

    public override void BeforeUse()
    {
        // The first parameter is parsed culture-independently. For "0.2" with attack 100, OnEffect
        // adds 20 to curAttack, and AfterUse subtracts the same product.
        addRate = float.Parse(buff.paramters[0], System.Globalization.CultureInfo.InvariantCulture);
        OnEffect();
    }


    public override void OnEffect()
    {
        base.OnEffect();
        float temp = fightData.attack * this.addRate;
        fightData.curAttack += temp;
    }

    public override void AfterUse()
    {
        base.AfterUse();
        float temp = fightData.attack * this.addRate;
        fightData.curAttack -= temp;
    }
}
