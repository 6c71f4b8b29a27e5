/*
 * Reads tower event rows into configs as CfgTowerEventVo objects, one per line after the header.
 */
using System.Collections.Generic;
public class StatcCfgTowerEventVoDataPool {

    public List<CfgTowerEventVo> configs = new List<CfgTowerEventVo>();

    public void AddData(string[] lineArray)
    {
        for (int i = 1; i < lineArray.Length; i++)
        {
            lineArray[i] = lineArray[i].Replace("\r", string.Empty);

            string[] content = lineArray[i].Split('\t');
            // A wholly empty line returns early; rows beneath it are not added.
            if (content.Length == 1 && content[0] == string.Empty)
            {
                return;
            }

            CfgTowerEventVo vo = new CfgTowerEventVo(content);
            configs.Add(vo);
        }
    }

}
