/*
 * Parses a tab-separated table into cfg_ship_buff rows stored in a public dictionary keyed by each
 * row's id.
 */
using System.Collections.Generic;

public class ConfigShipBuffPool
{
    public Dictionary<int, cfg_ship_buff> _datapool;

    public ConfigShipBuffPool()
    {
        _datapool = new Dictionary<int, cfg_ship_buff>();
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

			cfg_ship_buff cfgShipBuff = new cfg_ship_buff (_dataArray);
				
			// Dictionary.Add throws ArgumentException when an id repeats, so every id must be
			// unique across all AddData calls.
			_datapool.Add (cfgShipBuff.id, cfgShipBuff);
        }
    }
}
