/*
 * Keeps ship skills in a list and finds them by database id or skill id, each lookup returning the
 * first match or null.
 */
using UnityEngine;
using System.Collections.Generic;

public class ShipSkillMgr : Singleton<ShipSkillMgr>
{
    public List<ShipSkill> skills;
    public ShipSkillMgr()
    {
        Init();
    }
  
    public void Init()
    {
        skills = new List<ShipSkill>();
    }

    public ShipSkill GetByDBID(long dbId)
    {
     return  skills.Find( t => t.shipSkillDbId == dbId);   
    }

    public ShipSkill GetBySkillID(int skillId)
    {
        return skills.Find(t => t.shipSkillId == skillId);
    }

    public void Remove(long dbId)
    {
       ShipSkill skill = skills.Find( t => t.shipSkillDbId == dbId );
       // Only the first skill with this database id is removed.
       skills.Remove(skill);
    }
}
