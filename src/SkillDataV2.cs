/*
 * Holds a skill's configured fields and turns an effect string into typed effect records.
 * ParseSkillEffectDatas splits the string on '*' into one segment per effect and passes each to
 * ReSkillEffectData. ReSkillEffectData splits a segment on '|', drops empty fields, reads the
 * first field as an EffectTypeV2 name and fills the matching parameter class from the later fields
 * by position. Types without a case are logged and returned as null, and the caller drops them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.lorlatra.battlemodule;

/// <summary>
/// The two parsing methods build and return new objects and leave skillEffects and the other fields
/// unchanged, so whoever calls them must assign the result.
/// </summary>
public class SkillDataV2 : PropertyMgr
{
    public int skillIndex;              //技能位置
    public int skillId;                 //技能ID
    public int skillLevel;             //技能等级
    public string skillName;
    public string skillDescription;
    public float triggerCd;            //冷却时间
    public bool isCD;                   //当前是否在cd中
    public Callback startCDsignal;      //开始cd   
    public Callback<float> duringCDsignal;      //cd进行中
    public Callback endCDsignal;        //冷却cd结束
    public SkillSideType skillSideType;
    public SkillFilterType skillFilterType;                    //范围筛选条件
    public bool isArenaSelect;
    public FilterParamtersV2 targetType;                    //目标类型
    public FilterAreaTypeV2 arenaType;                      //区域类型
    public List<string> arenaArgs;                      //参数
    public bool isPoint;                                //是否是点来判定
    public List<SkillEffectDataV2> skillEffects;        //技能效果

    public  List<SkillEffectDataV2> ParseSkillEffectDatas(string effects)
    {
        List<SkillEffectDataV2> list = new List<SkillEffectDataV2>();
        // Each '*'-separated segment is one effect, and the string must not be null. An empty
        // string still yields one empty segment, and every segment must start with an EffectTypeV2
        // name.
        string[] allEffect = effects.Split('*');
        foreach (var curEffect in allEffect)
        {
            var effectData = ReSkillEffectData(curEffect);
            // Null comes back for effect types without a case, so the returned list can be shorter
            // than the number of segments.
            if (effectData != null)
            {
                list.Add(effectData);
            }
        }
        return list;
    }

    public SkillEffectDataV2 ReSkillEffectData(string curEffect)
    {
        // Empty fields are removed before indexing, so a doubled '|' shifts every later field down
        // one slot: "hurt||a|b" is read exactly like "hurt|a|b".
        var paramters = curEffect.Split('|').Where(t => !string.IsNullOrEmpty(t)).ToArray();
        SkillEffectDataV2 data = null;
        // The first field is matched as an enum member name, and an unknown name throws here
        // rather than reaching the default case.
        EffectTypeV2 enumType = (EffectTypeV2)Enum.Parse(typeof(EffectTypeV2), paramters[0]);
        switch (enumType)
        {
            // The hurt layout is: 1 shuxingType name, 2 calType name, 3 and 4 depending on
            // calType, 5 waveNum. Index 5 is always read, so a hurt segment needs six non-empty
            // fields.
            case EffectTypeV2.hurt:
                data = new SkillEffectDataV2()
                {
                    effectType = enumType,
                    effectParamters = new SkillHurtEffectParamtersV2()
                    {
                        shuxingType = (ShuXingType)Enum.Parse(typeof(ShuXingType), paramters[1]),
                        calType = (CalType)Enum.Parse(typeof(CalType), paramters[2]),
                       
                    }
                };
                var hurtData = data.effectParamters as SkillHurtEffectParamtersV2;
                // With formula, fields 3 and 4 are numbers for baseNum and hurtRate. Any other
                // calType reads field 3 as an Attribute name and field 4 as rate. For example,
                // formula with fields 3..5 of "10", "1.5", "2" gives baseNum 10, hurtRate 1.5 and
                // waveNum 2.
                if (hurtData.calType == CalType.formula)
                {
                    // InvariantCulture fixes '.' as the decimal separator, so "1.5" parses the
                    // same under any device locale.
                    hurtData.baseNum = float.Parse(paramters[3], System.Globalization.CultureInfo.InvariantCulture);
                    hurtData.hurtRate = float.Parse(paramters[4], System.Globalization.CultureInfo.InvariantCulture);
                }
                else
                {
                    hurtData.attribute = (com.lorlatra.battlemodule.Attribute)Enum.Parse(typeof(com.lorlatra.battlemodule.Attribute), paramters[3]);
                    hurtData.rate = float.Parse(paramters[4], System.Globalization.CultureInfo.InvariantCulture);
                }
                hurtData.waveNum = int.Parse(paramters[5]);
                break;
            // Only field 3 is read for specail_hurt. Fields 1 and 2 must still be present and
            // non-empty to keep rate at index 3.
            case EffectTypeV2.specail_hurt:
                data = new SkillEffectDataV2()
                {
                    effectType=enumType,
                    effectParamters=new SkillSpecialHurtParamtersV2()
                    {
                        rate=float.Parse(paramters[3], System.Globalization.CultureInfo.InvariantCulture),
                    }
                };
                break;
            // treat has no shuxingType field, so its layout is the hurt layout shifted down one:
            // calType at 1, the two calType-dependent values at 2 and 3, and waveNum at 4.
            case EffectTypeV2.treat:
                data = new SkillEffectDataV2() 
                { 
                    effectType = enumType,
                    effectParamters=new SkillTreatEffectParamtersV2()
                    {
                        calType=(CalType)Enum.Parse(typeof(CalType),paramters[1])
                    }
                };
                var treatData = data.effectParamters as SkillTreatEffectParamtersV2;
                if (treatData.calType == CalType.formula)
                {
                    treatData.baseNum = float.Parse(paramters[2], System.Globalization.CultureInfo.InvariantCulture);
                    treatData.hurtRate = float.Parse(paramters[3], System.Globalization.CultureInfo.InvariantCulture);
                }
                else
                {
                    treatData.attribute = (com.lorlatra.battlemodule.Attribute)Enum.Parse(typeof(com.lorlatra.battlemodule.Attribute), paramters[2]);
                        treatData.rate = float.Parse(paramters[3], System.Globalization.CultureInfo.InvariantCulture);
                }
                treatData.waveNum=int.Parse(paramters[4]);
                break;
            // The buff type is a number cast to BuffType, not a name. Field 2 is continueTime, and
            // every field after it goes, in order, into paramters. For example, add_buff|3|5.5|a|b
            // gives BuffType 3, continueTime 5.5 and paramters [a, b].
            case EffectTypeV2.add_buff:
                data = new SkillEffectDataV2()
                {
                    effectType = enumType,
                    effectParamters = new SkillBuffEffectParamters()
                    {
                        buffType=(BuffType)int.Parse( paramters[1]),
                        continueTime=float.Parse(paramters[2], System.Globalization.CultureInfo.InvariantCulture),
                        paramters=paramters.Where((t,index)=>index>2&&index<paramters.Length).ToList()
                    }
                };                   
                break;
            // Same layout as add_buff, with the number cast to DeBuffType.
            case EffectTypeV2.add_debuff:
                data = new SkillEffectDataV2()
                {
                    effectType = enumType,
                    effectParamters = new SkillDebuffEffectParamters()
                    {
                        deBuffType = (DeBuffType)int.Parse(paramters[1]),
                        continueTime = float.Parse(paramters[2], System.Globalization.CultureInfo.InvariantCulture),
                        paramters = paramters.Where((t, index) => index > 2 && index < paramters.Length).ToList()
                    }
                };
                break;
            // fangzu and zhaohuan_fuyoupao each read one float from field 1 (fangZhuTime and
            // liveTime). Any further fields are ignored.
            case EffectTypeV2.fangzu:
                data = new SkillEffectDataV2()
                {
                    effectType = enumType,
                    effectParamters = new SkillFangZhuEffectParamters()
                    {
                        fangZhuTime = float.Parse(paramters[1], System.Globalization.CultureInfo.InvariantCulture),
                    }
                };
                break;
            case EffectTypeV2.zhaohuan_fuyoupao://召唤护卫炮
                data = new SkillEffectDataV2()
                {
                    effectType = enumType,
                    effectParamters = new SkillFuYouPaoParamters()
                    {
                        liveTime=float.Parse(paramters[1], System.Globalization.CultureInfo.InvariantCulture)
                    }
                };
                break;                
            // Types with no case here are only logged, and data stays null.
            default:
                JNDebugger.Debugger.Log(" cause this ? effect " + enumType);
                break;
        }
        return data;
    }
}
