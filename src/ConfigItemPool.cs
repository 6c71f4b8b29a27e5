/*
 * Holds item rows and offers lookup by id, lookup by ItemType, and access to the whole list.
 */
using System.Collections.Generic;

public class ConfigItemPool {

    public List<ConfigItemVo> _datapool;

	public ConfigItemPool()
    {
        _datapool = new List<ConfigItemVo>();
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

            ConfigItemVo vo = new ConfigItemVo(content);
            _datapool.Add(vo);
        }
    }

    public ConfigItemVo GetConfigItemVo(int id)
    {
        // Searches the item pool held by GameMain's staticDataPool instead of this instance's
        // list; a miss is logged with the id before returning null.
        ConfigItemVo cfg = GameMain.Instance.staticDataPool.configItemPool._datapool.Find(t => t.id == id);
        if (cfg == null)
        {
            JNDebugger.Debugger.LogError("cfg_item表格中没有id = " + id);
            return null;
        }
        return cfg;
    }

    public ConfigItemVo GetConfigItemVoByType(ItemType type)
    {
        // Compares against the enum's integer value and returns only the first matching row.
        return _datapool.Find(p => p.type == (int) type);
    }

    public List<ConfigItemVo> GetList()
    {
        // Hands out the pool's own list, so changes to it affect later lookups.
        return _datapool;
    }
}
