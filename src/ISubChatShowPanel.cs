/// <summary>
/// Chat sub-panel contract: load chat units, react to mail per ChatType.
/// </summary>
public interface ISubChatShowPanel
{
	void LoadChatUnits();
	void OnAddMail(com.torlebex.xxjn.proto.ChatType chatType);
}
