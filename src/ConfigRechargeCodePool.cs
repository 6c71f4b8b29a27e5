/*
 * Parses recharge code rows from tab-separated lines and finds the one matching both a recharge id
 * and a recharge type.
 */
using System.Collections.Generic;

public class ConfigRechargeCodePool
{
    private List<CfgRechargeCodeVo> _datapool;
    public ConfigRechargeCodePool()
    {
        _datapool = new List<CfgRechargeCodeVo>();
    }

    public void AddData(string[] lineArray)
    {
        for (int i = 1; i < lineArray.Length; i++)
        {
            lineArray[i] = lineArray[i].Replace("\r", string.Empty);
            var poolArray = lineArray[i].Split('\t');

            // An empty line ends the load.
            if (poolArray.Length == 1 && poolArray[0] == string.Empty)
                return;

            CfgRechargeCodeVo vo = new CfgRechargeCodeVo(poolArray);
            _datapool.Add(vo);
        }
    }
    public CfgRechargeCodeVo GetCfgRechargeCodeVo(int recharge_id,int recharge_type)
    {
        // Both fields must match; the first such row is returned, or null if none does.
        return _datapool.Find((t) =>
        {
            return t.recharge_id == recharge_id && t.recharge_type == recharge_type;
        });
    }
}
