/*
 * Reads the invoker single effect table into _datapool as cfg_invoker_single_fx rows, one per data
 * line.
 */
using System.Collections.Generic;

public class ConfigInvokerSingleFxPoolV2 {

    public List<cfg_invoker_single_fx> _datapool;

	public ConfigInvokerSingleFxPoolV2()
    {
        _datapool = new List<cfg_invoker_single_fx>();
	}

	public void AddData(string[] lineArray)
    {
        // The loop skips the header and returns at the first empty line, so no later rows load.
        for (int i = 1; i < lineArray.Length; i++)
        {
            lineArray[i] = lineArray[i].Replace("\r", string.Empty);

            string[] content = lineArray[i].Split('\t');
            if (content.Length == 1 && content[0] == string.Empty)
            {
                return;
            }

            cfg_invoker_single_fx vo = new cfg_invoker_single_fx(content);
            _datapool.Add( vo );
        }
    
	}
}
