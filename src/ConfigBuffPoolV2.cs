/*
 * Loads buff rows into a dictionary keyed by buffId and answers whether a buff's canAdd value is
 * positive.
 */
using System;
using System.Collections.Generic;

public class ConfigBuffPoolV2
{
    public Dictionary<int, cfg_buff> _datapoolv2;

    public ConfigBuffPoolV2()
    {
        _datapoolv2 = new Dictionary<int, cfg_buff>();
    }

    public void AddData(string[] lineArray)
    {
        for (int i = 1; i < lineArray.Length; i++)
        {
            lineArray[i] = lineArray[i].Replace("\r", string.Empty);

            string[] content = lineArray[i].Split('\t');
            if (content.Length == 1 && content[0] == string.Empty)
            {
                return;
            }

            cfg_buff vo = new cfg_buff(content);
            // Dictionary.Add throws on a repeated buffId, which aborts the rest of the load.
            _datapoolv2.Add(vo.buffId, vo);
        }
    }

    public bool CanAdd(int buffId)
    {
        bool b;
        try
        {
            // canAdd 1 gives true; 0 or a negative value gives false.
            b = _datapoolv2[buffId].canAdd > 0;
        }
        catch (Exception)
        {
            // Any failure, such as an id missing from the table, is rethrown as a plain Exception
            // naming the id; the original is dropped.
            throw new Exception("这种神奇的buff" + buffId + "你表里面配了吗?");
        }
        return b;
    }
}
