/*
 * Keeps ConfigSplitManuVo rows in a private list filled by AddData and read through the id lookup.
 */
using System.Collections.Generic;

public class ConfigSplitManuPool {

    private List<ConfigSplitManuVo> _datapool;

	public ConfigSplitManuPool()
    {
        _datapool = new List<ConfigSplitManuVo>();
	}

	public void AddData(string[] lineArray)
    {
        // Skips the header and returns at the first blank line.
        for (int i = 1; i < lineArray.Length; i++)
        {
            lineArray[i] = lineArray[i].Replace("\r", string.Empty);

            string[] content = lineArray[i].Split('\t');
            if (content.Length == 1 && content[0] == string.Empty)
            {
                return;
            }

            ConfigSplitManuVo vo = new ConfigSplitManuVo(content);
            _datapool.Add(vo);
        }
    
	}

    public ConfigSplitManuVo GetConfigSplitManuVo(int id)
    {
        // The first matching row wins; a missing id gives the default value.
        return _datapool.Find(p => p.id == id);
    }
}
