/*
 * Static battle settings plus grid coordinate math. MapConfig models a field of diamond cells: 9
 * grid columns (3 per side with 3 empty in the middle) by 3 grid rows, each grid 9 cells wide and
 * 7 high. It converts between local row and column, a per-side server slot, cell corner and centre
 * world positions, and grid-centre node positions. Derived sizes are computed once at type
 * initialization, so changing a base value at runtime does not update them.
 */
using UnityEngine;
using System.Collections.Generic;
using com.lorlatra.mapmodule;

namespace com.lorlatra.battlemodule
{
    /// <summary>
    /// 通用战斗配置表格
    /// </summary>
    public class GlobalFightConfig
    {
        #region 静态变量

        public static int soiliderPoolPreSpwanNum = 10;

        public static int LayerInterval = 20;

        //场上Fx 层级为15。 士兵 层级为11 
        public static int FxRenderIndex = 10;

        /// <summary>
        /// 普通角色hp上限
        /// </summary>
        public static int NormalLimit = 0;

        /// <summary>
        /// 角色死亡hp等于这个数字（负数）
        /// </summary>
        public static int DeadLimit = -10000;

        //母舰战斗中技能使用
        public static float shipSkillStartDelay = 1;

        public static float shipSkillUseInterval = 10;

        /// <summary>
        /// 90/255 ≈ 0.353 on each channel, an opaque grey.
        /// </summary>
        public static Color FightScene_BlackColor = new Color(90f/255f,90f/255f,90f/255f,1f);

        public static Color FightScene_NormalColor = new Color(1f, 1f, 1f, 1f);

        //当前用的地图id列表
        public static List<int> map_List = new List<int>()
        {
            0,
            100
        };

        //进战斗之前选择的 母舰技能列表
        public static List<int> curUseMotherShipSkills = new List<int>()
        {
            10201,
            10301,
            10401,
            10501,
            10101,
            10601,
            10701,
            10801
        };

        public static float BuffFreshInterval = 0.5f;

        public static int WallHp = 50000;

        public static string ENVIRONMENT_WALL_PREFAB = "battle/Model/EnvironMent/Wall";

        public static float battleEffectPanel_heroEffectSurviveTime = 2f;

        public static int MAX_ARMY_IF_PLAINFIGHT = 9;

        public static class AmryMapConfig
        {
            /// <summary>
            /// 水平距离
            /// </summary>
            public static float cell_width = 3f;
            /// <summary>
            /// 与水平 之间 的角度
            /// </summary>
            public static float angle = 120f;       
            /// <summary>
            /// 行距离
            /// </summary>
            public static float cell_height = 3f;
        }

        public static class BingZhongConfig
        {
            public static string ResourceDataPath = "Data/BingZhong";

            public static string ResourceModelPath = "Model/BingZhong";

            public static float JinZhan_AttackDistance = 2f;

            public static int BingZhongMaxLevel = 100;

            public static int ZhiYuanDanYaoNum = 8;
        }

        public static class FightConfig
        {
            //几个兵种池
            public static int Init_DefaultSoliderNum = 6;
            public static int seq_num = 5;
        }

        /// <summary>
        /// 地图参数
        /// </summary>
        public static class MapConfig
        {
            public static Vector3 ORIGIN = Vector3.zero;            //初始坐标（某些时候需要偏移）
            public static float CELLSIZE_WIDTH = 1.7f;              //菱形水平尺寸
            public static float ANGLE = 120;                        //菱形夹角
            public static float CELLSIZE_BEVEL_HEIGHT = 1.7f;       //菱形斜边长
            public static int GRID_EMPTY_COLUMN_NUM = 3;            //中线，空列占的格子数
            public static int GRID_SIDE_COLUMN_NUM = 3;             //左手边 右手边  列占的格子数
            public static int GRID_COLUMN_NUM = GRID_SIDE_COLUMN_NUM * 2 + GRID_EMPTY_COLUMN_NUM;    //总列数
            public static int GRID_ROW_NUM = 3;            //行数 占的格子数 //行数 永远等于3行 
            public static int GRID_WIDTH = 9;              //一个格子 宽 占9个 cell 
            public static int GRID_HEIGHT = 7;              //一个格子 高 占7个 cell

            /// <summary>
            /// Derived cell counts: 3*9 = 27 cells for the middle and for each side, 9*9 = 81
            /// columns and 3*7 = 21 rows in total.
            /// </summary>
            public static int EMPTY_COLUMN_NUM = GRID_EMPTY_COLUMN_NUM * GRID_WIDTH; //中线 终点线 占的 cell 
            public static int SIDE_COLUMN_NUM = GRID_SIDE_COLUMN_NUM * GRID_WIDTH;  // 两边 占的cell
            public static int CELL_COLUMN_NUM = GRID_COLUMN_NUM * GRID_WIDTH;  //列总共占的cell
            public static int CELL_ROW_NUM = GRID_ROW_NUM * GRID_HEIGHT;       //总共 占的 block 行

            //偏移值 只与左边 格子相关，与 右边对称
            public static Vector2[,] offset = new Vector2[,] { { new Vector2(3, 0), new Vector2(3, 0), new Vector2(3, 0), Vector2.zero, Vector2.zero, Vector2.zero, new Vector2(3, 0), new Vector2(3, 0), new Vector2(3, 0) }, 
                                                                { new Vector2(2, 0), new Vector2(2, 0), new Vector2(2, 0), Vector2.zero, Vector2.zero, Vector2.zero, new Vector2(2, 0), new Vector2(2, 0), new Vector2(2, 0) },
                                                                { new Vector2(1, 0), new Vector2(1, 0), new Vector2(1, 0), Vector2.zero, Vector2.zero, Vector2.zero, new Vector2(1, 0), new Vector2(1, 0), new Vector2(1, 0) } };



            /// <summary>
            /// 本地坐标转换 服务器坐标
            /// </summary>
            public static int LocalPos_To_ServerPos(int row, int col)
            {
                SideType sideType;
                // A column of 3 or less counts as left and anything higher as right.
                if(col <= GRID_SIDE_COLUMN_NUM)
                {
                    sideType = SideType.Left;
                }
                else
                {
                    sideType = SideType.Right;
                }

                int tmp_col = col;
                if(sideType == SideType.Right)
                {
                    // Right-side columns are shifted past the left side and the middle, then
                    // mirrored: col 6 → 0 → 2 and col 8 → 2 → 0. The column nearest the centre
                    // gets index 2 on both sides.
                    tmp_col -= GRID_SIDE_COLUMN_NUM;
                    tmp_col -= GRID_EMPTY_COLUMN_NUM;
                    tmp_col = (GRID_SIDE_COLUMN_NUM - 1) - tmp_col;
                }



                // Slot = 3 * column + reversed row, so row 2 col 0 gives 0 and row 0 col 2 gives
                // 8; each side uses slots 0 to 8.
                return GRID_ROW_NUM * tmp_col + (GRID_ROW_NUM - 1 - row);
            }

            /// <summary>
            /// 服务器坐标 转换 本地坐标
            /// </summary>
            public static void ServerPos_To_LocalPos(int pos, SideType sideType, out int row, out int col)
            {
                // Inverse of LocalPos_To_ServerPos with the side given by the caller. Slot 7 gives
                // row 3-1-1 = 1 and col 2, and on the right col becomes 9-1-2 = 6; going back from
                // right row 1 col 6 yields 7 again.
                row = GRID_ROW_NUM - 1 - pos % GRID_ROW_NUM;
                col = pos / GRID_ROW_NUM;
                if (sideType == SideType.Right)
                {
                    col = GRID_SIDE_COLUMN_NUM + GRID_EMPTY_COLUMN_NUM + GRID_SIDE_COLUMN_NUM - 1 - col;
                }
            }

            /// <summary>
            /// 得到 格子 左下角点的 世界坐标
            /// </summary>
            public static Vector3 GetGridCell_LeftBottom_Position(int row, int col)
            {
                float angle2 = (ANGLE * Mathf.PI) / 180;		//转换为弧度
                // Cells form a skewed lattice: each column adds CELLSIZE_WIDTH along x, and each
                // row adds the bevel edge at 120° (cos -0.5, sin ≈ 0.866). So row 1 col 0 is at
                // (-0.85, 1.47) from ORIGIN.
                return ORIGIN + col * CELLSIZE_WIDTH * Vector3.right + row * CELLSIZE_BEVEL_HEIGHT * Mathf.Cos(angle2) * Vector3.right + row * CELLSIZE_BEVEL_HEIGHT * Mathf.Sin(angle2) * Vector3.up;
            }

            /// <summary>
            /// 得到 格子中心点坐标 世界坐标
            /// </summary>
            public static Vector3 GetGridCell_Center_Position(int row, int col)
            {
                Vector3 pos = GetGridCell_LeftBottom_Position(row, col);
                float angle2 = (ANGLE * Mathf.PI) / 180;		//转换为弧度
                // Moves half the bevel edge and half the width in from the corner. For row 0 col 0
                // the centre is (-0.425 + 0.85, 0.736) = (0.425, 0.736).
                pos.y += CELLSIZE_BEVEL_HEIGHT / 2 * Mathf.Sin(angle2);
                pos.x += CELLSIZE_BEVEL_HEIGHT / 2 * Mathf.Cos(angle2);
                pos.x += CELLSIZE_WIDTH / 2;
                return pos;
            }

            /// <summary>
            /// 得到 Node 对应 世界坐标 X Y
            /// </summary>
            public static Vector3 GetNodePosition_FromGird(int girdRow, int gridCol)
            {
                // Starts at the grid's middle cell (7/2 = 3 rows and 9/2 = 4 columns in), then
                // adds offset.x to the row and offset.y to the column. For grid (0,0) the offset
                // (3,0) gives cell row 6, col 4. gridRow must be 0 to 2 and gridCol 0 to 8 to stay
                // inside the offset array.
                int row = girdRow * GRID_HEIGHT + GRID_HEIGHT / 2;
                int col = gridCol * GRID_WIDTH + GRID_WIDTH / 2;

                Vector2 offsetVec2 = offset[girdRow, gridCol];
                row += (int)offsetVec2.x;
                col += (int)offsetVec2.y;


                return GetGridCell_Center_Position(row, col);
            }

            /// <summary>
            /// 得到 row col 转换 Grid Row Col
            /// </summary>
            public static void NodeToGrid(mNode node, out int gridRow, out int gridCol)
            {
                // Integer division maps a cell back to its grid, e.g. cell row 6 col 4 gives grid
                // (0,0), the grid the node position above came from.
                gridRow = node.row / GRID_HEIGHT;
                gridCol = node.col / GRID_WIDTH;
            }
        }

        /// <summary>
        /// 国战 PvP 战斗 地图配置
        /// </summary>
        public static class GuildResWarMapConfig
        {
            public static float START_ROW = 0;
            public static float WAR_MAX_RANG = 127f;
            public static int GRID_EMPTY_COLUMN_NUM = 7;            //中线，空列占的格子数
            public static int GRID_SIDE_COLUMN_NUM = 1;             //左手边 右手边  列占的格子数
            public static int GRID_ROW_NUM = 4;
            public static int GRID_HEIGHT = 7;
            public static int col_offset = 7;
        }

        #endregion
    }
}
