// Stand-in for AppsFlyer: the attribution calls, all ignored.
using System.Collections.Generic;

public static class AppsFlyer
{
    public static void setAppsFlyerKey(string key) { }
    public static void setIsDebug(bool shouldEnable) { }
    public static void setAppID(string appleAppId) { }
    public static void init(string devKey) { }
    /// <summary>
    /// Events are dropped; nothing is sent.
    /// </summary>
    public static void trackRichEvent(string eventName, Dictionary<string, string> eventValues) { }
}
