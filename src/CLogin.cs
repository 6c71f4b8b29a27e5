/*
 * Builds the login request packet with the login opcode; its data is the role name followed by the
 * session id.
 */
using UnityEngine;
using System.Collections;
using System.Runtime.CompilerServices;

public class CLogin : BasePacket
{
    public string roleName;
    /// <summary>
    /// This default is sent unless the caller sets it.
    /// </summary>
    public string sessiondId = "123";

    public CLogin()
    {
        pktType = Opcodes.REQUEST_LOGIN_MSG;
    }

    public override ArrayList GetData()
    {
        pktData = new ArrayList();
        pktData.Add(roleName);
        pktData.Add(sessiondId);
        return pktData;
    }
}
