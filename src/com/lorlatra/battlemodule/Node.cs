/*
 * Represents one grid cell with its A* search state. nodeTotalCost is the cost from the start,
 * estimatedCost adds the estimate to the goal, and parent links back along the best route found.
 * CompareTo orders nodes for PriorityQueue, while Equals matches them for Contains and Remove.
 * Both constructors read GridManager.Current, which must already be set.
 */
using System;
using UnityEngine;

namespace com.lorlatra.battlemodule
{
    public class Node : IComparable
    {

        public float nodeTotalCost;
        public float estimatedCost;
        public bool bObstacle;
        public Node parent;
        public int row;
        public int col;
        public Vector3 position;



        /// <summary>
        /// The estimated remaining distance, since estimatedCost is nodeTotalCost plus that
        /// estimate.
        /// </summary>
        public float neighbourNodeEstCost
        {
            get
            {
                return estimatedCost - nodeTotalCost;
            }
        }

        public Node(int row, int col)
        {
            this.row = row;
            this.col = col;
            bObstacle = false;
            parent = null;
            // The position is the cell centre computed from row and column.
            position = GridManager.Current.GetGridCellCenter(row, col);
        }

        public Node(Vector3 pos)
        {
            int index = GridManager.Current.GetGridIndex(pos);
            this.row = GridManager.Current.GetRow(index);
            this.col = GridManager.Current.GetColumn(index);
            bObstacle = false;
            parent = null;
            // Row and column come from the given position, which is stored unchanged;
            // CalculateObstacles passes cell centres.
            position = pos;
        }

        public void MarkAsObstacle()
        {
            bObstacle = true;
        }

        public void ResetNormal()
        {
            bObstacle = false;
        }

        public int CompareTo(object obj)
        {
            Node node = (Node)obj;

            // Lower estimatedCost sorts first; equal costs compare as 0, which leaves their order
            // to the sort.
            if (estimatedCost < node.estimatedCost)
                return -1;

            if (estimatedCost > node.estimatedCost)
                return 1;

            return 0;
        }

        public override bool Equals(object obj)
        {
            Node node = (Node)obj;

            // Two nodes are equal when they share row, column and position.
            return (node.row == row && node.col == col && node.position == position);
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override string ToString()
        {
            return string.Format(" row {0} : col {1}", row, col);
        }
    }
}
