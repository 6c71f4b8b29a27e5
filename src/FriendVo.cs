using com.torlebex.xxjn.proto;

public class FriendVo 
{
    //1.FriendListPanel 2.ApplyFriendPanel
    public int type;
    public int specialState;
    public FriendInfoUnit unit;
	public FriendPanel_FriendListPanel friendPanel;
}
