/// <summary>
/// Holds the background-music folder path and per-scene track name strings; both main-scene bounds
/// are 1, and arena and military share "30".
/// </summary>
public class AudioDefine
{
	public AudioDefine (){
		
	}

	public static string bg_prePath = "Music/BgMusic";

    public static int mainScene_min = 1;
    public static int mainScene_max = 1;
    public static string path_mainScene = "1";
    public static string path_mainScene_V2 = "2";
    public static string path_arena = "30";
    public static string path_ectype = "40";
    public static string path_event = "50";
    public static string path_tower = "60";
    public static string path_Boss = "70";
    public static string path_Military = "30";

}
