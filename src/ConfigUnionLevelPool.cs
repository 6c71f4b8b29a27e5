/*
 * Reads union level rows from a tab-separated table, skipping the header and stopping at the first
 * empty line. It then looks them up by id.
 */
using System.Collections.Generic;

public class ConfigUnionLevelPool
{
    public List<CfgUnionLevelVo> _datapool;

    public ConfigUnionLevelPool()
    {
        _datapool = new List<CfgUnionLevelVo>();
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

            CfgUnionLevelVo vo = new CfgUnionLevelVo(lineArrayCache);

            _datapool.Add(vo);
        }
    }

    public CfgUnionLevelVo GetStaticDataVo(int id)
    {
        // Find stops at the first row whose id matches and returns null when no row has that id.
        return _datapool.Find(p => { return p.id == id; });
    }
}
