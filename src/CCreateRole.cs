/*
 * Builds the create-role request packet: the constructor sets its opcode, and GetData packs the
 * role type and the name.
 */
using UnityEngine;
using System.Collections;
using System.Runtime.CompilerServices;

public class CCreateRole : BasePacket
{
    public string playerName;
    public short playerType;

    public CCreateRole()
    {
        pktType = Opcodes.REQUEST_CREATE_ROLE;
    }

    public override ArrayList GetData()
    {
        pktData = new ArrayList();
        // The type goes before the name, and a reader of pktData must take them in this order.
        pktData.Add(playerType);
        pktData.Add(playerName);
        return pktData;
    }
}
