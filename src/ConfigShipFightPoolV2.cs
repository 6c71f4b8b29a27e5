/*
 * Parses a tab-separated table into cfg_ship_fight rows held in a public list; there is no lookup
 * method, so callers search _datapool themselves.
 */
using System.Collections.Generic;

public class ConfigShipFightPoolV2
{
    public List<cfg_ship_fight> _datapool;

    public ConfigShipFightPoolV2()
    {
        _datapool = new List<cfg_ship_fight>();
    }

    public void AddData(string[] lineArray)
    {
        // Every line after the header is parsed, up to the first blank line.
        for (int i = 1; i < lineArray.Length; i++)
        {
            // Removing the carriage return keeps CRLF files from leaving it on the last field.
            lineArray[i] = lineArray[i].Replace("\r", string.Empty);

            string[] _dataArray = lineArray[i].Split('\t');
            if (_dataArray.Length == 1 && _dataArray[0] == string.Empty)
            {
                break;
            }
            cfg_ship_fight cfgShipSolidernum = new cfg_ship_fight(_dataArray);
            _datapool.Add(cfgShipSolidernum);
        }
    }
}
