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
        /// Unit type row parsed from 14 columns.
        /// </summary>
        public int bingzhong_Id;
        public int type;
        public float searching_Area;
        public float fight_Area;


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
        /// float.Parse depends on culture, and any missing column throws.
        /// </summary>
        public ConfigBingZhongVo(string[] arr)
        {
            this.bingzhong_Id = int.Parse(arr[0]);
            this.type = int.Parse(arr[1]);
            this.searching_Area = float.Parse(arr[2]);
            this.fight_Area = float.Parse(arr[3]);

            this.hpRate = float.Parse(arr[4]);
            this.atkRate = float.Parse(arr[5]);
            this.defRate = float.Parse(arr[6]);
            this.lightResistRate = float.Parse(arr[7]);
            this.critRate = float.Parse(arr[8]);
            this.dodgeRate = float.Parse(arr[9]);
            this.fire_rangeRate = float.Parse(arr[10]);
            this.move_speedRate = float.Parse(arr[11]);
            this.atk_speedRate = float.Parse(arr[12]);
            this.crit_multiRate = float.Parse(arr[13]);
        }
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
