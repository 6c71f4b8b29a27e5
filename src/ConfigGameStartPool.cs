/*
 * Parses game-start rows from tab-separated lines and finds one by id.
 */
using System.Collections.Generic;

public class ConfigGameStartPool
{
    private List<CfgGameStartVo> _datapool;
    public ConfigGameStartPool()
    {
        _datapool = new List<CfgGameStartVo>();
    }

    public void AddData(string[] lineArray)
    {
        for (int i = 1; i < lineArray.Length; i++)
        {
            // Removing \r lets files with CRLF endings parse like LF ones.
            lineArray[i] = lineArray[i].Replace("\r", string.Empty);
            var poolArray = lineArray[i].Split('\t');

            // An empty line stops the loop; later lines are not read.
            if (poolArray.Length == 1 && poolArray[0] == string.Empty)
                return;

            CfgGameStartVo vo = new CfgGameStartVo(poolArray);
            _datapool.Add(vo);
        }
    }
    public CfgGameStartVo GetGameStartVo(int id)
    {
        // Null when no id matches.
        return _datapool.Find(delegate(CfgGameStartVo p){ return p.id == id;} );
    }
}
