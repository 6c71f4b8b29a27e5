/*
 * Holds union emblem rows parsed from tab-separated lines. It serves lookups by id and exposes the
 * full list.
 */
using System.Collections.Generic;

public class ConfigUnionEmblemPool
{
    public List<CfgUnionEmblemVo> _datapool;

    public ConfigUnionEmblemPool()
    {
        _datapool = new List<CfgUnionEmblemVo>();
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

            CfgUnionEmblemVo vo = new CfgUnionEmblemVo(lineArrayCache);

            _datapool.Add(vo);
        }
    }

    public CfgUnionEmblemVo GetStaticDataVo(int id)
    {
        return _datapool.Find(p => { return p.id == id; });
    }

    public List<CfgUnionEmblemVo> GetList()
    {
        // Returns the pool's own list rather than a copy, so any edit a caller makes is seen by
        // every later lookup.
        return _datapool;
    }
}
