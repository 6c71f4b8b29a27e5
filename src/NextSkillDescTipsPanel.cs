/*
 * Fills a tip showing the next level of a skill from its skill-value config, and closes itself
 * when the mark object is clicked.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class NextSkillDescTipsPanel : MonoBehaviour
{
    public UILabel labSkillName;
    public UILabel labSkillLevel;
    public UILabel labSkillDesc;
    public UILabel labSkillCDTime;
    public UILabel labSkillRange;

    public GameObject mark;

    public void InitView( cfg_skill_value nextCfgSkillValue)
    {
        labSkillName.text = nextCfgSkillValue.skillName;

        // Turns literal backslash-n sequences in the config text into real line breaks.
        labSkillDesc.text = nextCfgSkillValue.skillDescription.Replace("\\n", "\n");

        labSkillLevel.text = GameTools.GetErrCodeText(3139, nextCfgSkillValue.level.ToString());

        // The first colon field is dropped, and the next two fill the range template; with fewer
        // than two remaining, the label is emptied.
        string[] arr_str = nextCfgSkillValue.arena_paramters.Split(':');

        List<string> arenaParametersList = arr_str.Where((t, index) => index > 0).ToList();

        if (arenaParametersList.Count > 1)
        {
            labSkillRange.text = GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2049), arenaParametersList[0], arenaParametersList[1]);
        }
        else
        {
            labSkillRange.text = string.Empty;
        }

        if (nextCfgSkillValue.triggerCd <= 0)
        {
            labSkillCDTime.text = string.Empty;
        }
        else
        {
            labSkillCDTime.text = GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2050), nextCfgSkillValue.triggerCd.ToString());
        }

        UIEventListener.Get(mark).onClick = BtnMarkClick;
    }

    private void BtnMarkClick(GameObject go)
    {
        // Destroys the whole tip GameObject, not just the mark.
        Destroy(gameObject);
    }
}
