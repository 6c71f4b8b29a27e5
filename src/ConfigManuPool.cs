/*
 * Holds ConfigManuVo rows in a private list whose rows are read through the id lookup.
 */
using System.Collections.Generic;

public class ConfigManuPool {

    private List<ConfigManuVo> _datapool;

	public ConfigManuPool()
    {
        _datapool = new List<ConfigManuVo>();
	}

	public void AddData(string[] lineArray)
    {
        // Starts past the header and stops at the first blank line, leaving later lines unparsed.
        for (int i = 1; i < lineArray.Length; i++)
        {
            lineArray[i] = lineArray[i].Replace("\r", string.Empty);

            string[] content = lineArray[i].Split('\t');
            if (content.Length == 1 && content[0] == string.Empty)
            {
                return;
            }

            ConfigManuVo vo = new ConfigManuVo(content);
            _datapool.Add(vo);
        }
    
	}

    public ConfigManuVo GetConfigManuVo(int id)
    {
        // Returns the first row with a matching id, or the default when none does.
        return _datapool.Find(p => p.id == id);
    }
}
