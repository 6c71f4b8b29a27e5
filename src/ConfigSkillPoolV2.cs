/*
 * Loads skill value rows into a dictionary keyed by each row's id.
 */
using System.Collections.Generic;

public class ConfigSkillPoolV2 {

    public Dictionary<int, cfg_skill_value> _datapoolv2;

	public ConfigSkillPoolV2()
    {
        _datapoolv2 = new Dictionary<int, cfg_skill_value>();
	}

	public void AddData(string[] lineArray)
    {
        for (int i = 1; i < lineArray.Length; i++)
        {
            lineArray[i] = lineArray[i].Replace("\r", string.Empty);

            string[] content = lineArray[i].Split('\t');
            if (content.Length == 1 && content[0] == string.Empty)
            {
                return;
            }

            cfg_skill_value vo = new cfg_skill_value(content);
            // A repeated id makes Dictionary.Add throw, ending the load with the rows before it
            // already stored.
            _datapoolv2.Add(vo.id, vo);
        }
    
	}
}
