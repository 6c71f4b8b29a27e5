/*
 * Builds a summoned unit's fight properties from a summon config. Side and attribute come from the
 * owning mothership, and stats come from '|'-separated base, growth and ship-growth lists scaled
 * by skill level.
 */
using System;
using System.Linq;
using UnityEngine;

namespace com.lorlatra.battlemodule
{
    public class ZhaoHuanData : FightData
    {
        public zhaohuan zhaohuanVo;

        public ZhaoHuanData(int index, MotherShipData shipData, SkillDataV2 skillData, zhaohuan zhaohuanVo)
        {
            this.index = index;
            this.zhaohuanVo = zhaohuanVo;
            this.AddProp(BaseFightProp.side_Type, shipData.GetProp<SideType>(BaseFightProp.side_Type.ToString()).Value);
            this.AddProp(BaseFightProp.shuXing_Type, shipData.GetProp<ShuXingType>(BaseFightProp.shuXing_Type.ToString()).Value);
            // Invariant culture makes '.' the decimal separator whatever the device locale; any
            // non-numeric token throws.
            var stringArrayOne = zhaohuanVo.prop.Split('|').Select(t => float.Parse(t, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
            var stringArrayTwo = zhaohuanVo.grow.Split('|').Select(t => float.Parse(t, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
            var stringArrayThree = zhaohuanVo.shipGrow.Split('|').Select(t => float.Parse(t, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
            // Scaled stats are base + (level-1)*growth, e.g. base 1000, growth 50 and level 3 give
            // hp 1100. Growth entries 0 to 4 feed hp, atk, def, lightResist and survival.
            this.AddProp(FightProp.hp, stringArrayOne[0] + (skillData.skillLevel - 1) * stringArrayTwo[0]);
            this.AddProp(FightProp.hpLimit, stringArrayOne[0] + (skillData.skillLevel - 1) * stringArrayTwo[0]);

            this.bingZhong_Type = zhaohuanVo.bingZhongType;
            this.AddProp(FightProp.aiType, zhaohuanVo.aiType);
            this.AddProp(FightProp.daoYaoNum, 10);
            var shipAtk = shipData.GetProp<float>(FightProp.atk).Value;
            // Attack also adds the ship's atk times the first ship-growth value, e.g. 200 * 0.5
            // adds 100.
            this.AddProp(FightProp.atk, stringArrayOne[2] + (skillData.skillLevel - 1) * stringArrayTwo[1] + shipAtk*stringArrayThree[0]);
            this.AddProp(FightProp.def, stringArrayOne[3] + (skillData.skillLevel - 1) * stringArrayTwo[2]);

            // These stats take the base value only, with no level growth.
            this.AddProp(FightProp.crit, stringArrayOne[4]);
            this.AddProp(FightProp.crit_multi, stringArrayOne[5]);
            this.AddProp(FightProp.dodge, stringArrayOne[6]);
            this.AddProp(FightProp.lightResist, stringArrayOne[7] + (skillData.skillLevel - 1) * stringArrayTwo[3]);
            this.AddProp(FightProp.fire_range, stringArrayOne[8]);
            this.AddProp(FightProp.move_speed, stringArrayOne[9]);
            this.AddProp(FightProp.atk_speed, stringArrayOne[10]);
            this.AddProp(FightProp.huiFuAdd, 0f);
            this.AddProp(ZhaoHuanProp.survival, stringArrayOne[11] + (skillData.skillLevel - 1) * stringArrayTwo[4]);
        }
    }
}
