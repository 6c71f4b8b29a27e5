/*
 * String and number helpers for display: detecting non-ASCII text, counting width with non-ASCII
 * characters as two, shortening large numbers into units of ten thousand, and reading a public
 * property by name through reflection.
 */
using System;
using System.Reflection;

public class PublicTool
{
    /// <summary>
    /// 判断是否是汉字
    /// </summary>
    /// <param name="CString"></param>
    /// <returns></returns>
    public static bool IsChina(string CString)
    {
        bool BoolValue = false;
        for (int i = 0; i < CString.Length; i++)
        {
            // Returns true at the first character with code 128 or above, so any non-ASCII
            // character counts, not only Chinese ones. An empty string gives false.
            if (Convert.ToInt32(Convert.ToChar(CString.Substring(i, 1))) < Convert.ToInt32(Convert.ToChar(128)))
            {
                BoolValue = false;
            }
            else
            {
                return BoolValue = true;
            }
        }
        return BoolValue;
    }

    /// <summary>
    /// 计算字节长度
    /// </summary>
    /// <param name="CString"></param>
    /// <returns></returns>
    public static int StringByteLength(string CString)
    {
        int ByteLength = 0;
        for (int i = 0; i < CString.Length; i++)
        {
            if (Convert.ToInt32(Convert.ToChar(CString.Substring(i, 1))) < Convert.ToInt32(Convert.ToChar(128)))
            {
                ByteLength = ByteLength + 1;
            }
            else
            {
                // "ab中" counts 1 + 1 + 2 = 4.
                ByteLength = ByteLength + 2;
            }
        }
        return ByteLength;
    }

    public static string NumToString(int num)
    {
        string result = string.Empty;
        if (num < 10000)
            result = num.ToString();
        else
        {
            // From 10,000 up, the value is shown in units of 10,000 with one decimal, cut rather
            // than rounded: 123456 becomes 12.3 plus text 8183. A four-digit integer part drops
            // the decimal, so 12345678 becomes 1234.
            float temp = (float)num / 10000f;
            result = temp.ToString();
            string[] res = result.Split('.');
            // Integer parts of five or more digits (from 100,000,000) are divided by another
            // 10,000 and use text 8182, so 123456789 becomes 1.2.
            if (res[0].Length > 4)
            {
                result = (int.Parse(res[0]) / 10000f).ToString();
                res = result.Split('.');
                if (res.Length > 1)
                {
                    res[1] = res[1].Substring(0, 1);
                    result = res[0] + "." + res[1];
                }
                result += GameTools.GetErrCodeText(8182);

            }
            else
            {
                if (res.Length > 1 && res[0].Length < 4)
                {
                    res[1] = res[1].Substring(0, 1);
                    result = res[0] + "." + res[1];
                }
                else
                {
                    result = res[0];
                }
                result += GameTools.GetErrCodeText(8183);
            }
        }

        return result;
    }

    /// <summary>
    /// Returns null when info is null or has no public property with that name.
    /// </summary>
    public static object GetPropertyValue(object info, string field)
    {
        if (info == null) return null;
        System.Type type = info.GetType();
        PropertyInfo pt = type.GetProperty(field);
        if (pt == null) return null;
        object val = pt.GetValue(info, null);
        return val;
    }
}
