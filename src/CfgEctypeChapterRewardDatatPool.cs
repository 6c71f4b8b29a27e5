/*
 * Turns the tab-separated chapter reward table into CfgEctypeChapterRewardVo rows kept in configs
 * in file order.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 静态 缓存池 副本章节奖励数据
/// </summary>
public class CfgEctypeChapterRewardDatatPool
{
    public List<CfgEctypeChapterRewardVo> configs = new List<CfgEctypeChapterRewardVo>();

    public void AddData(string[] lineArray)
    {
        // Index 0 holds the header and is never parsed.
        for (int i = 1; i < lineArray.Length; i++)
        {
            //去掉\r字符，此字符是windows上文本文件的换行符结尾的/r/n
            //会导致表中的数值中包含了/r导致数值不匹配,这里针对性的去掉即可
            lineArray[i] = lineArray[i].Replace("\r", string.Empty);

            string[] content = lineArray[i].Split('\t');
            // An empty line splits into one empty field; it ends the load, so any rows after it
            // are dropped.
            if (content.Length == 1 && content[0] == string.Empty)
            {
                return;
            }
            //得到表格每行数据
            CfgEctypeChapterRewardVo vo = new CfgEctypeChapterRewardVo(content);
            configs.Add(vo);
        }
    }
}
