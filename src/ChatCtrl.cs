/*
 * Opens the chat panel, switches the chat tab stored in ChatModel and broadcasts the switch, and
 * from chatSuccess broadcasts a refresh of the input.
 */
using com.torlebex.xxjn.proto;

public class ChatCtrl : UnitySingleton<ChatCtrl>
{
    public void ShowChatPanel()
    {
        GameTools.OpenPanelID(PANEL_ID.ChatPanel);
    }

    public void SwitchToChatType(ChatType newType)
    {
        ChatType oldType = Singleton<ChatModel>.Instance.curChat;
        // Broadcasts only on a real change, passing the old type and then the new one.
        if (oldType != newType)
        {
            Singleton<ChatModel>.Instance.curChat = newType;
            Messenger.Broadcast<ChatType, ChatType>(NotiConst.gameModel_chatModle_switchtab_Signal.ToString(), oldType, Singleton<ChatModel>.Instance.curChat);
        }
    }

    public void chatSuccess(object obj)
    {
        Messenger.Broadcast(NotiConst.uiLogic_chatModle_freshinput_Signal.ToString());
    }
}
