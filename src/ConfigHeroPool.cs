/*
 * Stores hero rows from a tab-separated table, looks one up by id, and filters the list by type.
 */
using System.Collections.Generic;

public class ConfigHeroPool {

    public List<ConfigHeroVo> _datapool;

	public ConfigHeroPool()
    {
        _datapool = new List<ConfigHeroVo>();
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

            ConfigHeroVo vo = new ConfigHeroVo(content);
            _datapool.Add(vo);
        }
    
	}

    public ConfigHeroVo GetConfigHeroVo(int id)
    {
        return _datapool.Find(p => p.id == id);
    }

    /// <summary>
    /// Returns the pool's own list, so callers that change it change the pool.
    /// </summary>
    public List<ConfigHeroVo> GetList()
    {
        return _datapool;
    }
    public List<ConfigHeroVo> getListByType(int type)
    {
        List<ConfigHeroVo> list = new List<ConfigHeroVo>();
        // Reads the pool held by the StaticDataPool singleton, not necessarily this instance.
        foreach (ConfigHeroVo config in Singleton<StaticDataPool>.Instance.configHeroPool.GetList())
        {
            // Rows whose avatar_id modulo 100 is 51 or more are excluded: 1051 gives 51 and is
            // skipped, 1012 gives 12 and is kept when its type matches.
            if (config.avatar_id % 100 >= 51) continue;
            if (config.type == type)
            {
                list.Add(config);
            }
        }
        return list;
    }
}
