/*
 * Keeps loading-table rows as CfgLoadVo objects in _datapool and finds one by id.
 */
using System.Collections.Generic;

public class ConfigLoadPool {

    public List<CfgLoadVo> _datapool;

	public ConfigLoadPool()
    {
        _datapool = new List<CfgLoadVo>();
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

            CfgLoadVo vo = new CfgLoadVo(content);
            _datapool.Add(vo);
        }
    
	}

    public CfgLoadVo GetCfgLoadVo(int id)
    {
        // Scans in order, so with duplicate ids the first row wins; a missing id yields the
        // default value.
        return _datapool.Find(p => p.id == id);
    }
}
