/*
 * Lists every hero the player owns, strongest first, in a wrap list for choosing a guild resource
 * defender. OnEnable clears both lists and calls updateView. updateView wraps each hero as a
 * SoulModel, sorts them with compare and stores each as a one-element object array for mSoulGrid.
 * The back button closes this panel and, if the resource defence panel is visible, sets its
 * sorting order to 1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Core;
using System;
using com.torlebex.xxjn.proto;
using System.Linq;

public class GuildResDefChooseHero:PanelUnit
{
    public GameObject backBtn;
    private UIWrapContent wrapContent;
    public List<SoulModel> listHasHero = new List<SoulModel>();

    private ArrayList argList = new ArrayList();

    public override void InitWidget()
    {
        // Only this back button is bound; it is found by path under mRoot, not taken from
        // basePanel.btns.
        backBtn = mRoot.transform.Find("fanghui/fanghuiB").gameObject;
        UIEventListener.Get(backBtn).onClick += BtnClick;
        wrapContent = basePanel.grid[0].GetComponent<UIWrapContent>();
        wrapContent.onInitializeItem = InitItem;
    }
    public override void OnEnable()
    {
        argList.Clear();
        listHasHero.Clear();
        updateView();
    }
    protected override void OnAddListener()
    {
    }
    protected override void OnRemoveListener()
    {
    }
    private void BtnClick(GameObject goObj)
    {
        switch (goObj.name)
        {
            case "fanghuiB":
                GameTools.ClosePanelID(PANEL_ID.Guild_ResDef_Choose_Hero_Panel);

                GuildResDefPanel script = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Guild_Res_Def_Panel] as GuildResDefPanel;
                if (script.isVisable)
                {
                    script.renderer.sortingOrder = 1;
                }
                break;
        }
    }

    private void updateView()
    {
        foreach (CacheSoul pSoul in GameMain.Instance.dataPool.herosDic.Values)
        {
            ConfigHeroVo validHero = GameMain.Instance.staticDataPool.configHeroPool.GetConfigHeroVo(pSoul.soulId);
            listHasHero.Add(new SoulModel(validHero, pSoul, SoulModel.State.has, SoulListType.GUILDRESDEF));
        }
        listHasHero.Sort(compare);
        foreach (SoulModel soulModel in listHasHero)
        {
            argList.Add(new object[] { soulModel });
        }
        wrapContent.minIndex = 0;
        // With a single hero maxIndex becomes 1, one past the list, and InitItem hides that slot;
        // otherwise the range covers indices 0 to Count-1.
        if (argList.Count - 1 == 0)
        {
            wrapContent.maxIndex = 1;
        }
        else
        {
            wrapContent.maxIndex = argList.Count - 1;
        }
        wrapContent.enabled = true;
    }

    /// <summary>
    /// Orders by battle power descending, then by level, then by id. For example, power 500 against
    /// 300 returns -1 so soul1 comes first; equal power with levels 40 and 50 returns 1 so soul2
    /// comes first.
    /// </summary>
    public int compare(SoulModel soul1, SoulModel soul2)
    {
        if (Formula.GetSoulBattlePower(soul1.cacheSoul.id) < Formula.GetSoulBattlePower(soul2.cacheSoul.id))
        {
            return 1;
        }
        else if (Formula.GetSoulBattlePower(soul1.cacheSoul.id) == Formula.GetSoulBattlePower(soul2.cacheSoul.id))
        {
            if (soul1.cacheSoul.level < soul2.cacheSoul.level)
            {
                return 1;
            }
            else if (soul1.cacheSoul.level == soul2.cacheSoul.level)
            {
                if (soul1.cacheSoul.id < soul2.cacheSoul.id)
                {
                    return 1;
                }
                else if (soul1.cacheSoul.id == soul2.cacheSoul.id)
                {
                    return 0;
                }
                else
                {
                    return -1;
                }
            }
            else 
            {
                return -1;
            }

        }
        else 
        {
            return -1;        
        }
    }
    private void InitItem(GameObject go, int wrapIndex, int nIndex)
    {
        if (nIndex < argList.Count)
        {
            go.SetActive(true);
            go.GetComponent<mSoulGrid>().InitModel(argList[nIndex]);
        }
        else
        {
            go.SetActive(false);
        }
    }

}
