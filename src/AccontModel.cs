/*
 * Keeps the last login's name, password and server id, plus the AppConst ptIp and ptServerIp
 * values, as one '|'-separated line in the roleData file under Unity's persistent data path. The
 * constructor reads that line once and SaveItSelf overwrites it, so both must use the same field
 * order.
 */
using System.Collections;
using UnityEngine;
using JNDebugger;

public class AccontModel : Singleton<AccontModel>
{
    public string loginName = string.Empty;
    public string loginPassword = string.Empty;
    public string loginServerId = string.Empty;

    public AccontModel ()
    {
        Debugger.Log (" Application.persistentDataPath " + Application.persistentDataPath);
        // Only the first entry of the loaded list is used. An empty result leaves every field at
        // string.Empty and does not touch AppConst.
        ArrayList contents = Tools.LoadFile (Application.persistentDataPath, "roleData");
        if (contents.Count > 0) {
			// Fields 0 to 2 are indexed without a length check, so the stored line must carry at
			// least three fields, such as "a|b|c".
			string[] content = ((string)contents [0]).Split ('|');
			loginName = content [0];
			Debugger.Log (" loginName  " + content [0]);
			loginPassword = content [1];
			loginServerId = content [2];
			Debugger.Log (" loginServerId  " + content [2]);
            // Fields 3 and 4 are optional, so a three-field line still loads. SaveItSelf always
            // writes all five.
            if (content.Length > 3)
            {
                AppConst.ptIp = content[3];
                Debugger.Log(" AppConst.ptIp   " + AppConst.ptIp);
            }
            if (content.Length > 4)
            {
                AppConst.ptServerIp = content[4];
                Debugger.Log(" AppConst.ptServerIp   " + AppConst.ptServerIp);
            }
        }
    }

    public void SaveItSelf ()
    {
        string content = string.Empty;
        content = content + loginName + "|" + loginPassword + "|" + loginServerId;
        content = content + "|" + AppConst.ptIp;
        content = content + "|" + AppConst.ptServerIp + "\r\n";
        Tools.CreateFile (Application.persistentDataPath, "roleData", content);
    }

    /// <summary>
    /// Returns true only when both name and password are filled in. The server id is not checked.
    /// </summary>
    public bool checkRight ()
    {
        if (loginName != string.Empty && loginPassword != string.Empty &&  // Something typed
            loginName != "请输入用户名" && loginPassword != "请输入密码")  // Not the default text
            return true;
        else
            return false;
    }
}
