/*
 * Loads arena title rows into configs and returns the row whose id equals a given title value.
 */
using System.Collections.Generic;

 

public class StaticCfgArenaTitleVoDataPool {

    public List<CfgArenaTitleVo> configs = new List<CfgArenaTitleVo>();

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

            CfgArenaTitleVo vo = new CfgArenaTitleVo(content);
            configs.Add(vo);
        }
    }

    public CfgArenaTitleVo curTitleReward(int title)
    {
        // The title argument is compared with each row's id; the first match is returned, or the
        // default.
        return configs.Find(t => t.id == title);
    }
}
