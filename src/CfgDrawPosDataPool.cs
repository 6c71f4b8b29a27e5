/*
 * Loads a tab-separated table into CfgDrawPosVo rows and looks them up by id with a linear search
 * that returns the first match.
 */
using System.Collections.Generic;

public class CfgDrawPosDataPool
{
    private List<CfgDrawPosVo> _datapool;

    public CfgDrawPosDataPool()
    {
        _datapool = new List<CfgDrawPosVo>();
    }

    public void AddData(string[] lineArray)
    {
        for (int i = 1; i < lineArray.Length; i++)
        {
            lineArray[i] = lineArray[i].Replace("\r", string.Empty);

            string[] _dataArray = lineArray[i].Split('\t');
            // A blank line splits into a single empty field, so parsing stops there and later
            // lines are ignored.
            if (_dataArray.Length == 1 && _dataArray[0] == string.Empty)
            {
                break;
            }

            CfgDrawPosVo configCfgStoreVo = new CfgDrawPosVo(_dataArray);
            _datapool.Add(configCfgStoreVo);
        }
    }

    public CfgDrawPosVo GetConfigDrawPosVo(int id)
    {
        // Rows appended by repeated AddData calls are searched too; with duplicate ids the
        // earliest row wins.
        return _datapool.Find(p => p.id == id);
    }
}
