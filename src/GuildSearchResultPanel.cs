/*
 * Shows the single guild found by a search, using the same guild list item as the random list. On
 * each enable, initView wraps searchedGuild in a one-entry list and spawns it into the first grid.
 * The button named Sprite closes the panel, and mask is matched but does nothing.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using com.torlebex.xxjn.proto;
using Core;
    public class GuildSearchResultPanel:PanelUnit 
    {
        public override void InitWidget() 
        {
            foreach (GameObject go in basePanel.btns)
            {
                UIEventListener.Get(go).onClick += BtnClick;
            }
        }

        public override void OnEnable() 
        {
            initView();
        }

        public void initView() 
        {
            System.Collections.Generic.List<SimpleUnionUnit> DataList = new List<SimpleUnionUnit>();
            // searchedGuild is added even when it is null, so the grid always receives exactly one
            // entry.
            DataList.Add(GameMain.Instance.dataPool.mGuildManager.mGuildModel.searchedGuild);
            string resPath = UI.DragItem.prePath + "/" + UI.DragItem.guildListItem;
            System.Collections.ArrayList aList = new System.Collections.ArrayList();
            for (int i = 0; i < DataList.Count; i++)
            {
                aList.Add(DataList[i]);
            }
            GameMain.Instance.StartCoroutine(NGUITools.SpawnDragItems(basePanel.grid[0], aList, resPath, 1, null, null, true));
        }

        public void BtnClick(GameObject obj) 
        {
            switch (obj.name)
            {
                case "Sprite":
                    GameTools.ClosePanelID(PANEL_ID.Guild_Search_Result_Panel);
                    break;
                case "mask":
                    break;
            }
        }

    }
