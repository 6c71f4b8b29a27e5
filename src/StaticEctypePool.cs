/*
 * Keeps ectype rows as StaticEctypeVo objects, filled from a tab-separated table and fetched one
 * at a time by id.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 静态副本对象缓存池
/// </summary>
public class StaticEctypePool
{
    public List<StaticEctypeVo> _datapool;


    public StaticEctypePool()
    {
        _datapool = new List<StaticEctypeVo>();
    }

    public void AddData(string[] lineArray)
    {
        // Index 0 is the header; the loop returns at the first blank line.
        for (int i = 1; i < lineArray.Length; i++)
        {
            //去掉\r字符，此字符是windows上文本文件的换行符结尾的/r/n
            //会导致表中的数值中包含了/r导致数值不匹配,这里针对性的去掉即可
            lineArray[i] = lineArray[i].Replace("\r", string.Empty);

            string[] content = lineArray[i].Split('\t');
            if (content.Length == 1 && content[0] == string.Empty)
            {
                return;
            }
            //得到表格每行数据
            StaticEctypeVo vo = new StaticEctypeVo(content);
            _datapool.Add(vo);
        }
    }
    
    /// <summary>
    /// 根据id得到一条数据
    /// </summary>
    public StaticEctypeVo GetVoData(int id)
    {
        // Linear search in file order: duplicate ids resolve to the first row, and a missing id
        // gives the default value.
        return _datapool.Find(p => p.id == id);
    }
    
     
}
