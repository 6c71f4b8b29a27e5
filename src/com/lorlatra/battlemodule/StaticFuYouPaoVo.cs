/*
 * Builds a row object from one table row, given as a dictionary of column name to text. Reflection
 * matches each column to a public instance field of the same name and parses the text by the
 * field's type. ToString lists the same fields through reflection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;

namespace com.lorlatra.battlemodule
{
    public class StaticFuYouPaoVo
    {
        public float id;
        public string name;
		public string paramters;

        //初始化时将一行数据，比如怪物表中一个怪物放入字典，变量名作为键，列值作为值!
       public StaticFuYouPaoVo(Dictionary<string, string> paramters)
        {
            FieldInfo[] fieldInfos = GetType().GetFields(
        BindingFlags.Public | BindingFlags.Instance);

            foreach (var item in paramters.Keys)
            {
                //查找同名字段
                FieldInfo[] find = fieldInfos.Where(t => t.Name == item).ToArray();
                // Only an exact, single name match is set. Columns with no field, and fields of
                // types other than Int32, string and float, are skipped.
                if (find != null && find.Length == 1)
                {
                    FieldInfo curInfo = find[0];
                    try
                    {
                        if (curInfo.FieldType == typeof(Int32))
                        {
                            // Int32.Parse uses the current culture, while float parsing uses the
                            // invariant culture, so "1.5" reads the same on every locale.
                            curInfo.SetValue(this, Int32.Parse(paramters[item]));
                        }
                        else if (curInfo.FieldType == typeof(string))
                        {
                            curInfo.SetValue(this, paramters[item]);
                        }
                        else if (curInfo.FieldType == typeof(float))
                        {
                            curInfo.SetValue(this, float.Parse(paramters[item], System.Globalization.CultureInfo.InvariantCulture));
                        }
                    }
                    catch (Exception e)
                    {
                        // Wraps any parse failure with the column name and its raw text; the whole
                        // row fails.
                        throw new Exception(" parse " + item + " wrong : case " + paramters[item] + e.ToString());
                    }
                }
            }
        }
        public override string ToString()
        {
            StringBuilder result = new StringBuilder();
            FieldInfo[] fields = this.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance);
            foreach (var item in fields)
            {
                // Gives a string such as " : id : 1.5 : name : gun : paramters : x".
                result.Append(" : " + item.Name + " : " + item.GetValue(this));
            }
            return result.ToString();
        }
    }
}
