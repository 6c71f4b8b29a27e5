/*
 * Loads CfgRechargeStoreVo rows from a tab-separated table; GetCfgRechargeStoreVo finds one by id,
 * and GetCfgRechargeStoreList returns a new list of every row except the ids named by two entries
 * of the shared configConstPool.
 */
using System.Collections.Generic;

public class ConfigRechargeStorePool
{
    public List<CfgRechargeStoreVo> _datapool;

    public ConfigRechargeStorePool()
    {
        _datapool = new List<CfgRechargeStoreVo>();
    }

    public void AddData(string[] lineArray)
    {
        for (int i = 1; i < lineArray.Length; i++)
        {
            lineArray[i] = lineArray[i].Replace("\r", string.Empty);

            string[] _dataArray = lineArray[i].Split('\t');
            if (_dataArray.Length == 1 && _dataArray[0] == string.Empty)
            {
                break;
            }

            CfgRechargeStoreVo configCfgRechargeStoreVo = new CfgRechargeStoreVo(_dataArray);
            _datapool.Add(configCfgRechargeStoreVo);
        }
    }

    public CfgRechargeStoreVo GetCfgRechargeStoreVo(int id)
    {
        return _datapool.Find(p => p.id == id);
    }

    public List<CfgRechargeStoreVo> GetCfgRechargeStoreList()
    {
        List<CfgRechargeStoreVo> _listCfgRechargeStoreVo = new List<CfgRechargeStoreVo>();

        foreach (CfgRechargeStoreVo c in _datapool)
        {
            // Entries 38 and 84 are read through GameMain.Instance, so that pool must be loaded
            // before this method runs; both are fetched again for every row.
            CfgConstVo cfgConstVo1 = GameMain.Instance.staticDataPool.configConstPool.GetCfgConstVo(38);
            CfgConstVo cfgConstVo2 = GameMain.Instance.staticDataPool.configConstPool.GetCfgConstVo(84);
            // A row is left out when its id equals either value; e.g. with values 5 and 9, rows 5
            // and 9 are dropped and the rest keep their order.
            if (c.id == cfgConstVo1.value || c.id == cfgConstVo2.value)
            {
                continue;
            }
            _listCfgRechargeStoreVo.Add(c);
        }

        return _listCfgRechargeStoreVo;
    }
}
