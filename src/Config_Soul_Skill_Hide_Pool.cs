/*
 * Parses hidden soul skill rows from tab-separated lines and finds the one belonging to a given
 * soul.
 */
using System.Collections.Generic;

public class Config_Soul_Skill_Hide_Pool
{
    /// <summary>
    /// Public, so callers can reach the rows directly.
    /// </summary>
    public List<Cfg_Soul_Skill_Hide> _datapool;

    public Config_Soul_Skill_Hide_Pool()
    {
        _datapool = new List<Cfg_Soul_Skill_Hide>();
    }

    public void AddData(string[] lineArray)
    {
        for (int i = 1; i < lineArray.Length; i++)
        {
            lineArray[i] = lineArray[i].Replace("\r", string.Empty);
            var poolArray = lineArray[i].Split('\t');

            if (poolArray.Length == 1 && poolArray[0] == string.Empty)
                return;

            Cfg_Soul_Skill_Hide vo = new Cfg_Soul_Skill_Hide(poolArray);
            _datapool.Add(vo);
        }
    }
    //根据将灵Id获取将灵隐藏技能Vo
    public Cfg_Soul_Skill_Hide GetSoulSkillHideVoById(int id)
    {
        // Compares against soul_id, not a row id; returns the first match or null.
        return _datapool.Find((t) =>
        {
            return t.soul_id == id;
        });
    }
}
