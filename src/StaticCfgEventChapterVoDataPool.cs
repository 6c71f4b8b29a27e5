/*
 * Parses event chapter rows into configs as CfgEventChapterVo objects in file order, with no
 * lookup here.
 */
using System.Collections.Generic;

public class StaticCfgEventChapterVoDataPool {

    public List<CfgEventChapterVo> configs = new List<CfgEventChapterVo>();

    public void AddData(string[] lineArray)
    {
        for (int i = 1; i < lineArray.Length; i++)
        {
            lineArray[i] = lineArray[i].Replace("\r", string.Empty);

            string[] content = lineArray[i].Split('\t');
            // An empty line ends the load; later lines are ignored.
            if (content.Length == 1 && content[0] == string.Empty)
            {
                return;
            }

            CfgEventChapterVo vo = new CfgEventChapterVo(content);
            configs.Add(vo);
        }
    }
}
