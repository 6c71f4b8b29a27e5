using System.Collections;
using UnityEngine;
using com.lorlatra.battlemodule;

/// <summary>
/// The hero portrait shown while an own hero's active skill holds the fight paused: set shows it,
/// and showTime seconds later it hides and broadcasts lihuiFinish with [heroId, side, skill name],
/// on which the waiting skill resumes (HeroSkill.OnLihuiFinish).
/// </summary>
public class LiHuiControl : MonoBehaviour
{
    public int heroId;
    public SideType sideType;
    public string skillName;
    public float showTime = 1.5f;

    public void set(int heroId, SideType sideType, string skillName)
    {
        this.heroId = heroId;
        this.sideType = sideType;
        this.skillName = skillName;
        gameObject.SetActive(true);
        Invoke("Finish", showTime);
    }

    public void Finish()
    {
        gameObject.SetActive(false);
        Messenger.Broadcast<ArrayList>(NotiConst.lihuiFinish, new ArrayList { heroId, sideType, skillName });
    }
}
