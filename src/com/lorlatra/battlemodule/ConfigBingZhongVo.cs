/*
 * Holds one troop-type row: an id, a type code, search and fight ranges, and ten float
 * multipliers, with ai_Type mapping the type code onto one of two AIType values.
 */
using JNDebugger;
using UnityEngine;

namespace com.lorlatra.battlemodule
{
	/// <summary>
	/// 兵种Vo
	/// </summary>
    public class ConfigBingZhongVo
	{
        /// <summary>
        /// From column 0; identifies which troop type this row describes.
        /// </summary>
        public int bingzhong_Id;
        public int type;
        public float searching_Area;
        public float fight_Area;


        /// <summary>
        /// Ten multipliers read from columns 4 to 13, one per stat, in declaration order.
        /// </summary>
        public float hpRate;
        public float atkRate;
        public float defRate;
        public float lightResistRate;
        public float critRate;
        public float dodgeRate;
        public float fire_rangeRate;
        public float move_speedRate;
        public float atk_speedRate;
        public float crit_multiRate;
        /// <summary>
        /// Any missing column throws.
        /// </summary>
        public ConfigBingZhongVo(string[] arr)
        {
            // Columns 0 and 1 parse as integers, columns 2 to 13 as floats.
            this.bingzhong_Id = int.Parse(arr[0]);
            this.type = int.Parse(arr[1]);
            // InvariantCulture fixes '.' as the decimal mark, so "1.5" reads as 1.5 whatever the
            // device locale.
            this.searching_Area = float.Parse(arr[2], System.Globalization.CultureInfo.InvariantCulture);
            this.fight_Area = float.Parse(arr[3], System.Globalization.CultureInfo.InvariantCulture);

            this.hpRate = float.Parse(arr[4], System.Globalization.CultureInfo.InvariantCulture);
            this.atkRate = float.Parse(arr[5], System.Globalization.CultureInfo.InvariantCulture);
            this.defRate = float.Parse(arr[6], System.Globalization.CultureInfo.InvariantCulture);
            this.lightResistRate = float.Parse(arr[7], System.Globalization.CultureInfo.InvariantCulture);
            this.critRate = float.Parse(arr[8], System.Globalization.CultureInfo.InvariantCulture);
            this.dodgeRate = float.Parse(arr[9], System.Globalization.CultureInfo.InvariantCulture);
            this.fire_rangeRate = float.Parse(arr[10], System.Globalization.CultureInfo.InvariantCulture);
            this.move_speedRate = float.Parse(arr[11], System.Globalization.CultureInfo.InvariantCulture);
            this.atk_speedRate = float.Parse(arr[12], System.Globalization.CultureInfo.InvariantCulture);
            this.crit_multiRate = float.Parse(arr[13], System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Computed on every read from type, so it always reflects the current type value.
        /// </summary>
        public AIType ai_Type
        {
            get
            {
                // A type of 4 or more counts as YuanCheng; 3 or less, including 0 and negatives,
                // counts as JinZhang.
                return this.type > 3 ? AIType.YuanCheng : AIType.JinZhang;
            }
        }
        
	}
}
