/*
 * Keeps VIP rows and offers lookups by id, by list position, the highest id, and the whole list.
 */
using System.Collections.Generic;
using System.Linq;

public class ConfigVipPool {

    public List<CfgVipVo> _datapool;

	public ConfigVipPool()
    {
        _datapool = new List<CfgVipVo>();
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

            CfgVipVo vo = new CfgVipVo(content);
            _datapool.Add(vo);
        }
    
	}

    public CfgVipVo GetConfigVipVo(int id)
    {
        return _datapool.Find(p => p.id == id);
    }
    /// <summary>
    /// 根据VIP等级 返回在表格中的坐标 ，没有返回-1
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public int GetVipId_Index(int id)
    {
        // Find picks the first row with the id, then IndexOf reports that row's position in the
        // list.
        return _datapool.IndexOf(_datapool.Find(t=>t.id == id));
    }
    /// <summary>
    /// 最大的VIP值
    /// </summary>
    public int MaxVipLevel
    {
        // Sorts all rows by id on each read: ids 0 to 15 give 15. An empty table makes First
        // throw.
        get { return _datapool.OrderByDescending(t => t.id).First().id; }
    }
    
    public List<CfgVipVo> GetList()
    {
        // Returns the pool's own list, so changes to it affect every lookup here.
        return _datapool;
    }
}
