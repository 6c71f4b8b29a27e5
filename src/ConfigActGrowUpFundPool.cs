using System.Collections.Generic;

public class ConfigActGrowUpFundPool
{
	public List<CfgActGrowUpFundVo> _datapool;

	public ConfigActGrowUpFundPool()
	{
		_datapool = new List<CfgActGrowUpFundVo>();
	}

	public void AddData(string[] lineArray)
	{
		for (int i = 1; i < lineArray.Length; i++)
		{
			lineArray[i] = lineArray[i].Replace("\r", string.Empty);

			string[] lineArrayCache = lineArray[i].Split('\t');
			if (lineArrayCache.Length == 1 && lineArrayCache[0] == string.Empty)
			{
				return;
			}

			CfgActGrowUpFundVo vo = new CfgActGrowUpFundVo(lineArrayCache);

			_datapool.Add(vo);
		}
	}

	public CfgActGrowUpFundVo GetStaticDataVo(int id)
	{
		// Find returns the first row whose id matches, or null when none does.
		return _datapool.Find(p => { return p.id == id; });
	}

	public List<CfgActGrowUpFundVo> GetList()
	{
		return _datapool;
	}
}
