using UnityEngine;
/// <summary>
/// 管理工程内的常量、枚举、数据等
/// </summary>
public class AppConst
{
	public const int GameFrameRate = 60;

	public static bool FightDebugMode = false;//战斗调试模式 

	public static bool OpenJinChangCd = true;//仅弓兵生效，建造cd开关

	public static int level = 1;//战斗关卡记录
	public static int strengLv = 1;//怪物强度调整

	public static bool DebugSceneMode = false;//调试场景开关

	/// <summary>
	/// Static initializers read GameMain.Instance, so GameMain must be ready before AppConst is
	/// first touched; the flags pick one of three addresses.
	/// </summary>
	public static string ptIp = GameMain.Instance.isUsingHK?"203.0.113.10":GameMain.Instance.isUsingRENLEVEL?"203.0.113.11":"203.0.113.12";
	public static int ptPort = 2016;//2016

	/// <summary>
	/// Same choice of address as ptIp; only the port differs (2017 for the server list, 2016 for
	/// ptPort).
	/// </summary>
	public static string ptServerIp = GameMain.Instance.isUsingHK?"203.0.113.10":GameMain.Instance.isUsingRENLEVEL?"203.0.113.11":"203.0.113.12";
	public static int ptServerListPort = 2017;

	/// <summary>
	/// The activation report's host (GameStateManager), chosen by the same flags as ptIp.
	/// </summary>
	public static string collectIp = GameMain.Instance.isUsingHK?"203.0.113.3":GameMain.Instance.isUsingRENLEVEL?"203.0.113.2":"203.0.113.1";

	public static bool isTestGM = false; //true 表示不弹激活码对话框 直接可以使用 GM 临时功能


	// 聊天服务器
	public static string chatIp = "203.0.113.13";
	public static int chatPort = 0;

    //音乐音效
    public static float AudioVolume = 0.3f;

    //聊天请求
    public static float juhua_wait_timer = 2;

    public static float delay_for_reconnet = 15;

    public static int roleNameLimitLength=10;

    //随机取名限制
    public static int roleNameXingMustId = 20000;
    public static int roleNameMingMustId = 30000;
    
    //mainfest 下保存apk的默认路径 用于监听目录变动 app 更新流程
	public static string apkName = "xxjt.apk";
    /// <summary>
    /// Built once at type initialization from Application.persistentDataPath; changing apkName
    /// later does not update this path.
    /// </summary>
    public static string download_apk_path = Application.persistentDataPath + "/" + apkName; 

    //空槽按照第三个替补来排序
    // 1.铜 2.银 3.金
    public static string first = "1";
    public static string second = "yin";
    public static string third = "tong";

    //虚拟关卡资源实例化后自动销毁的时间点
    public static int ResourceDestroyTime5 = 300;
    /// <summary>
    /// Seconds: 300 is 5 minutes and 600 is 10 minutes, matching Time_5 and Time_10.
    /// </summary>
    public static int ResourceDestroyTime10 = 600;

    /// <summary>
    /// Time_0, Time_5 and Time_10 line up with ResourceDestroyTime5 and ResourceDestroyTime10;
    /// Time_Perpetual keeps the instance alive.
    /// </summary>
    public enum ResourceInstantiateDestroyTimeType
    {
        Time_0 = 0,
        Time_5 = 1,
        Time_10 = 2,
        Time_Perpetual = 3,
    }

    public enum ResourceInstantiateModleType
    {
        Hero = 0,       //1000起
        DragHero = 1,       //2000起
    }

}
