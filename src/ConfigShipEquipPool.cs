/*
 * Stores CfgShipEquipVo rows in a dictionary keyed by id, giving direct lookup by id and a scan
 * for the row whose effect1_number matches a buff id.
 */
using System.Collections.Generic;

public class ConfigShipEquipPool
{
    public Dictionary<int, CfgShipEquipVo> _datapool;

    public ConfigShipEquipPool()
    {
        _datapool = new Dictionary<int, CfgShipEquipVo>();
    }

    public void AddData(string[] lineArray)
    {
        for (int i = 1; i < lineArray.Length; i++)
        {
            lineArray[i] = lineArray[i].Replace("\r", string.Empty);

            string[] _dataArray = lineArray[i].Split('\t');
            CfgShipEquipVo cfgShipEquipVo = new CfgShipEquipVo(_dataArray);
            // Add throws ArgumentException on a repeated id, so ids must be unique.
            _datapool.Add(cfgShipEquipVo.id, cfgShipEquipVo);
        }
    }

    public CfgShipEquipVo GetCfgShipEquipVo(int id)
    {
        // The error is logged and null is returned for an id that is not present.
        if (!_datapool.ContainsKey(id))
        {
            JNDebugger.Debugger.LogError("cfg_ship_equip表格中没有id = " + id);
            return null;
        }

        return _datapool[id];
    }

    public CfgShipEquipVo GetCfgShipEquipVoByBuffId(int buffId)
    {
        // Dictionary enumeration order is not defined, so if several rows share an effect1_number,
        // which one comes back is not fixed; null when none match.
        foreach (KeyValuePair<int, CfgShipEquipVo> va in _datapool)
        {
            if (va.Value.effect1_number == buffId)
            {
                return va.Value;
            }
        }
        return null;
    }
}
