/*
 * Renders one chat line in a draggable list and lets the player open the sender's info panel.
 * InitModel unpacks a ChatUnit and calls ShowMsg, which builds an H:MM stamp and picks a text
 * template from the chat type and from whether the local role sent it. BtnClick later reads the
 * stored vo, so InitModel must run before any click.
 */
using UnityEngine;
using System;

public class ChatBar : DragItemPanel {
	private com.torlebex.xxjn.proto.ChatUnit vo;
	public GameObject SiLiaoBtn;
	public UILabel txtName;
	public UILabel txtMsg;

	void Start () {
		UIEventListener.Get(SiLiaoBtn).onClick = BtnClick;
	}
	/// <summary>
	/// Clicks on notifications and on the player's own lines do nothing; any other click broadcasts
	/// the sender's ChatRole on the open-friend-info event.
	/// </summary>
	void BtnClick(GameObject goObj)
	{
		if(vo.type == com.torlebex.xxjn.proto.ChatType.CHAT_NOTIFICATION || vo.fromRole.rid == GameMain.Instance.dataPool.acountInfo.rolerId) {
			return;
		}
		Messenger.Broadcast<com.torlebex.xxjn.proto.ChatRole>(NotiConst.uiLogic_open_friend_info_panel,vo.fromRole);
	}
	public override void InitModel(object curargs)
	{
		// curargs must be an object[] whose first element is a ChatUnit; any other element type
		// leaves vo null.
		object[] param = (object[])curargs;
		this.vo = param[0] as com.torlebex.xxjn.proto.ChatUnit;
		ShowMsg();
	}
	private void ShowMsg(){
		MyDateTime myDateTime = new MyDateTime(vo.tm);
		// Minutes under 10 get a leading zero and hours do not, so Hour 9 and Minute 5 give
		// "9:05".
		string time = GameTools.GetArrStringToString(new string[]{myDateTime.time.Hour+":"+(myDateTime.time.Minute>=10?string.Empty+myDateTime.time.Minute:("0"+myDateTime.time.Minute))});
		switch(vo.type) {
		case com.torlebex.xxjn.proto.ChatType.CHAT_WORLD:
			// The player's own lines fill the template with time and message only, while other
			// senders also add their name.
			if(vo.fromRole.rid == GameMain.Instance.dataPool.acountInfo.rolerId){
				txtName.text = GameTools.GetErrCodeText(8049,new string[]{time,vo.message});
			}else{
				txtName.text = GameTools.GetErrCodeText(8050,new string[]{time,vo.fromRole.name,vo.message});
			};
			break;
		case com.torlebex.xxjn.proto.ChatType.CHAT_PRIVATE:
			if(vo.fromRole.rid == GameMain.Instance.dataPool.acountInfo.rolerId){
				// A private line sent by the player shows the recipient's name instead of the
				// sender's.
				txtName.text = GameTools.GetErrCodeText(8051,new string[]{time,vo.toRole.name,vo.message});
			}else{
				txtName.text = GameTools.GetErrCodeText(8052,new string[]{time,vo.fromRole.name,vo.message});
			}
			break;
		case com.torlebex.xxjn.proto.ChatType.CHAT_GUILD:
			if(vo.fromRole.rid == GameMain.Instance.dataPool.acountInfo.rolerId){
				txtName.text = GameTools.GetErrCodeText(8047,new string[]{time,vo.message});
			}else{
				txtName.text = GameTools.GetErrCodeText(8048,new string[]{time,vo.fromRole.name,vo.message});
			}
			break;
		case com.torlebex.xxjn.proto.ChatType.CHAT_NOTIFICATION:
			// Notifications take the current server time rather than the unit's tm.
			DateTime dd = GameTools.GetDateTimeFromServerTime();
			string time2 = GameTools.GetArrStringToString(new string[]{dd.Hour+":"+(dd.Minute>=10?dd.Minute+string.Empty:("0"+dd.Minute))});
			txtName.text = GameTools.GetErrCodeText(8053,new string[]{time2,vo.message});
			break;
		}
	}
}
