/*
 * Holds one cell of a battle formation grid: its side, row, column, ground object, the hero placed
 * there and a lock flag. getEnemyLocked chooses which hero in LevelReady_MatrixMgr's right matrix
 * this cell's hero targets.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;

namespace com.lorlatra.battlemodule
{
    [System.Serializable]
    public class MatrixUnit
    {
        public bool isLeft;

        public int row;
        public int coloum;

        public GameObject ground;

        public ReadyFightScene_DragHeroGrid heroModel;

        public GameObject heroAnimGO;

        public bool isLock = false;

        /// <summary>
        /// Returns null unless the cell holds a hero with a dbId above zero and the right matrix
        /// exists. Each occupied right cell scores a same-row bonus plus ReRandomThreat for the two
        /// heroes' types. The highest score wins, and a tie goes to the ground nearer by squared
        /// distance. For example, scores of 5 at distance 4 and 5 at distance 1 pick the second.
        /// Exactly equal distances keep the first cell found.
        /// </summary>
        public ReadyFightScene_DragHeroGrid getEnemyLocked()
        {
            ReadyFightScene_DragHeroGrid lockTarget = null;
            if (heroModel != null && heroModel.dbId > 0)
            {
                int maxThreat = int.MinValue;
                float closetDistance = float.MaxValue;
                if (LevelReady_MatrixMgr.Instance.rightMatrix == null)
                {
                    return null;
                }
                foreach (MatrixUnit[] lines in LevelReady_MatrixMgr.Instance.rightMatrix)
                {
                    foreach (MatrixUnit unit in lines)
                    {
                        if (unit.heroModel != null)
                        {
                            int threat = unit.row != this.row ? 0 : CeHua_FightConfig.addThreat_CauseSameRow;
                            threat += StaticInitThreatDataPool.Instatnce.ReRandomThreat((BingZhongType)heroModel.heroInfo.type, (BingZhongType)unit.heroModel.heroInfo.type);
                            if (threat > maxThreat)
                            {
                                maxThreat = threat;
                                closetDistance = (ground.transform.position - unit.ground.transform.position).sqrMagnitude;
                                lockTarget = unit.heroModel;
                            }
                            else if (threat == maxThreat)
                            {
                                float curDistance = (ground.transform.position - unit.ground.transform.position).sqrMagnitude;
                                if (closetDistance > curDistance)
                                {
                                    closetDistance = curDistance;
                                    lockTarget = unit.heroModel;
                                }
                            }
                        }
                    }
                }
            }
            return lockTarget;
        }

    }
}
