/*
 * Keeps title rows ordered by fist_floor and maps a value to the title of the highest floor it
 * reaches.
 */
using System;
using System.Collections.Generic;


/// <summary>
/// 配表
/// </summary>
public class ConfigFistTitlePool
{
    private List<CfgFistTitleVo> _datapool;

    public ConfigFistTitlePool()
    {
        _datapool = new List<CfgFistTitleVo>();
    }

    public void AddData(string[] lineArray)
    {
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
            CfgFistTitleVo vo = new CfgFistTitleVo(content);
            _datapool.Add(vo);
        }
    }

    /// <summary>
    /// Counts leading rows whose fist_floor is at most vlue, stopping at the first higher floor, so
    /// floors must ascend. With floors 0, 10, 20 and vlue 15, index ends at 1 and that row's name
    /// is returned; a vlue below the first floor leaves index -1 and returns null.
    /// </summary>
    public string GetFistTitleVo(int vlue)
    {
        int index = -1;
        for (int i = 0; i < _datapool.Count; i++)
        {
            if (vlue >= _datapool[i].fist_floor)
            {
                index += 1;
            }
            else
            {
                break;
            }
        }
        string title = null;
        if (index != -1)
        {
            if (index == _datapool.Count)
                index = _datapool.Count - 1;

            if (_datapool[index] != null)
                title = _datapool[index].name;
        }
        return title;
    }
}
