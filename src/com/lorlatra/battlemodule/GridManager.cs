/*
 * Holds the battle map as a row-major grid of Nodes and provides the cell arithmetic the
 * pathfinder uses. Cells lie on the x-y plane: rows count along y and columns along x from origin,
 * each gridCellSize wide. Obstacles are kept in a separate list that CalculateObstacles reapplies
 * each time it rebuilds the node array, so AddObstable and RemoveObstable both trigger a full
 * rebuild. Awake publishes the instance through the static Current, which the Node constructors
 * and AStar read, so it has to run before them. AstarGetNeighbours supplies up to 4 or 8 free
 * neighbours for each search step.
 */
using com.lorlatra.battlemodule;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


namespace com.lorlatra.battlemodule
{
    public class GridManager : MonoBehaviour
    {
        /// <summary>
        /// Set in Awake; the last GridManager to wake replaces any earlier one.
        /// </summary>
        public static GridManager Current;
        public Node[,] nodes { get; set; }
        public bool showGrid = true;
        public bool showObstacleBlocks = true;
        /// <summary>
        /// Grid size, cell size and origin are copied from GlobalFightConfig when the component is
        /// created.
        /// </summary>
        int numOfRows = GlobalFightConfig.MapConfig.CELL_ROW_NUM;
        int numOfColumns = GlobalFightConfig.MapConfig.CELL_COLUMN_NUM;
        float gridCellSize = GlobalFightConfig.MapConfig.CELLSIZE_WIDTH;
        Vector3 origin = GlobalFightConfig.MapConfig.ORIGIN;


        /// <summary>
        /// Obstacle cells survive grid rebuilds only through this list.
        /// </summary>
        public List<Node> obstacleNodeList = new List<Node>();


        void Awake()
        {
            // Current has to be assigned before CalculateObstacles, because the Node constructor
            // it calls reads GridManager.Current.
            Current = this;


            CalculateObstacles();
        }

        public void CalculateObstacles()
        {
            // Each call discards every Node and its search state; each cell gets a fresh free Node
            // at its centre, and then the listed obstacles are marked on the new nodes.
            nodes = new Node[numOfRows, numOfColumns];
            int i = 0;
            int j = 0;

            Vector3 cellPos;

            for (i = 0; i < numOfRows; ++i)
            {
                for (j = 0; j < numOfColumns; ++j)
                {
                    cellPos = GetGridCellCenter(i, j);
                    nodes[i, j] = new Node(cellPos);
                }
            }

            foreach (Node obstacleNode in obstacleNodeList)
            {
                // Each stored obstacle's row and column index the new array directly, so they must
                // lie inside the grid.
                nodes[obstacleNode.row, obstacleNode.col].MarkAsObstacle();
            }
        }

        public void AddObstable(int row, int col)
        {
            // Duplicates are allowed; a cell added twice needs two removals to clear.
            obstacleNodeList.Add(new Node(row, col));
            CalculateObstacles();
        }
        public void RemoveObstable(int row, int col)
        {
            // List.Remove matches the first entry equal by Node.Equals, so a new Node with the
            // same row and column finds it; the positions also match because both come from
            // GetGridCellCenter.
            obstacleNodeList.Remove(new Node(row, col));
            CalculateObstacles();
        }



        public Vector3 GetGridCellCenter(int index)
        {
            Vector3 cellPosition = GetGridCellPosition(index);
            // Adds half a cell on x and y to move from the cell's lower-left corner to its centre.
            cellPosition.y += gridCellSize / 2;
            cellPosition.x += gridCellSize / 2;
            return cellPosition;
        }
        public Vector3 GetGridCellCenter(int row, int col)
        {
            Vector3 cellPosition = GetGridCellPosition(row, col);
            cellPosition.y += gridCellSize / 2;
            cellPosition.x += gridCellSize / 2;

            return cellPosition;
        }


        public Vector3 GetGridCellPosition(int index)
        {
            int row = GetRow(index);

            int col = GetColumn(index);

            return GetGridCellPosition(row, col);
        }


        Vector3 GetGridCellPosition(int row, int col)
        {
            // Row scales y and column scales x; e.g. with cell size 2, row 1 and column 3 give a
            // corner at origin plus (6, 2) and a centre at origin plus (7, 3).
            float y = row * gridCellSize;
            float x = col * gridCellSize;

            return origin + new Vector3(x, y, 0);
        }


        public int GetGridIndex(Vector3 pos)
        {
            // Positions outside the grid are logged and give -1.
            if (!IsInBounds(pos))
            {
                Debug.LogError("!IsInBounds");
                return -1;
            }
            pos -= origin;
            // Offsets are divided by cell size and truncated; e.g. with origin at zero, cell size
            // 1 and 10 columns, (3.5, 2.5) falls in row 2, column 3, index 23.
            int row = (int)(pos.y / gridCellSize);
            int col = (int)(pos.x / gridCellSize);

            return row * numOfColumns + col;
        }


        public bool IsInBounds(Vector3 pos)
        {
            float width = numOfColumns * gridCellSize;
            float height = numOfRows * gridCellSize;
            // All four edges count as inside, and only x and y are tested.
            return (pos.x >= origin.x && pos.x <= origin.x + width && pos.y >= origin.y && pos.y <= origin.y + height);
        }
        //(x,y) => x * numCols + y
        //00, 01, 02
        //10, 11, 12
        //20, 21,22


        public int GetRow(int index)
        {
            // Integer division undoes row * numOfColumns + col; index 23 with 10 columns gives row
            // 2.
            int row = index / numOfColumns;
            return row;
        }

        /// <summary>
        /// 获得列
        /// </summary>
        public int GetColumn(int index)
        {
            // The remainder gives the column; index 23 with 10 columns gives column 3.
            int col = index % numOfColumns;
            return col;
        }

        public void GetNeighboursOnPlain(Node node, ArrayList neighbors)
        {
        }


        public void GetNeighboursOnWall()
        {

        }


        public void AstarGetNeighbours(Node node, ArrayList neighbors)
        {
            //判断是否靠墙.只能往上下走了

   
            bool bHasObstacle = HasObstacleNeighbours(node.row, node.col) ? true : false;


            //右边//左边//上边//下边
            Vector3 pos = node.position;
            // Row and column are recomputed from the node's position, which for grid nodes is its
            // cell centre, so they match node.row and node.col.
            int index = GetGridIndex(pos);
            int row = GetRow(index);
            int col = GetColumn(index);
            int neighbourRow;
            int neighbourCol;

            //0
            neighbourRow = row - 1;
            // The four orthogonal neighbours are always offered when in bounds and free.
            neighbourCol = col;
            AssignNeighbour(neighbourRow, neighbourCol, neighbors);
            //1
            neighbourRow = row + 1;
            neighbourCol = col;
            AssignNeighbour(neighbourRow, neighbourCol, neighbors);
            //2
            neighbourRow = row;
            neighbourCol = col + 1;
            AssignNeighbour(neighbourRow, neighbourCol, neighbors);
            //3
            neighbourRow = row;
            neighbourCol = col - 1;
            AssignNeighbour(neighbourRow, neighbourCol, neighbors);

            //4
            if (!bHasObstacle)
            {
                // Diagonals are added only when none of the eight surrounding cells is an
                // obstacle, so next to an obstacle the path moves only orthogonally and never cuts
                // past its corner.
                neighbourRow = row - 1;
                neighbourCol = col - 1;
                AssignNeighbour(neighbourRow, neighbourCol, neighbors);

                //5
                neighbourRow = row - 1;
                neighbourCol = col + 1;
                AssignNeighbour(neighbourRow, neighbourCol, neighbors);
                //6
                neighbourRow = row + 1;
                neighbourCol = col - 1;
                AssignNeighbour(neighbourRow, neighbourCol, neighbors);
                //7
                neighbourRow = row + 1;
                neighbourCol = col + 1;
                AssignNeighbour(neighbourRow, neighbourCol, neighbors);
            }

        }


        /// <summary>
        /// Checks the eight cells around the given one, skipping any outside the grid, and returns
        /// true on the first obstacle found.
        /// </summary>
        bool HasObstacleNeighbours(int row,int column)
        {
                 Node temNode = null;
                  int temrow = row-1;
                  int temcol = column;
                   if (IsRight_Row_Col(temrow,temcol))
                   {
                     temNode = nodes[temrow, temcol];
                       if (temNode.bObstacle)
                       {
                           return true;
                       }
                   }
                  temrow = row+1;
                  temcol = column;

                   if (IsRight_Row_Col(temrow, temcol))
                   {
                       temNode = nodes[temrow, temcol];
                       if (temNode.bObstacle)
                       {
                           return true;
                       }
                   }

                   temrow = row;
                   temcol = column + 1;

                   if (IsRight_Row_Col(temrow, temcol))
                   {
                       temNode = nodes[temrow, temcol];
                       if (temNode.bObstacle)
                       {
                           return true;
                       }
                   }

                   temrow = row;
                   temcol = column - 1;

                   if (IsRight_Row_Col(temrow, temcol))
                   {
                       temNode = nodes[temrow, temcol];
                       if (temNode.bObstacle)
                       {
                           return true;
                       }
                   }

                   temrow = row - 1;
                   temcol = column - 1;
                   if (IsRight_Row_Col(temrow, temcol))
                   {
                       temNode = nodes[temrow, temcol];
                       if (temNode.bObstacle)
                       {
                           return true;
                       }
                   }

                   temrow = row - 1;
                   temcol = column + 1;
                   if (IsRight_Row_Col(temrow, temcol))
                   {
                       temNode = nodes[temrow, temcol];
                       if (temNode.bObstacle)
                       {
                           return true;
                       }
                   }

                   temrow = row + 1;
                   temcol = column - 1;
                   if (IsRight_Row_Col(temrow, temcol))
                   {
                       temNode = nodes[temrow, temcol];
                       if (temNode.bObstacle)
                       {
                           return true;
                       }
                   }

            temrow = row + 1;
            temcol = column + 1;
            if (IsRight_Row_Col(temrow, temcol))
            {
                temNode = nodes[temrow, temcol];
                if (temNode.bObstacle)
                {
                    return true;
                }
            }
            return false;
        }

        public bool IsRight_Row_Col(int row, int column)
        {
            // True when both indices lie from 0 up to, but not including, the row or column count.
            if (row >= 0&&column>=0&& row < numOfRows && column < numOfColumns)
            {
                return true;
            }
            else
                return false;
        }


        /// <summary>
        /// With searchObstacle false this collects only a free cell, and with true only an obstacle
        /// cell; out-of-range cells are skipped either way.
        /// </summary>
        void AssignNeighbour(int row, int column, ArrayList neighbors,bool searchObstacle)
        {
            if (row >= 0 && row < numOfRows && column >= 0 && column < numOfColumns)
            {

                Node node = nodes[row, column];
                if(!searchObstacle)
                {
                    if(!node.bObstacle)
                    {
                        neighbors.Add(node);
                    }
                }
                else
                {
                    if (node.bObstacle)
                    {
                        neighbors.Add(node);

                    }

                }
            }
        }

        void AssignNeighbour(int row, int column, ArrayList neighbors)
        {

            // Adds the cell only if it is inside the grid and not an obstacle.
            if (row >= 0 && row < numOfRows && column >= 0 && column < numOfColumns)
            {
                Node node = nodes[row, column];
                if(!node.bObstacle)
                {
                    neighbors.Add(node);
                }
            }
        }

        void OnDrawGizmos()
        {
            if(showGrid)
            {
                // The grid is drawn from the configured origin; the component's own transform only
                // gets the marker sphere.
                DebugDrawGrid(origin, numOfRows, numOfColumns, gridCellSize, Color.blue);
            }
            Gizmos.DrawSphere(transform.position, 0.5f);
            if (showObstacleBlocks)
            {
                Vector3 cellSize = new Vector3(gridCellSize, gridCellSize, 1);
                if (obstacleNodeList != null)
                {
                    for (int i = 0; i < obstacleNodeList.Count; i++)
                    {
                        // Obstacle cubes are drawn at the stored list entries' positions, which
                        // are cell centres.
                        Gizmos.DrawCube(obstacleNodeList[i].position, cellSize);
                    }
                }
            }
        }

        public void DebugDrawGrid(Vector3 origin, int numRows, int numCols, float cellSize, Color color)
        {
            float width = (numCols * cellSize);
            float height = (numRows * cellSize);
            //绘制横线
            for (int i = 0; i < numRows + 1; ++i)
            {
                // numRows + 1 lines along x, one cell apart up the y axis, include the top edge;
                // e.g. 3 rows draw 4 lines.
                Vector3 startPos = origin + i * cellSize * new Vector3(0, 1, 0);
                Vector3 endPos = startPos + width * new Vector3(1, 0, 0);
                Debug.DrawLine(startPos, endPos, color);
            }

            //绘制竖线
            for (int i = 0; i < numCols + 1; ++i)
            {
                // numCols + 1 lines along y include the right edge in the same way.
                Vector3 startPos = origin + i * cellSize * new Vector3(1, 0, 0);
                Vector3 endPos = startPos + height * new Vector3(0, 1, 0);
                Debug.DrawLine(startPos, endPos, color);
            }

        }
    }
}
