using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using com.lorlatra.battlemodule;

namespace com.lorlatra.mapmodule
{
    /// <summary>
    /// The battle grid: CELL_ROW_NUM x CELL_COLUMN_NUM rhombus cells laid out by
    /// GlobalFightConfig.MapConfig, and the cells units hold while they attack.
    /// </summary>
    public class mMapModel
    {
        private static mMapModel _current;

        /// <summary>Built on first use from the map config.</summary>
        public static mMapModel Current
        {
            get
            {
                if (_current == null)
                {
                    _current = new mMapModel();
                }
                return _current;
            }
        }

        public int rowNum;
        public int colNum;
        public mNode[,] nodes;

        /// <summary>Cells held by attacking units (set by freshSelfArea).</summary>
        private Dictionary<mNode, NormalControl> occupied = new Dictionary<mNode, NormalControl>();

        public mMapModel()
        {
            rowNum = GlobalFightConfig.MapConfig.CELL_ROW_NUM;
            colNum = GlobalFightConfig.MapConfig.CELL_COLUMN_NUM;
            nodes = new mNode[rowNum, colNum];
            for (int row = 0; row < rowNum; row++)
            {
                for (int col = 0; col < colNum; col++)
                {
                    nodes[row, col] = new mNode(row, col, GlobalFightConfig.MapConfig.GetGridCell_Center_Position(row, col));
                }
            }
        }

        /// <summary>
        /// The cell that holds pos, or null off the map. Inverse of GetGridCell_LeftBottom_Position:
        /// y gives the row, then x less the row's slant gives the column.
        /// </summary>
        public mNode GetNode(Vector3 pos)
        {
            double angle = GlobalFightConfig.MapConfig.ANGLE * Math.PI / 180;
            double bevel = GlobalFightConfig.MapConfig.CELLSIZE_BEVEL_HEIGHT;
            Vector3 origin = GlobalFightConfig.MapConfig.ORIGIN;

            double r = (pos.y - origin.y) / (bevel * Math.Sin(angle));
            double c = (pos.x - origin.x - r * bevel * Math.Cos(angle)) / GlobalFightConfig.MapConfig.CELLSIZE_WIDTH;
            int row = (int)Math.Floor(r);
            int col = (int)Math.Floor(c);

            if (row < 0 || row >= rowNum || col < 0 || col >= colNum)
            {
                return null;
            }
            return nodes[row, col];
        }

        /// <summary>
        /// The free cell nearest the owner from which it can hit the enemy: within fireRange of the
        /// enemy and, for ranged units, no steeper than yuanCheng_MaxAttackAngle from the
        /// horizontal. The owner's own cell wins when it qualifies. Null when none is free.
        /// </summary>
        public mNode GetAttackNodeV4(NormalControl enemy, NormalControl owner, AttackSoliderStateV4 attackState, AIType aiType, float fireRange)
        {
            if (enemy == null || owner == null)
            {
                return null;
            }

            Vector3 target = enemy.transform.position;
            Vector3 from = owner.transform.position;
            mNode enemyNode = GetNode(target);

            mNode selfNode = GetNode(from);
            if (selfNode != null && CanAttackFrom(selfNode, enemyNode, target, aiType, fireRange) && IsFree(selfNode, owner))
            {
                return selfNode;
            }

            mNode best = null;
            float bestDistance = float.MaxValue;
            foreach (mNode node in nodes)
            {
                if (!CanAttackFrom(node, enemyNode, target, aiType, fireRange) || !IsFree(node, owner))
                {
                    continue;
                }

                float dx = node.position.x - from.x;
                float dy = node.position.y - from.y;
                float distance = dx * dx + dy * dy;
                if (distance < bestDistance)
                {
                    bestDistance = distance;
                    best = node;
                }
            }
            return best;
        }

        private bool CanAttackFrom(mNode node, mNode enemyNode, Vector3 target, AIType aiType, float fireRange)
        {
            if (node.Equals(enemyNode))
            {
                return false;
            }

            float dx = Math.Abs(node.position.x - target.x);
            float dy = Math.Abs(node.position.y - target.y);
            if (dx * dx + dy * dy > fireRange * fireRange)
            {
                return false;
            }

            if (aiType == AIType.YuanCheng)
            {
                return Math.Atan2(dy, dx) * 180 / Math.PI <= CeHua_FightConfig.yuanCheng_MaxAttackAngle;
            }
            return true;
        }

        /// <summary>A cell is free when nobody living holds it, or the asker does.</summary>
        private bool IsFree(mNode node, NormalControl asker)
        {
            NormalControl holder;
            return !occupied.TryGetValue(node, out holder) || holder == null || holder == asker;
        }

        /// <summary>
        /// isFree false: the owner holds node while it attacks. isFree true: every cell the owner
        /// holds is released.
        /// </summary>
        public void freshSelfArea(NormalControl owner, mNode node, bool isFree)
        {
            if (isFree)
            {
                foreach (mNode held in occupied.Where(t => t.Value == owner).Select(t => t.Key).ToList())
                {
                    occupied.Remove(held);
                }
            }
            else if (node != null)
            {
                occupied[node] = owner;
            }
        }
    }
}
