/*
 * Parses WorldBossDetailVo rows from a tab-separated table into a public list and returns the
 * first row with a requested id.
 */
using System.Collections.Generic;

public class StaticWorldBossDetailVoPool
{
    public List<WorldBossDetailVo> _datapool;

    public StaticWorldBossDetailVoPool()
    {
        _datapool = new List<WorldBossDetailVo>();
    }

    public void AddData(string[] lineArray)
    {
        for (int i = 1; i < lineArray.Length; i++)
        {
            lineArray[i] = lineArray[i].Replace("\r", string.Empty);

            string[] _dataArray = lineArray[i].Split('\t');
            // An empty line ends the table, so rows must not be separated by blank lines.
            if (_dataArray.Length == 1 && _dataArray[0] == string.Empty)
            {
                break;
            }

            WorldBossDetailVo staticguideVo = new WorldBossDetailVo(_dataArray);
            _datapool.Add(staticguideVo);
        }
    }

    public WorldBossDetailVo GetVoData(int id)
    {
        return _datapool.Find(p => p.id == id);
    }
}
