/*
 * Keeps the energy purchase table as CfgBuyEnergyVo rows, filled by AddData and searched by id.
 */
using System.Collections.Generic;

public class ConfigBuyEnergyPool {

    public List<CfgBuyEnergyVo> _datapool;

	public ConfigBuyEnergyPool()
    {
        _datapool = new List<CfgBuyEnergyVo>();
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

            CfgBuyEnergyVo vo = new CfgBuyEnergyVo(content);
            _datapool.Add(vo);
        }
    
	}

    public CfgBuyEnergyVo GetCfgBuyEnergyVo(int id)
    {
        // Linear search returning the first row with the id, or the default value when none
        // matches.
        return _datapool.Find(p => p.id == id);
    }
}
