using UnityEngine;

namespace com.lorlatra.battlemodule
{
    /// <summary>
    ///  权值
    /// </summary>
    [System.Serializable]
    public class ThreatUnit
    {
        /// <summary>
        /// 敌方
        /// </summary>
        public ArmyControlV2 enemyArmy;

        /// <summary>
        /// 权值
        /// </summary>
        public int threatValue;

        /// <summary>
        /// Set once, when the unit is added, if both armies stand on the same map row.
        /// </summary>
        public bool hasSameNetRow;
    }
}
