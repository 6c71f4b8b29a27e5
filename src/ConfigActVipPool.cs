/*
 * Keeps VIP activity rows parsed from a tab-separated table. It finds a row by id or by vip value
 * and can return the whole list.
 */
using System.Collections.Generic;

public class ConfigActVipPool
{
    public List<CfgActVipVo> _datapool;

    public ConfigActVipPool()
    {
        _datapool = new List<CfgActVipVo>();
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

            CfgActVipVo vo = new CfgActVipVo(lineArrayCache);

            _datapool.Add(vo);
        }
    }

    public CfgActVipVo GetStaticDataVo(int id)
    {
        return _datapool.Find(p => { return p.id == id; });
    }

	public CfgActVipVo GetStaticDataVoByVip(int vip)
	{
		// Returns the first row whose vip equals the argument, or null. Later rows with the same
		// vip are never reached.
		return _datapool.Find(p => { return p.vip == vip; });
	}

    public List<CfgActVipVo> GetList()
    {
        return _datapool;
    }
}
