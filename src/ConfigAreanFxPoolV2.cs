/*
 * Fills _datapool with cfg_area_fx rows parsed from a tab-separated table whose first line is a
 * header.
 */
using System.Collections.Generic;

public class ConfigAreanFxPoolV2 {

    public List<cfg_area_fx> _datapool;

	public ConfigAreanFxPoolV2()
    {
        _datapool = new List<cfg_area_fx>();
	}

	public void AddData(string[] lineArray)
    {
        // Parsing begins at index 1, and the first blank line returns early, leaving later lines
        // unread.
        for (int i = 1; i < lineArray.Length; i++)
        {
            lineArray[i] = lineArray[i].Replace("\r", string.Empty);

            string[] content = lineArray[i].Split('\t');
            if (content.Length == 1 && content[0] == string.Empty)
            {
                return;
            }

            cfg_area_fx vo = new cfg_area_fx(content);
            _datapool.Add( vo );
        }
    
	}
}
