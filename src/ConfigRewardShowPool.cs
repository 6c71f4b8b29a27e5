/*
 * Parses reward-show rows from tab-separated lines, exposes the full list and finds a row by id.
 */
using System.Collections.Generic;

public class ConfigRewardShowPool
{
    private List<CfgRewardShowVo> _datapool;
    public ConfigRewardShowPool()
    {
        _datapool = new List<CfgRewardShowVo>();
    }

    public void AddData(string[] lineArray)
    {
        for (int i = 1; i < lineArray.Length; i++)
        {
            lineArray[i] = lineArray[i].Replace("\r", string.Empty);
            var poolArray = lineArray[i].Split('\t');

            // Stops at the first empty line.
            if (poolArray.Length == 1 && poolArray[0] == string.Empty)
                return;

            CfgRewardShowVo vo = new CfgRewardShowVo(poolArray);
            _datapool.Add(vo);
        }
    }
    public List<CfgRewardShowVo> GetList()
    {
        // Returns the live list rather than a copy, so edits reach the pool.
        return _datapool;
    }
    public CfgRewardShowVo GetLanguageVesionVo(int id)
    {
        // First row with this id, or null.
        return _datapool.Find(delegate(CfgRewardShowVo p) { return p.id == id; });
    }
}
