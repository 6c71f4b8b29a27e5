/*
 * Draws a minimap of the guild fight. Each hero in GuildModel.Instance.inBattleHeroModels gets a
 * cloned job icon on the line object matching its pos_idx, placed horizontally by the hero's world
 * x. Start creates the icons and Update moves them every frame, both walking the same model lists,
 * and curSoulInWar links each hero to its icon by pos_idx and dbId. A hero that reaches Update
 * without an icon makes the lookup throw, so a hero joining after Start needs AddJobLabelToLine
 * before the next frame, and a leaving hero needs RemoveJobLabelToLine. UpdataJobAntiBg and
 * ResetJobAntiBg toggle a highlight on enemy icons of the type the given hero counters.
 */
using UnityEngine;
using System.Collections.Generic;
using com.lorlatra.battlemodule;
using CyraNia.Resource;
using DG.Tweening.Core;


public class GuildFightLittleMap : MonoBehaviour {

    /// <summary>
    /// Width of the icon track; it equals rightPosX minus leftPosX (190 - (-190) = 380), so
    /// computed positions fall between the two edges.
    /// </summary>
    public const float maxRange = 380f;
    public const float leftPosX = -190f;
    public const float rightPosX = 190f;

    /// <summary>
    /// Line containers indexed by a hero's pos_idx; a pos_idx outside the array throws
    /// IndexOutOfRangeException in AddJobLabelToLine.
    /// </summary>
    public GameObject[] lines;

    public UISprite soulJob;

    //当前出场机娘 key：线路 value：机娘DBId对应的职业图标

    public Dictionary<int, Dictionary<long, UISprite>> curSoulInWar = new Dictionary<int, Dictionary<long, UISprite>>();

	// Use this for initialization
	void Start () {

        foreach (List<GuildFightHeroModel> heroLine in GuildModel.Instance.inBattleHeroModels.Values)
        {
            foreach (GuildFightHeroModel heroModel in heroLine)
            {
                AddJobLabelToLine(heroModel);
            }
        }
       
	}

    void Update()
    {
        foreach (List<GuildFightHeroModel> heroLine in GuildModel.Instance.inBattleHeroModels.Values)
        {
            foreach (GuildFightHeroModel heroModel in heroLine)
            {
                UpdataJobLabelToLine(heroModel);
            }
        }
    }

    public void AddJobLabelToLine(GuildFightHeroModel heroModel)
    {
        if (!curSoulInWar.ContainsKey(heroModel.pos_idx))
        {
            curSoulInWar[heroModel.pos_idx] = new Dictionary<long, UISprite>();
        }

        UISprite uiSpr = GameObject.Instantiate(soulJob) as UISprite;
        if (uiSpr != null)
        {
            // Instantiate copies the template's active state, so the clone is activated
            // explicitly.
            uiSpr.gameObject.SetActive(true);
            Transform tran = uiSpr.transform;
            tran.parent = lines[heroModel.pos_idx].transform;
            // Assigning transform.parent keeps the world scale, so the local scale is reset to the
            // template's to keep icons the same size on every line.
            tran.localScale = soulJob.transform.localScale;
            // World x is scaled into the track: x at a quarter of WAR_MAX_RANG gives 0.25 * 380 -
            // 190 = -95, x = 0 gives the left edge -190 and x = WAR_MAX_RANG the right edge 190;
            // values outside 0..WAR_MAX_RANG land past the edges.
            tran.localPosition = new Vector3((heroModel.transform.position.x) / GlobalFightConfig.GuildResWarMapConfig.WAR_MAX_RANG * maxRange + leftPosX, 0, 0);

            //敌军
            if (heroModel.isEnemy)
            {
                // Enemies show the right-hand background and own heroes the left-hand one; the
                // counter highlight starts hidden either way.
                tran.Find("jobBgR").gameObject.SetActive(true);
                tran.Find("antiBg").gameObject.SetActive(false);
                tran.Find("jobBgL").gameObject.SetActive(false);
            }
            else
            {
                tran.Find("jobBgR").gameObject.SetActive(false);
                tran.Find("antiBg").gameObject.SetActive(false);
                tran.Find("jobBgL").gameObject.SetActive(true);
            }
        }
        GameTools.ShowSoulJobIcon(uiSpr, (BingZhongType)heroModel.heroVo.type);

        DG.Tweening.Core.Debugger.Log("AddJobLabelToLine line :  "+ heroModel.pos_idx+ "dbid : " + heroModel.dbId);

         // A second add for the same line and dbId replaces the stored reference.
         curSoulInWar[heroModel.pos_idx][heroModel.dbId] = uiSpr; 



    }

    public void RemoveJobLabelToLine(GuildFightHeroModel heroModel)
    {
        DG.Tweening.Core.Debugger.Log("RemoveJobLabelToLine line :  " + heroModel.pos_idx + "dbid : " + heroModel.dbId);

        // Needs an icon stored under both pos_idx and dbId, otherwise the indexer throws
        // KeyNotFoundException.
        GameObject.Destroy(curSoulInWar[heroModel.pos_idx][heroModel.dbId].gameObject);
        curSoulInWar[heroModel.pos_idx].Remove(heroModel.dbId);
    }

    public void UpdataJobLabelToLine(GuildFightHeroModel heroModel)
    {
        curSoulInWar[heroModel.pos_idx][heroModel.dbId].transform.localPosition = new Vector3((heroModel.transform.position.x) / GlobalFightConfig.GuildResWarMapConfig.WAR_MAX_RANG * maxRange + leftPosX, 0, 0);
    }

    public void UpdataJobAntiBg(GuildFightHeroModel heroModel)
    {
        // Lights antiBg on every enemy icon whose type is the one the given hero counters;
        // ResetJobAntiBg with the same hero clears exactly that set.
        BingZhongType antiType = getAntiType(heroModel.heroVo);
        foreach (List<GuildFightHeroModel> heroLine in GuildModel.Instance.inBattleHeroModels.Values)
        {
            foreach (GuildFightHeroModel curheroModel in heroLine)
            {
                if (curheroModel.heroVo.type == (int)antiType && curheroModel.isEnemy)
                {
                  curSoulInWar[curheroModel.pos_idx][curheroModel.dbId].transform.Find("antiBg").gameObject.SetActive(true);
                }
            }
        }
    }

    public void ResetJobAntiBg(GuildFightHeroModel heroModel)
    {
        BingZhongType antiType = getAntiType(heroModel.heroVo);
        foreach (List<GuildFightHeroModel> heroLine in GuildModel.Instance.inBattleHeroModels.Values)
        {
            foreach (GuildFightHeroModel curheroModel in heroLine)
            {
                if (curheroModel.heroVo.type == (int)antiType && curheroModel.isEnemy)
                {
                    curSoulInWar[curheroModel.pos_idx][curheroModel.dbId].transform.Find("antiBg").gameObject.SetActive(false);
                }
            }
        }
    }

    public BingZhongType getAntiType(ConfigHeroVo heroVo)
    {
        // Two three-way cycles: gedou to tuji to zhuangjia back to gedou, and zhiyuan to juji to
        // sheji back to zhiyuan. Any other type returns all, which the highlight methods match
        // only when an enemy's type value equals all.
        switch ((BingZhongType)heroVo.type)
        {
            case BingZhongType.gedou:
                return BingZhongType.tuji;
            case BingZhongType.tuji:
                return BingZhongType.zhuangjia;
            case BingZhongType.zhuangjia:
                return BingZhongType.gedou;
            case BingZhongType.zhiyuan:
                return BingZhongType.juji;
            case BingZhongType.sheji:
                return BingZhongType.zhiyuan;
            case BingZhongType.juji:
                return BingZhongType.sheji;
            default://魔法
                return BingZhongType.all;
        }
    }
}
