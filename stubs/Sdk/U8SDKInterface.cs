// Stand-in for U8SDK: U8SDKInterface and U8ExtraGameData; calls are ignored, so no sign-in or payment ever succeeds.
public class U8ExtraGameData
{
    public int dataType;
    public int moneyNum;
    public string roleCreateTime;
    public string roleID;
    public string roleName;
    public string roleLevel;
    public string roleLevelUpTime;
    public int serverID;
    public string serverName;
}

public class U8SDKInterface
{
    public static U8SDKInterface Instance { get; } = new U8SDKInterface();

    public void Login() { }
    public void Pay(U8PayParams data) { }
    public void SubmitGameData(U8ExtraGameData data) { }

    /// <summary>False: the SDK shows no exit dialog of its own.</summary>
    public bool SDKExit()
    {
        return false;
    }
}
