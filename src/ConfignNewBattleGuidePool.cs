using System.Collections.Generic;

/// <summary>
/// Battle guide steps of the first fight, in file order; GuideTaskMgr finds them by index.
/// </summary>
public class ConfignNewBattleGuidePool
{
    public List<CfgNewBattleGuideVo> _datapool;

    public ConfignNewBattleGuidePool()
    {
        _datapool = new List<CfgNewBattleGuideVo>();
    }

    public void AddData(string[] lineArray)
    {
        // Skips the header. Reading stops at the first blank line.
        for (int i = 1; i < lineArray.Length; i++)
        {
            lineArray[i] = lineArray[i].Replace("\r", string.Empty);

            string[] _dataArray = lineArray[i].Split('\t');
            if (_dataArray.Length == 1 && _dataArray[0] == string.Empty)
            {
                break;
            }

            CfgNewBattleGuideVo vo = new CfgNewBattleGuideVo(_dataArray);
            _datapool.Add(vo);
        }
    }
}
