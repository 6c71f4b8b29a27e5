/*
 * Holds a chapter id and a name fetched through GameTools.GetErrCodeText from the text id in
 * column 1, and prints its public instance fields by reflection for debugging.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;

public class CfgEctypeChapterVo
{
    public int id;
    /// <summary>
    /// 名称
    /// </summary>
    public string name;

    public CfgEctypeChapterVo(string[] arr = null)
    {
        if (arr != null)
        {
            id = int.Parse(arr[0]);
            name = GameTools.GetErrCodeText(int.Parse(arr[1]), new string[0]);
        }
    }

    /// <summary>
    /// 重写ToString方法
    /// </summary>
    /// <returns></returns>
    public override string ToString()
    {
        var strb = new StringBuilder();
        strb.Append(" { ");

        // Reflection picks up every public instance field, so new fields show up in the output
        // without edits here.
        var fields = GetType().GetFields(BindingFlags.Public | BindingFlags.Instance);
        foreach (var field in fields)
        {
            var fieldObj = field.GetValue(this);

            // Fields holding null are left out of the output entirely.
            if (null == fieldObj)
                continue;

            // Field types implementing IEnumerable<T> are printed as their elements inside
            // brackets instead of through their own ToString.
            if (field.FieldType.GetInterface(typeof(IEnumerable<>).FullName) != null)//IEnumerable<whatever>
            {
                var a = (System.Collections.IEnumerable)field.GetValue(this);

                strb.Append("  " + field.Name + " [ ");
                foreach (var v in a)
                {
                    strb.Append("  " + v.ToString());
                }
                strb.Append(" ] ");
            }
            else
            {
                // Plain values come out as " name : value", for example " id : 7".
                strb.Append(" " + field.Name + " : " + fieldObj.ToString());
            }
        }
        strb.Append(" } ");
        return strb.ToString();
    }
}
