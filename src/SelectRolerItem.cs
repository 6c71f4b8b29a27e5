/*
 * One row in the role list. InitModel takes an object[] whose first element is a RoleUnit and
 * fills the labels from it. A click sends a RoleInfoPacket with that role's id through GameMain.
 */
using UnityEngine;

public class SelectRolerItem : DragItemPanel
{
    public UILabel labName;

    public UILabel labServerName;

    public UILabel labLevel;

    private com.torlebex.xxjn.proto.RoleUnit roleUnit;

    public override void InitModel(object curargs)
    {
        object[] args = (object[]) curargs;
        roleUnit = (com.torlebex.xxjn.proto.RoleUnit) args[0];
        // Assigned with =, so re-initialising a reused item replaces the click handler instead of
        // adding another.
        UIEventListener.Get(gameObject).onClick = BtnOnClick;
        labName.text = roleUnit.role_name;
        labServerName.text = roleUnit.server_name;
        labLevel.text = roleUnit.level.ToString();
    }

    private void BtnOnClick(GameObject go)
    {
        JNDebugger.Debugger.Log("role info request");
        var pak = new RoleInfoPacket();
        pak.data.rolerId = roleUnit.role_id;
        GameMain.Instance.Send(pak);
    }
}
