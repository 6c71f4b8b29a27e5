/*
 * Static tuning values for battle behaviour. The fields are public and not readonly, so other code
 * can change them at runtime.
 */
using UnityEngine;
using com.lorlatra.battlemodule;

namespace com.lorlatra.battlemodule
{
    /// <summary>
    /// 战斗测试用 配置表格
    /// </summary>
    public static class CeHua_FightConfig
    {
        #region 静态变量

        public static float Search_Interval = 1;

        /// <summary>
        /// Derived once at type initialization: 1.7 / 2 = 0.85. Later changes to CELLSIZE_WIDTH do
        /// not update it.
        /// </summary>
        public static float fight_dim = GlobalFightConfig.MapConfig.CELLSIZE_WIDTH / 2;

        public static int JinZhan_KengWei = 3;

        public static int JinZhan_MaxKengWei = 4;

        public static int YuanCheng_KengWei = 3;

        public static int YuanCheng_MaxKengWei = 4;

        public static float AddKengWei_Interval = 20f;

        public static float moveSpeedAdd_WhenCharge = 10f;

        public static float searchDelay_WhenReSearchEnemy = 0.01f;

        public static float yuanCheng_MaxAttackAngle = 30f;

        public static float threat_Change_Interval = 1f;

        public static int addThreat_ContinueNum = 120;

        public static int addThreat_CauseSameRow = 25;

        public static int addThreatValue_CauseAttack = 1000;

        #endregion
    }
}
