/// <summary>
/// The friend screens' list kind (BaseFriendPanel.type, FriendVo.type): 1 is the friend list and
/// 2 the applications, as their panels return; the add-friend list follows them.
/// </summary>
public enum FriendType
{
    ADD_FRIEND_PANEL = 3,
}
