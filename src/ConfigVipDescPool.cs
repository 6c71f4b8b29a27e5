/*
 * Holds VIP privilege description rows and finds one by id, logging an error when it is absent.
 */
using System.Collections.Generic;
using JNDebugger;
/// <summary>
/// vip特权
/// </summary>
public class ConfigVipDescPool {

    public List<CfgVipDescVo> _datapool;

	public ConfigVipDescPool()
    {
        _datapool = new List<CfgVipDescVo>();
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

            CfgVipDescVo vo = new CfgVipDescVo(content);
            _datapool.Add(vo);
        }
    
	}

    public CfgVipDescVo GetCfgVipDescVo(int id)
    {
        // Searches the pool held by GameMain's staticDataPool, not necessarily this instance, so
        // the lookup only sees data loaded there.
        CfgVipDescVo cfg = GameMain.Instance.staticDataPool.configVipDescPool._datapool.Find(t => t.id == id);
        if (cfg == null)
        {
            // The log names the table and the missing id; the caller still receives null.
            Debugger.LogError("cfg_vip_rightDes 表中没有id = " + id);
            return null;
        }
        return cfg;
    }
}
