/*
 * Holds the rows of a tab-separated constants table as CfgConstVo objects; AddData fills the list
 * and GetCfgConstVo searches it by id.
 */
using System.Collections.Generic;

public class CfgConstVoPool {

    public List<CfgConstVo> _datapool;

	public CfgConstVoPool()
    {
        _datapool = new List<CfgConstVo>();
	}

	public void AddData(string[] lineArray)
    {
        // Row 0 is the header, so parsing starts at 1; a fully blank line ends the load and any
        // later lines are ignored.
        for (int i = 1; i < lineArray.Length; i++)
        {
            lineArray[i] = lineArray[i].Replace("\r", string.Empty);

            string[] content = lineArray[i].Split('\t');
            if (content.Length == 1 && content[0] == string.Empty)
            {
                return;
            }

            CfgConstVo vo = new CfgConstVo(content);
            _datapool.Add(vo);
        }
    
	}

    public CfgConstVo GetCfgConstVo(int id)
    {
        return _datapool.Find(p => p.id == id);
    }
}
