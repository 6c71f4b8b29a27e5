/*
 * Loads the ship skill view table into _datapool as cfg_shipskill_view rows in file order.
 */
using System.Collections.Generic;

public class ConfigShipSkillViewPoolV2 {

    public List<cfg_shipskill_view> _datapool;

	public ConfigShipSkillViewPoolV2()
    {
        _datapool = new List<cfg_shipskill_view>();
	}

	public void AddData(string[] lineArray)
    {
        for (int i = 1; i < lineArray.Length; i++)
        {
            // The \r removal is written back into the caller's array before the line is split on
            // tabs.
            lineArray[i] = lineArray[i].Replace("\r", string.Empty);

            string[] content = lineArray[i].Split('\t');
            if (content.Length == 1 && content[0] == string.Empty)
            {
                return;
            }

            cfg_shipskill_view vo = new cfg_shipskill_view(content);
            _datapool.Add( vo );
        }
    
	}
}
