/*
 * Shows a list of random guilds from the cached guildRandomList and lets the player request a new
 * one. OnEnable copies the cached entries into an ArrayList. It then spawns one guild list item
 * per entry into the first grid, through a coroutine started on GameMain.
 */
using UnityEngine;
using System.Collections;
using com.torlebex.xxjn.proto;
using Core;


    public class GuildRandomListPanel:PanelUnit 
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
            initRandomGuildList();
        }

        public void getRandomGuildList() 
        {
            GGameMsgProcess.GetInstance().SendMessageGetRandomGuildList();
        }
        public void initRandomGuildList()
        {
            System.Collections.Generic.List<SimpleUnionUnit> DataList = GameMain.Instance.dataPool.mGuildManager.mGuildModel.guildRandomList;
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
                    // A new list is requested only while isCanRandomGuild is set; otherwise the
                    // tip for text 4013 appears. This method never rebuilds the grid itself.
                    if (Singleton<GuildModel>.Instance.isCanRandomGuild)
                    {
                        getRandomGuildList();
                    }
                    else 
                    {
                        Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(4013), 0f, false);
                    }
                    break;
                case "BtnClose":
                    GameTools.ClosePanelID(PANEL_ID.Guild_RandomList_Panel);
                    break;

            }
        }

    }
