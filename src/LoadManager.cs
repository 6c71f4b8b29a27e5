/*
 * Switches scenes by hiding the current scene, clearing TimeLine and all vp_Timer timers, and
 * storing the requested name in CurReadyLoadLevelName. It then always loads "PreLoadScene" rather
 * than the requested scene itself.
 */
using CyraNia;
using UnityEngine;
public class LoadManager
{
    public static string CurReadyLoadLevelName = string.Empty; //默认进入到什么场景
    /// <summary>
    /// 传递场景名称
    /// </summary>
    /// <param name="scName"></param>
    public static void LoadSceen(string scName)
    {
        Singleton<SceneMgr>.Instance.HideCurrentScene();
        if (TimeLine.GetInstance() != null)
        {
            TimeLine.GetInstance().Clear();
        }

        vp_Timer.DestroyAll();

        CurReadyLoadLevelName = scName;
        //跳转到，进度条加载图
        Application.LoadLevel("PreLoadScene");
    }
}
