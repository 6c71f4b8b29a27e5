/*
 * Reads the tab-separated table into ConfigBingZhongVo rows held in _datapool, skipping the header
 * and stopping at the first blank line.
 */
using System.Collections.Generic;
using com.lorlatra.battlemodule;

public class ConfigBingZhongPool {

    public List<ConfigBingZhongVo> _datapool;

	public ConfigBingZhongPool()
    {
        _datapool = new List<ConfigBingZhongVo>();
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

            // The row constructor receives the raw string fields; no column is read here.
            ConfigBingZhongVo vo = new ConfigBingZhongVo(content);
            _datapool.Add(vo);
        }
    
	}
}
