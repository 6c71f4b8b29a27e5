/*
 * Bridges the game to native platform code: on Android it keeps the current Unity activity and
 * calls Java methods on it, and on iOS it runs an in-app purchase through native functions and
 * string callbacks. A purchase starts in IOSPayCreat, which turns on the scene's wait state,
 * stores the product ID and asks for product info. ShowProductList buys only when the returned ID
 * matches, ProvideContent hands the result to the game message processor, and SetFalseBtn clears
 * the wait state. GetIpType picks the socket address family for a server host.
 */
using UnityEngine;
using System;
using System.Runtime.InteropServices;
using System.Net.Sockets;
using JNDebugger;

public class SDKConnect : UnitySingleton<SDKConnect>
{
    private string iosPayStr;
    /// <summary>
    /// Set by Init from UnityPlayer.currentActivity; openFile and getVersionName call Java methods
    /// on it through the singleton instance, so Init must have run first.
    /// </summary>
    public AndroidJavaObject jo;

    [DllImport("__Internal")]
    private static extern string LsGetBundleVersion();
    [DllImport("__Internal")]
    private static extern void InitIAPManager();
    [DllImport("__Internal")]
    private static extern bool IsProductAvailable();
    [DllImport("__Internal")]
    private static extern void RequstProductInfo(string s);
    [DllImport("__Internal")]
    private static extern void BuyProduct(string s);
    [DllImport("__Internal")]
    private static extern string getIPv6(string host, string port);
    private void Awake()
    {
        this.Init();
    }

    public void openFile(string filePath)
    {
        UnitySingleton<SDKConnect>.Instance.jo.Call("openFile",filePath);
    }

    public string getVersionName()
    {
        return UnitySingleton<SDKConnect>.Instance.jo.Call<string>("getVersionName");
    }

    public void Init()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        this.jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
    }

    private void Start()
    {
    }

    private bool Btn(string msg)
    {
        GUILayout.Space(100);
        return GUILayout.Button(msg, GUILayout.Width(200), GUILayout.Height(100));
    }
    public void IOSGetInfoList()
    {
        // Throws rather than returning false when the native side reports purchases unavailable.
        if (!IsProductAvailable())
        {
            throw (new Exception("IAP not enabled"));
        }
    }

    public void IOSPayCreat(string price, string iosID)
    {
        Singleton<SceneMgr>.Instance.OnWaitIOS(true);
        this.iosPayStr = iosID;
        SDKConnect.RequstProductInfo(iosID);
        UnityEngine.Debug.Log("ToServer:-->" + iosID);
    }

    private void IOSToU(string s)
    {
        UnityEngine.Debug.Log("[MsgFrom ios]" + s);
    }

    private void ShowProductList(string s)
    {
        // Fields are tab separated and only the last one is checked against iosPayStr, which
        // IOSPayCreat stored: for "a\tb\tcom.x.gem" the ID is "com.x.gem", and a mismatch ends the
        // wait state instead of buying.
        string[] expr_0D = s.Split(new char[]
        {
            '\t'
        });
        UnityEngine.Debug.Log("jiechu------->:" + expr_0D[expr_0D.Length - 1]);
        if (expr_0D[expr_0D.Length - 1] == this.iosPayStr)
        {
            SDKConnect.BuyProduct(expr_0D[expr_0D.Length - 1]);
        }
        else
        {
            UnityEngine.Debug.Log("[zz:No -->]" + expr_0D[expr_0D.Length - 1]);
            Singleton<SceneMgr>.Instance.OnWaitIOS(false);
        }
    }

    private void ProvideContent(string s)
    {
        UnityEngine.Debug.Log("HUILE YICI  IIIIIIIIIIIIIIIIIIIIIIIIIIIZZZZZZ----");
        UnityEngine.Debug.Log("[MsgFrom ios]proivideContent : " + s);
        Core.GGameMsgProcess.GetInstance().SendIOSRECHAR(s);
    }

    private void SetFalseBtn(string s)
    {
        Singleton<SceneMgr>.Instance.OnWaitIOS(false);
    }

    private void SetIOSToStr(string s)
    {
        Singleton<SceneMgr>.Instance.CreateTip(s, 0f, false);
    }

    static string GetIPv6(string host, string port)
    {
        return (host + "&ipv4");
    }

    public static void GetIpType(string serverIp, string serverPort, out string newServerIp, out AddressFamily type)
    {
        // Defaults are assigned before the try, so both out values hold a value even when the
        // lookup throws.
        newServerIp = serverIp;
        type = AddressFamily.InterNetwork;

        try
        {
            string str = GetIPv6(serverIp, serverPort);
            if (str != null && str != string.Empty)
            {
                string[] tbStr = str.Split('&');
                if (tbStr.Length >= 2 && tbStr[1] == "ipv6")
                {
                    newServerIp = tbStr[0];
                    type = AddressFamily.InterNetworkV6;
                }
            }
        }
        catch (System.Exception ex)
        {
            UnityEngine.Debug.LogError(ex.Message);
        }
    }
}
