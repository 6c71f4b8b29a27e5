/*
 * Stores ship skill level-up rows parsed from tab-separated lines and offers lookups by id, by
 * level, or the whole list.
 */
using System.Collections.Generic;

public class CfgShipSkillLevelUpPool
{
    private List<CfgShipSkillLevelUpVo> _datapool;

    public CfgShipSkillLevelUpPool()
    {
        _datapool = new List<CfgShipSkillLevelUpVo>();
    }

    public void AddData(string[] lineArray)
    {
        // Skips the header at index 0.
        for (int i = 1; i < lineArray.Length; i++)
        {
            lineArray[i] = lineArray[i].Replace("\r", string.Empty);
            var poolArray = lineArray[i].Split('\t');

            // A blank line ends loading early; later lines are not read.
            if (poolArray.Length == 1 && poolArray[0] == string.Empty)
                return;

            CfgShipSkillLevelUpVo vo = new CfgShipSkillLevelUpVo(poolArray);
            _datapool.Add(vo);
        }
    }

    public CfgShipSkillLevelUpVo GetShipSkillLevelUpVoById(int id)
    {
        return _datapool.Find((p) => { return p.id == id; });
    }

    public CfgShipSkillLevelUpVo GetShipSkillLevelUpVoByLevel(int level)
    {
        // Returns the first row with this level, or null.
        return _datapool.Find((p) => { return p.level == level; });
    }

    public List<CfgShipSkillLevelUpVo> getAllVo()
    {
        // Hands out the pool's own list, so changes made by callers affect later lookups.
        return _datapool;
    }
}
