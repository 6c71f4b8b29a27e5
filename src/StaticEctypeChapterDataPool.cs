/*
 * Holds ectype chapter rows in configs and reports the smallest and largest chapter id among them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// 静态副本章节缓存池
/// </summary>
public class StaticEctypeChapterDataPool
{
    public List<CfgEctypeChapterVo> configs = new List<CfgEctypeChapterVo>();

    public int MinChapterId
    {
        // Sorts every row on each read: ids 3, 1, 7 give 1 here and 7 for MaxChapterId. An empty
        // list makes First throw.
        get { return configs.OrderBy(t => t.id).First().id; }
    }

    public int MaxChapterId
    {
        get { return configs.OrderByDescending(t => t.id).First().id; }
    }

    public void AddData(string[] lineArray)
    {
        for (int i = 1; i < lineArray.Length; i++)
        {
            //去掉\r字符，此字符是windows上文本文件的换行符结尾的/r/n
            //会导致表中的数值中包含了/r导致数值不匹配,这里针对性的去掉即可
            lineArray[i] = lineArray[i].Replace("\r", string.Empty);

            string[] content = lineArray[i].Split('\t');
            // A blank line returns early, leaving later chapters unloaded.
            if (content.Length == 1 && content[0] == string.Empty)
            {
                return;
            }
            //得到表格每行数据
            CfgEctypeChapterVo vo = new CfgEctypeChapterVo(content);
            configs.Add(vo);
        }
    }
}
