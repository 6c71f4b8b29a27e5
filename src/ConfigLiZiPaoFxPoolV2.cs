/*
 * Fills _datapool with cfg_lizi_fx rows parsed from a tab-separated table after its header line.
 */
using System.Collections.Generic;

public class ConfigLiZiPaoFxPoolV2 {

    public List<cfg_lizi_fx> _datapool;

	public ConfigLiZiPaoFxPoolV2()
    {
        _datapool = new List<cfg_lizi_fx>();
	}

	public void AddData(string[] lineArray)
    {
        for (int i = 1; i < lineArray.Length; i++)
        {
            lineArray[i] = lineArray[i].Replace("\r", string.Empty);

            // Lines are split on tabs only; a blank line ends the load and later ones are skipped.
            string[] content = lineArray[i].Split('\t');
            if (content.Length == 1 && content[0] == string.Empty)
            {
                return;
            }

            cfg_lizi_fx vo = new cfg_lizi_fx(content);
            _datapool.Add( vo );
        }
    
	}
}
