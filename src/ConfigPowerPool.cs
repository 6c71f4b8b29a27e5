/*
 * Holds power table rows as CfgPowerVo objects filled by AddData and found by id.
 */
using System.Collections.Generic;

public class ConfigPowerPool {

    public List<CfgPowerVo> _datapool;

	public ConfigPowerPool()
    {
        _datapool = new List<CfgPowerVo>();
	}

	public void AddData(string[] lineArray)
    {
        // Index 0 is the header; the first empty line ends parsing for the whole array.
        for (int i = 1; i < lineArray.Length; i++)
        {
            lineArray[i] = lineArray[i].Replace("\r", string.Empty);

            string[] content = lineArray[i].Split('\t');
            if (content.Length == 1 && content[0] == string.Empty)
            {
                return;
            }

            CfgPowerVo vo = new CfgPowerVo(content);
            _datapool.Add(vo);
        }
    
	}

    public CfgPowerVo GetCfgPowerVo(int id)
    {
        // Returns the first row with the id, or the default value.
        return _datapool.Find(p => p.id == id);
    }
}
