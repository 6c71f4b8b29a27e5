/*
 * Processes login-channel and notification packets from the server. A ban error shows one
 * confirmation panel whose callback restarts the game, while other errors raise SocketMsgError.
 * Both error paths clear the network waiting flag and stop. Successful packets get type-specific
 * handling and are then raised as events under their packet type. EnQueueChatModel turns a notify
 * message into a world ChatUnit on the top message queue.
 */
using System;
using JNDebugger;
using com.torlebex.xxjn.proto;

/// <summary>
/// 登录的逻辑的处理类
/// 处理从服务器传递过来的登录与通知数据
/// </summary>
public class LoginNetLogicHandler : UnitySingleton<LoginNetLogicHandler>
{
    /// <summary>
    /// True while no ban panel is open. It is cleared when the panel is shown and set again by
    /// ErrorBanGameCallBack, so repeated ban errors do not stack panels.
    /// </summary>
    private Boolean flagErrorBanGame = true;

    private void ErrorBanGameCallBack(System.Object param)
    {
		Debugger.Log("-- silent -- you banned to play game, please reset login or call the customer service");
        GameMain.Instance.GameReStart();
        flagErrorBanGame = true;
    }

    /// <summary>
    /// 逻辑的处理方法
    /// </summary>
    /// <param name="ptkType"></param>
    /// <param name="error"></param>
    /// <param name="al"></param>
    public void HandleLogic(int ptkType, int error, Byte[] al)
    {

        if (error != 0)
        {
            Debugger.Log(" ....................................... error " + error);

            

            if (error == SystemDataContant.errorBanGame)
            {
                if (flagErrorBanGame)
                {
                    // ErrorBanGameCallBack is passed in both callback slots, so the restart and
                    // flag reset follow whichever of them the panel invokes.
                    Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(SystemDataContant.errorBanGame), ErrorBanGameCallBack, null, ErrorBanGameCallBack, null, 0);
                    flagErrorBanGame = false;
                }
            }
            else
            {
                GameMain.Instance.evt.CallEvent(Opcodes.SocketMsgError, error);
            }           
			UnitySingleton<NetworkManager>.Instance.isWaiting = false;
			return;
        }
		
		// A response whose type is the channel's preCode plus 2000 ends the wait. For example,
		// preCode 1005 matches packet type 3005.
		if (UnitySingleton<NetworkManager>.Instance.login_channel_unit.preCode + 2000 == ptkType)
		{
			UnitySingleton<NetworkManager>.Instance.isWaiting = false;
		}
        switch (ptkType)
        {
            case Opcodes.RESPONSE_CACHE:
                CacheResponse cacheResponse = UnitySingleton<NetworkManager>.Instance.Parse<CacheResponse>(al);
                //保存数据到datapool中
                Singleton<DataPool>.Instance.handleCache(cacheResponse);

                // While cachePackerVec still has entries after handleCache, the method returns
                // without raising the packet event; once it is empty, the event below fires.
                if (GameMain.Instance.dataPool.cachePackerVec.Count > 0)
                {
                    return;
                }
                break;
            case Opcodes.RESPONSE_NOTIFYMESSAGE:
                {
                    EnQueueChatModel(al);
                    break;
                }
            case Opcodes.RESPONSE_NOTIFY_GUILD_RES_MAKE_GROUP:
                NotifyGuildResMakeGroup guildMakeGroup = UnitySingleton<NetworkManager>.Instance.Parse<NotifyGuildResMakeGroup>(al);
                
                // Text code 2170 is formatted with the leader name and the target guild name, then
                // shown as a world message on the top queue.
                string alliance_refuse = GameTools.GetErrCodeText(2170, new string[]{ guildMakeGroup.leader_name , guildMakeGroup.target_guild_name });

                ChatUnit chat_world = new ChatUnit();
                chat_world.type = ChatType.CHAT_WORLD;
                chat_world.message = alliance_refuse;
                Singleton<ChatModel>.Instance.TopMsg.Enqueue(chat_world);
                break;

		}
        GameMain.Instance.evt.CallEvent(ptkType, al);
    }

    private void EnQueueChatModel( Byte[] al)
    {
        NotifyMessage nm = UnitySingleton<NetworkManager>.Instance.Parse<NotifyMessage>(al);

        string message = nm.message;
        ChatUnit chat_world = new ChatUnit();
        chat_world.type = ChatType.CHAT_WORLD;
        // Notify types other than the two below leave message null, yet the unit is still
        // enqueued.
        chat_world.message = null;
        switch (nm.type)
        {
            case NotifyType.NOTIFY_COMMON:
                // For common notices, the message field carries a numeric text code; non-numeric
                // text makes int.Parse throw.
                int textCode = int.Parse(nm.message);
                chat_world.message = GameTools.GetErrCodeText(textCode);
                break;
            case NotifyType.NOTIFY_WORLDBOSS:
                // World-boss notices are comma-separated. Field 0 selects the language entry, and
                // for the two handled codes, fields 1 to 3 feed the formatted text.
                string[] sArray = message.Split(',');
                StaticLanguageVo staticLanguageVo = Singleton<StaticDataPool>.Instance.staticLanguagePool.GetStaticDataVo(int.Parse(sArray[0]));
                chat_world.message = GameTools.GetArrStringToString(new string[] { staticLanguageVo.desc, ":", staticLanguageVo.content });
                if (sArray[0] == "12")
                {
                    int intHp = int.Parse(sArray[3]);
                    if (sArray[1] == Singleton<DataPool>.Instance.roleInfo.nickname)
                    {
                        Singleton<DataPool>.Instance.armyMgr.dataShowDialog.bShowDialog = true;
                        // hp is stored divided by 10 using integer division, so 1234 becomes 123.
                        Singleton<DataPool>.Instance.armyMgr.dataShowDialog.hp = intHp/10;
                    }
                    // The HP detail is looked up with the undivided value, before intHp is scaled.
                    StaticWorldBossHPDetailVo staticWorldBossHPDetailVo = Singleton<StaticDataPool>.Instance.staticWorldBossHpPool.GetStaticDataVo(intHp);
                    intHp = intHp / 10;
                    // The last argument is (1 - id/1000) * 100; for example, an id of 250 gives
                    // 75.
                    chat_world.message = GameTools.GetErrCodeText(1064, new string[] { sArray[1], GameTools.GetErrCodeText(int.Parse(sArray[2])), intHp.ToString(), staticWorldBossHPDetailVo.reward, ((1f - (float)staticWorldBossHPDetailVo.id / 1000) * 100f).ToString() });
                }
                else if (sArray[0] == "11")
                {
                    StaticWorldBossHPDetailVo staticWorldBossHPDetailVo = Singleton<StaticDataPool>.Instance.staticWorldBossHpPool.GetStaticDataVo(0);
                    chat_world.message = GameTools.GetErrCodeText(1065, new string[] { sArray[1], GameTools.GetErrCodeText(int.Parse(sArray[2])), staticWorldBossHPDetailVo.reward });
                }
                break;
        }
        Singleton<ChatModel>.Instance.TopMsg.Enqueue(chat_world);
    }
}
