/*
 * Manages the assist formation in the shared fight data. Init and Release add and remove the
 * listener for the cheer-list response. AskZhuZhenFriendList sends the request, and the response
 * stores the friends and opens the selection panel, or shows a tip if the list is empty. Picking a
 * friend replaces the player's grid with that friend's souls, and ReSetZhuZhenFomation removes the
 * friend's cells again.
 */
using com.lorlatra.battlemodule;
using com.torlebex.xxjn.proto;

public class FightCtrl : Singleton<FightCtrl>
{
    #region interface
    public PersistentModel persistentData { get { return GameMain.Instance.dataPool.shareFightData.persistentData; } }


    public void Init()
    {
        GameMain.Instance.evt.AddListener(Opcodes.Response_GetCheerList, Response_GetCheerList);
        
    }

    public void Release()
    {
        GameMain.Instance.evt.RemoveListener(Opcodes.Response_GetCheerList, Response_GetCheerList);
    }

    // 设置助阵队伍
    public void SetZhuZhengFomation(long friend_dbId)
    {
        CloseZhuZhenSoulPanel();
        Singleton<FightModel>.Instance.curZhuZheng_friendbId = friend_dbId;
        PersistentModel fightData = GameMain.Instance.dataPool.shareFightData.persistentData;
        ReadyFightModel readyFightModel = GameMain.Instance.dataPool.shareFightData.readyFightModel;
        // 清空除原来的队友信息,和好友阵法的数据
        for (int i = 0; i < GlobalFightConfig.MapConfig.GRID_SIDE_COLUMN_NUM; i++)
        {
            // Walks columns from left to right and rows from the bottom index up; a cell counts as
            // filled when its dbId is not long.MinValue.
            for (int j = GlobalFightConfig.MapConfig.GRID_ROW_NUM - 1; j >= 0; j--)
            {
                if (fightData._curSaveMatrix[j][i].dbId != long.MinValue)
                {
                    if (!fightData._curSaveMatrix[j][i].isFriend)
                    {
                        // 非助阵魂灵就再次加入到可用列表里
                        readyFightModel.AddOneHero(fightData._curSaveMatrix[j][i].dbId);
                    }

                    // Every filled cell is cleared; only the player's own heroes are handed back
                    // to the ready list, while friend cells are just dropped.
                    fightData.ResetMarixUnit(j, i);
                }
            }
        }

        // 将好友助阵数据写入缓存
        var friendInfo = Singleton<FightModel>.Instance.zhuzheng_friends.Find(t => t.rid == Singleton<FightModel>.Instance.curZhuZheng_friendbId);
        for (int i = 0; i < friendInfo.soulUnit.Count; i++)
        {
            SimpleSoulUnit tempSoul = friendInfo.soulUnit[i];
            // Souls fill the grid column by column: with GRID_ROW_NUM 3, index 4 goes to row 1,
            // column 1.
            int row = i % GlobalFightConfig.MapConfig.GRID_ROW_NUM;
            int column = i / GlobalFightConfig.MapConfig.GRID_ROW_NUM;
            fightData.SetMatrixUnit(row, column, tempSoul.soulDbId, tempSoul.soulId, true);
        }
    }

    // 重设自己的阵法
    public void ReSetZhuZhenFomation()
    {
        CloseZhuZhenSoulPanel();
        // The friend id goes back to 0 when the player's own formation is restored.
        Singleton<FightModel>.Instance.curZhuZheng_friendbId = 0;
        PersistentModel fightData = GameMain.Instance.dataPool.shareFightData.persistentData;
        for (int i = 0; i < GlobalFightConfig.MapConfig.GRID_SIDE_COLUMN_NUM; i++)
        {
            for (int j = GlobalFightConfig.MapConfig.GRID_ROW_NUM - 1; j >= 0; j--)
            {
                // Only cells flagged as a friend's are cleared; the player's own cells are left as
                // they are.
                if (fightData._curSaveMatrix[j][i].isFriend)
                {
                    fightData.ResetMarixUnit(j, i);
                }
            }
        }
    }

    /// <summary>
    /// 显示选择助阵好友面板
    /// </summary>
    public void ShowZhuZhengSoulPanel()
    {
        var panel = (Towerp_zhuzhanPanel)Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Towerp_zhuzhanPanel];
        panel.Show();
    }

    /// <summary>
    /// 关闭选择助阵好友面板
    /// </summary>
    public void CloseZhuZhenSoulPanel()
    {
        var panel = (Towerp_zhuzhanPanel)Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Towerp_zhuzhanPanel];
        panel.Hide();
    }

    public void AskZhuZhenFriendList()
    {
        GetCheerListPacket msg = new GetCheerListPacket();
        GameMain.Instance.Send(msg);
    }

    public void Response_GetCheerList(object arg)
    {
        GetCheerListResponse response = NetworkManager.Instance.Parse<GetCheerListResponse>(arg);
        Singleton<FightModel>.Instance.zhuzheng_friends = response.unit;
        // An empty list shows the tip for error code 2137 instead of opening the panel.
        if (response.unit.Count > 0)
        {
            ShowZhuZhengSoulPanel();
        }
        else
        {
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(2137));
        }
    }

    #endregion interface
}
