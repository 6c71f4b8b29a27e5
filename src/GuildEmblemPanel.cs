/*
 * Lists every guild emblem from static config in a scrolling wrap list, with a button that closes
 * the panel. OnEnable clears and refills argList, and InitItem reads it by negating the wrap
 * index, so the list runs from index 0 down to a negative minimum.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using com.torlebex.xxjn.proto;
using System;
using Core;

    public class GuildEmblemPanel:PanelUnit 
    {
        private UIWrapContent wrapContent;
        private ArrayList argList = new ArrayList();

        public override void InitWidget() 
        {
            foreach (GameObject go in basePanel.btns)
            {
                UIEventListener.Get(go).onClick += BtnClick;
            }
            wrapContent = basePanel.grid[0].GetComponent<UIWrapContent>();
            wrapContent.onInitializeItem = InitItem;
        }
        public override void OnEnable() 
        {
            argList.Clear();
            initEmblemList();
        }

        public void initEmblemList() 
        {
            System.Collections.Generic.List<CfgUnionEmblemVo> emblemList = GameMain.Instance.staticDataPool.configUnionEmblemPool.GetList();
            for (int i = 0; i < emblemList.Count; i++)
            {
                argList.Add(emblemList[i]);
            }
            // The wrap range is negative. With 5 emblems minIndex is -4 and maxIndex 0, and
            // InitItem turns index -3 into argList[3]. With one emblem minIndex is -1, and
            // InitItem hides that extra slot.
            if (argList.Count - 1 == 0)
            {
                wrapContent.minIndex = -1;
                wrapContent.maxIndex = 0;
            }
            else
            {
                wrapContent.minIndex = -(argList.Count - 1);
                wrapContent.maxIndex = 0;
            }
            wrapContent.enabled = true;
        }
        public void BtnClick(GameObject obj) 
        {
            switch (obj.name)
            {
                case "btnClose":
                    GameTools.ClosePanelID(PANEL_ID.Guild_Emblem_Panel);
                    break;
            }
        }

        private void InitItem(GameObject go, int wrapIndex, int nIndex)
        {
            // A slot whose negated index falls past the end of the list is hidden instead of
            // filled.
            if (-nIndex < argList.Count)
            {
                go.SetActive(true);
                go.GetComponent<EmblemListItrm>().InitModel(argList[-nIndex]);
            }
            else
            {
                go.SetActive(false);
            }
        }



    }
