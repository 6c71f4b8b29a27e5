/*
 * Loads the tab-separated active skill view table into _datapool, one cfg_active_skill_view per
 * line after the header.
 */
using System.Collections.Generic;

public class ConfigActiveSkillViewPoolV2 {

    public List<cfg_active_skill_view> _datapool;

	public ConfigActiveSkillViewPoolV2()
    {
        _datapool = new List<cfg_active_skill_view>();
	}

	public void AddData(string[] lineArray)
    {
        for (int i = 1; i < lineArray.Length; i++)
        {
            lineArray[i] = lineArray[i].Replace("\r", string.Empty);

            // The cleaned line is written back into the caller's array; an empty one stops the
            // load for good.
            string[] content = lineArray[i].Split('\t');
            if (content.Length == 1 && content[0] == string.Empty)
            {
                return;
            }

            cfg_active_skill_view vo = new cfg_active_skill_view(content);
            _datapool.Add( vo );
        }
    
	}
}
