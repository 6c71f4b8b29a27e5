/*
 * Parses cfg_soul_solidernum rows from a tab-separated table and answers the lowest level listed
 * for a given skill.
 */
using System.Collections.Generic;
using System.Linq;

public class ConfigSoulLevel_SoliderNumPoolV2
{
    public List<cfg_soul_solidernum> _datapool;

    public ConfigSoulLevel_SoliderNumPoolV2()
    {
        _datapool = new List<cfg_soul_solidernum>();
    }

    public int GetRequireLv(int skillIndex)
    {
        // Filters rows by skill and sorts by level; First throws InvalidOperationException when no
        // row has that skill. E.g. rows with levels 5 and 2 for the skill give 2.
        cfg_soul_solidernum cfgSoulSolidernum = _datapool.Where(t => t.skill == skillIndex).OrderBy(t => t.level).First();
        return cfgSoulSolidernum.level;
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

            cfg_soul_solidernum cfgSoulSolidernum = new cfg_soul_solidernum(_dataArray);
            _datapool.Add(cfgSoulSolidernum);
        }
    }
}
