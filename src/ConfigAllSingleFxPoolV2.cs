/*
 * Builds _datapool from the tab-separated single effect table, one cfg_all_single_fx per data line
 * in file order.
 */
using System.Collections.Generic;

public class ConfigAllSingleFxPoolV2 {

    public List<cfg_all_single_fx> _datapool;

	public ConfigAllSingleFxPoolV2()
    {
        _datapool = new List<cfg_all_single_fx>();
	}

	public void AddData(string[] lineArray)
    {
        for (int i = 1; i < lineArray.Length; i++)
        {
            lineArray[i] = lineArray[i].Replace("\r", string.Empty);

            string[] content = lineArray[i].Split('\t');
            // A line that is empty after removing \r ends the read; rows below it are not loaded.
            if (content.Length == 1 && content[0] == string.Empty)
            {
                return;
            }

            cfg_all_single_fx vo = new cfg_all_single_fx(content);
            _datapool.Add( vo );
        }
    
	}
}
