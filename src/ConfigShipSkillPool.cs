/*
 * Parses CfgShipskillVo rows from a tab-separated table and finds a skill row by the first three
 * characters of a skill id together with a level.
 */
using System.Collections.Generic;

public class ConfigShipSkillPool
{
    public List<CfgShipskillVo> _datapool;

    public ConfigShipSkillPool()
    {
        _datapool = new List<CfgShipskillVo>();
    }

    public void AddData(string[] lineArray)
    {
        // Every line after the header is parsed, up to the first blank line.
        for (int i = 1; i < lineArray.Length; i++)
        {
            lineArray[i] = lineArray[i].Replace("\r", string.Empty);

            string[] _dataArray = lineArray[i].Split('\t');
            if (_dataArray.Length == 1 && _dataArray[0] == string.Empty)
            {
                break;
            }
            CfgShipskillVo cfgShipskillVo = new CfgShipskillVo(_dataArray);
            _datapool.Add(cfgShipskillVo);
        }
    }

    public CfgShipskillVo GetConfigShipSkillVo(int skillId, int level)
    {
        // skillId must print to at least three characters or Substring throws; e.g. 10203 gives
        // the prefix "102".
        string strSkillId = skillId.ToString().Substring(0, 3);
        CfgShipskillVo v = null;
        foreach (var cfgShipskillVo in _datapool)
        {
            // The loop does not stop on a match, so the last row whose skillId starts with the
            // prefix and has the level is returned; null when none match.
            if (cfgShipskillVo.skillId.ToString().StartsWith(strSkillId) && cfgShipskillVo.skill_level == level)
            {
                v = cfgShipskillVo;
            }
        }
        return v;
    }

    public List<CfgShipskillVo> getList()
    {
        return _datapool;
    }
}
