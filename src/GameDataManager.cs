/*
 * Loads and saves the per-player settings record as an XML file in the app's persistent data
 * folder, then sends push notices based on those settings. Init must run after login because the
 * file name comes from the logged-in player's id. Init builds a default record stamped with this
 * device's id before it calls Load. Load keeps the file's contents only when the stored key
 * matches that id, so a file written on another device leaves the defaults in place.
 */
using System;

using UnityEngine;

public class GameDataManager : Singleton<GameDataManager>
{
    public enum SpeedRate
    {
        ONE = 1,
        TWO = 2
    }
    public enum CurMotherShipMode
    {
         none,
         auto
    }
    private string dataFileName;
    XmlSaver xs = new XmlSaver();

    #region 成员变量
    //系统登录后保存数据到当前数据结构中
    public GameData gameData;
    #endregion
    
    #region 用户切换或者系统退出后需要重新加载的 初始化函数

    public void Init()
    {
        dataFileName = GameTools.GetArrStringToString(new string[]{Singleton<DataPool>.Instance.loginVo.player.playerId.ToString(), ".dat"});
        gameData = new GameData();
        gameData.key = SystemInfo.deviceUniqueIdentifier;
        Load();
    }

    #endregion

    #region XML跟据文件是否存在初始化数据
    public void Save()
    {
        String Xml = Application.persistentDataPath + "/" + dataFileName;
        String content = xs.SerializeObject(gameData, typeof(GameData));
        xs.CreateXML(Xml, content);
    }
    public void Load()
    {
        String Xml = Application.persistentDataPath + "/" + dataFileName;
        if (xs.hasFile(Xml))
        {
            String content = xs.LoadXML(Xml);
            GameData data = xs.DeserializeObject(content, typeof(GameData)) as GameData;
            //加上保证数据不被串改机制
            if (data.key == gameData.key)
            {
                gameData = data;
            }
        }
        else if (gameData != null)
        {
            // When no file exists yet, the defaults are written out, so the next Load finds a
            // file.
            Save();
        }

		if (GameTools.GetRubyReminderView(RubyType.DIAMOND_MANU))
		{
            PlatformManager.sendNotice(GameDataManager.Instance.gameData.bNoticeBuildFreeEnable,51586);
		}
		if (GameTools.GetRubyReminderView(RubyType.ENERGY))
		{
            PlatformManager.sendNotice(GameDataManager.Instance.gameData.bNoticeEnergySupplyEnable, 51587);
		}
		if (GameTools.GetRubyReminderView(RubyType.EXPEDITION))
		{
            PlatformManager.sendNotice(GameDataManager.Instance.gameData.bNoticeExpeditionCompleteEnable, 51589);
		}

		// The energy-full notice is sent once current energy reaches the shown limit for the
		// role's level, and also when energy is above that limit.
		if (GameMain.Instance.dataPool.roleInfo.energy >=Formula.GetCurShowEnergyLimit(GameMain.Instance.dataPool.roleInfo.level ))
		{
            PlatformManager.sendNotice(GameDataManager.Instance.gameData.bNoticeEnergyFullEnable,51588);
		}
    }
    #endregion

    #region 工具
    private static String GetDataPath()
    {
        return Application.persistentDataPath;
	}
    #endregion
}
