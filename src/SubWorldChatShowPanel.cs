/*
 * Lists world chat messages in a scrolling table and keeps it scrolled to the newest one. On
 * enable it builds one chat row per unit returned by the chat model, then listens for the add-chat
 * signal to append rows one at a time. Every table reposition calls SetPosition, which drags the
 * scroll view to its end. On disable it closes each row and removes both subscriptions added in
 * OnEnable.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using com.torlebex.xxjn.proto;
using CyraNia.Resource;

public class SubWorldChatShowPanel : MonoBehaviour,ISubChatShowPanel
{
  
	private com.torlebex.xxjn.proto.ChatType  chatType ;
	public UITable table;

	public UIScrollView scorView;

	void OnEnable()
	{
		table.onReposition += SetPosition;
		LoadChatUnits();
		Messenger.AddListener<com.torlebex.xxjn.proto.ChatType>(NotiConst.gameModel_chatModle_addChatUnit_Signal.ToString(),OnAddMail);
	}
	void OnDisable(){
		foreach (Transform t in table.transform) {
			t.GetComponent<DragItemPanel>().Close();
		}
		if (table.onReposition != null) {
			table.onReposition -= SetPosition;
		}
		Messenger.RemoveListener<com.torlebex.xxjn.proto.ChatType>(NotiConst.gameModel_chatModle_addChatUnit_Signal.ToString(),OnAddMail);
	}

	public void LoadChatUnits(){
		List<ChatUnit> chatUnits = Singleton<ChatModel> .Instance. getWorldChatUnitsWithLimit() ;
		ArrayList parameter = new ArrayList();
		int i;
		for(i=0; i<chatUnits.Count ;i++)
		{	
			// Each unit is wrapped in a one-element object array, the argument shape the row's
			// InitModel receives.
			parameter.Add( new object[]{chatUnits[i]});
		}
		string path = GameTools.GetArrStringToString( new string[]{ UI.DragItem.prePath,"/", UI.DragItem.chatItem});
		for (int m=0; table!=null && parameter!=null && m<parameter.Count; m++) {
			GameObject go = GameTools.AddChild(table.gameObject,path);
			go.transform.name = go.transform.name + m;
			go.transform.localScale = go.transform.localScale* 1;
			(go.GetComponent<DragItemPanel>() as DragItemPanel).InitModel(parameter[m]);
			(go.GetComponent<DragItemPanel>() as DragItemPanel).TriggeriInitModelSignal();
		}
		if (table != null) {
			table.Reposition ();
		}
	}

	public void OnAddMail(ChatType chatType){
		// Signals for other chat types are ignored. A matching signal pops one unit from the
		// model, adds its row at the end and repositions the table.
		if (chatType ==this.chatType) {
			string path = GameTools.GetArrStringToString( new string[]{ UI.DragItem.prePath,"/", UI.DragItem.chatItem});
			GameObject go = GameTools.AddChildInitialize(table.gameObject,path,".prefab", ResourceType.ASSET, false);
			go.GetComponent<ChatBar>().InitModel(new object[]{ Singleton<ChatModel>.Instance.PopOneWorld()});
			table.Reposition();
		}
	}
	public void SetPosition(){
		scorView.SetDragAmount(1, 1, false);
	}
}
