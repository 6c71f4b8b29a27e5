/*
 * Shows one soul skill entry: InitModel takes the skill id from the first argument and looks up
 * its skill-value config. If the config is found, InitView switches the active or inactive marker,
 * and InitLabel fills the name, level, description, range and cooldown text.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Linq;

public class JiNengSoulOriginItem : DragItemPanel {

    public UILabel lableName;
    public UILabel labLevel;
    public UILabel labDesc;
    public UILabel labRange;
    public UILabel labCD;
    public UILabel labUnLockLevel;

    public GameObject lockSign;
    public GameObject goActive;
    public GameObject goNoActive;


    [HideInInspector]
    public int soulSkillId;

    cfg_skill_value cfgSkillValueVo;

    public override void InitModel(System.Object curargs)
    {
        object[] arg = (object[])curargs;
        soulSkillId = (int)arg[0];
        // The config key is the skill id times 100 plus 1, so id 123 reads key 12301.
        cfgSkillValueVo = GameMain.Instance.staticDataPool.configSkillPoolV2._datapoolv2[soulSkillId * 100 + 1];

        if (cfgSkillValueVo == null)
        {
            return;
        }
        InitView();
    }

    public void InitView()
    {
        if (cfgSkillValueVo.isActive == 1)
        {
            goActive.SetActive(true);
            goNoActive.SetActive(false);
        }
        else
        {
            goActive.SetActive(false);
            goNoActive.SetActive(true);
        }

        InitLabel();
    }

    public void InitLabel()
    {
        if (cfgSkillValueVo == null)
        {
            return;
        }
        lableName.text = cfgSkillValueVo.skillName;
        labLevel.text = GameTools.GetErrCodeText(501, cfgSkillValueVo.level.ToString());
        labDesc.text = cfgSkillValueVo.skillDescription;


        // arena_paramters is colon-separated and its first field is dropped; for "a:b:c" the list
        // is [b, c], and range text appears only when at least two fields remain.
        string[] arr_str = cfgSkillValueVo.arena_paramters.Split(':');

        List<string> arenaParametersList = arr_str.Where((t, index) => index > 0).ToList();

        if (arenaParametersList.Count > 1)
        {
            labRange.text = GameTools.GetErrCodeText(2049, arenaParametersList[0], arenaParametersList[1]);
        }
        else
        {
            labRange.text = string.Empty;
        }

        // A cooldown of zero or less leaves the CD label empty.
        if (cfgSkillValueVo.triggerCd <= 0)
        {
            labCD.text = string.Empty;
        }
        else
        {
            labCD.text = GameTools.GetErrCodeText(2050, cfgSkillValueVo.triggerCd.ToString());
        }
    }
}
