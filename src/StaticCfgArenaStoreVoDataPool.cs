/*
 * Holds arena store slot rows as CfgArenaStoreVo objects in configs, looked up by id.
 */
using System.Collections.Generic;

/// <summary>
/// 竞技场商店格子缓存池
/// </summary>
public class StaticCfgArenaStoreVoDataPool
{
    public List<CfgArenaStoreVo> configs = new List<CfgArenaStoreVo>();

    public void AddData(string[] lineArray)
    {
        // The header is skipped; the first blank line stops the read.
        for (int i = 1; i < lineArray.Length; i++)
        {
            lineArray[i] = lineArray[i].Replace("\r", string.Empty);

            string[] content = lineArray[i].Split('\t');
            if (content.Length == 1 && content[0] == string.Empty)
            {
                return;
            }

            CfgArenaStoreVo vo = new CfgArenaStoreVo(content);
            configs.Add(vo);
        }
    }

    public CfgArenaStoreVo GetConfigArenaVo(int id)
    {
        // Returns the first row whose id matches, or the default value when none does.
        return configs.Find(p => p.id == id);
    }
}
