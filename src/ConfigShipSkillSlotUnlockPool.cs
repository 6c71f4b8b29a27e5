/*
 * Parses a tab-separated table into CfgShipUnlockVo rows in a public list that callers read
 * directly, since the class has no lookup method.
 */
using System.Collections.Generic;

public class ConfigShipSkillSlotUnlockPool
{
    public List<CfgShipUnlockVo> _datapool;

    public ConfigShipSkillSlotUnlockPool()
    {
        _datapool = new List<CfgShipUnlockVo>();
    }

    public void AddData(string[] lineArray)
    {
        // Every line after the header is parsed, up to the first blank line.
        for (int i = 1; i < lineArray.Length; i++)
        {
            lineArray[i] = lineArray[i].Replace("\r", string.Empty);

            // Each tab-separated field of the line goes to the row constructor in column order.
            string[] _dataArray = lineArray[i].Split('\t');
            if (_dataArray.Length == 1 && _dataArray[0] == string.Empty)
            {
                break;
            }
            CfgShipUnlockVo cfgShipUnlockVo = new CfgShipUnlockVo(_dataArray);
            _datapool.Add(cfgShipUnlockVo);
        }
    }
}
