using UnityEngine;

namespace com.lorlatra.mapmodule
{
    /// <summary>
    /// One cell of the battle grid (mMapModel); two nodes are equal when they name the same cell.
    /// </summary>
    public class mNode
    {
        public int row;
        public int col;
        /// <summary>Centre of the cell in world space.</summary>
        public Vector3 position;

        public mNode(int row, int col, Vector3 position)
        {
            this.row = row;
            this.col = col;
            this.position = position;
        }

        public override bool Equals(object obj)
        {
            mNode node = obj as mNode;
            return node != null && node.row == row && node.col == col;
        }

        public override int GetHashCode()
        {
            return row * 1000 + col;
        }

        public override string ToString()
        {
            return string.Format(" row {0} : col {1}", row, col);
        }
    }
}
