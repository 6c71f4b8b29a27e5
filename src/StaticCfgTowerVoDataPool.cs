/*
 * Reads the tower table into configs as CfgNtowerVo rows, one per line after the header.
 */
using System.Collections.Generic;

public class StaticCfgTowerVoDataPool {

    public List<CfgNtowerVo> configs = new List<CfgNtowerVo>();

    public void AddData(string[] lineArray)
    {
        for (int i = 1; i < lineArray.Length; i++)
        {
            lineArray[i] = lineArray[i].Replace("\r", string.Empty);

            string[] content = lineArray[i].Split('\t');
            // Parsing stops at the first empty line.
            if (content.Length == 1 && content[0] == string.Empty)
            {
                return;
            }

            CfgNtowerVo vo = new CfgNtowerVo(content);
            configs.Add(vo);
        }
    }
}
