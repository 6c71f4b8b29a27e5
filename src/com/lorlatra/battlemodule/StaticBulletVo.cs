/*
 * Holds one row of the Bullet config table, filled by position from a string array, and can print
 * its public fields for debugging.
 */
using System.Text;

namespace com.lorlatra.battlemodule
{
    /// <summary>
    /// 静态子弹配置VO  ( 配表 : Bullet ) 
    /// </summary>
    public class StaticBulletVo
    {
        public int id;
        public string name;
        // 运行类型
        public BulletPathType tpye;
        // 参数
        public string paramters;
        // 是否需要爆炸
        public bool needExplosion;
        // 子弹形状判定类型
        public BulletShapeType shape_type;

        /// <summary>
        /// Expects at least six columns in a fixed order; int.Parse throws on a non-numeric cell.
        /// </summary>
        public StaticBulletVo(string[] arr)
        {
            id = int.Parse(arr[0]);
            name = arr[1];
            tpye = (BulletPathType)int.Parse(arr[2]);
            paramters = arr[3];
            // Only the exact value 1 enables explosion, so "0" or "2" both give false.
            needExplosion = int.Parse(arr[4]) == 1;
            shape_type = (BulletShapeType)int.Parse(arr[5]);

        }



        /// <summary>
        /// 输出所有数值(debug)
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();
            var fis =
                this.GetType().GetFields(System.Reflection.BindingFlags.Public |
                                         System.Reflection.BindingFlags.Instance);
            foreach (var fi in fis)
            {
                // Each field adds " : name : value", e.g. " : id : 5".
                sb.Append(" : " + fi.Name + " : " + fi.GetValue(this));
            }
            return sb.ToString();
        }
    }
}
