/*
 * Lists every mail that carries a reward and, on confirmation, drops those mails from the mail
 * model. MailGetAllAttach copies the model's reward-mail list into its own ArrayList and lets
 * UIWrapContent ask InitItem for each row. Each row is a MailGetAllAttachItem that shows its
 * mail's date, title and reward icons. The confirm button removes the same mails from the full
 * mail list, redraws the mail panel and closes this one.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using com.torlebex.xxjn.proto;


public class MailGetAllAttach : MonoBehaviour
{
	public UIGrid grid;
	public GameObject btnGet;
	
	void Start () {
		UIEventListener.Get(btnGet).onClick += BtnOnClick;
		AddItem();
	}
	#region Charge++
	private UIWrapContent  wrapContent;
	private ArrayList arr = new ArrayList();
	private void AddItem()
	{
		arr.Clear();
		wrapContent = grid.GetComponent<UIWrapContent>();
		for (int i = 0; i < Singleton<DataPool>.Instance.mailModel.mailHasRewardProto.Count; i++) 
		{
			arr.Add(new MailGetAllAttachItemInfo(){	mail = Singleton<DataPool>.Instance.mailModel.mailHasRewardProto[i] });
		}
		// The wrap range runs from minIndex up to 0, one step per mail, so three mails give -2. A
		// single mail still gets -1, and InitItem hides the extra row.
		if(arr.Count - 1 == 0)
		{
			wrapContent.minIndex = -1;
			wrapContent.maxIndex = 0;
		}
		else
		{
			wrapContent.minIndex = -(arr.Count-1);
			wrapContent.maxIndex = 0;
		}
		
		
		
		wrapContent.onInitializeItem = InitItem;
		wrapContent.enabled = true;
	}
	
	void InitItem(GameObject go,int wrapIndex, int realIndex)
	{
		// Real indices here are zero or negative, so negating turns -2 into array slot 2. A slot
		// past the list end, such as 1 with one mail, hides the row.
		realIndex = -realIndex;
		if (realIndex < arr.Count)
		{
			go.SetActive(true);
			go.GetComponent<MailGetAllAttachItem>().InitModel(arr[realIndex]);
		}
		else
		{
			go.SetActive(false);
		}
	}
	#endregion Charge--

	void BtnOnClick(GameObject go){
		// Only the button named quedingB is handled. Removal comes before InitView so the mail
		// panel redraws without those mails, and currIndex goes back to 0 because the list has
		// shrunk.
		switch(go.name ){
			case "quedingB":
				RemoveMailAllHasAttach();
				Singleton<DataPool>.Instance.mailModel.currIndex = 0;
				if(Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_MailPanel].isVisable ){
					Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_MailPanel].mRoot.GetComponent<MailPanel>().InitView(false);
				}
				GameTools.ClosePanelID( PANEL_ID.MainScene_MailGetAllAttachPanel );
			break;
		}
	}
	void  RemoveMailAllHasAttach(){
		for (int i = 0; i < Singleton<DataPool>.Instance.mailModel.mailHasRewardProto.Count; i++) 
		{
				// Mails are removed from the full list by object, then the reward list is emptied
				// so the two lists agree.
				Singleton<DataPool>.Instance.mailModel.mailProto.Remove(Singleton<DataPool>.Instance.mailModel.mailHasRewardProto[i]);
		}
		Singleton<DataPool>.Instance.mailModel.mailHasRewardProto.Clear();
	}
}
public class  MailGetAllAttachItemInfo{
	public Mail mail;
}
public class  MailGetAllAttachItem :DragItemPanel{
		public UILabel date;
		public UILabel mailTitle;
		public UIGrid grid;
		public GameObject[] items;
		
		private Mail mail;
		public override void InitModel (object curargs){
			mail=  ((MailGetAllAttachItemInfo)curargs).mail;
			initView();
		}
		
		private void initView(){
			initMailTitle();
			initTime();
			addReward();
		}
		private void initTime(){
			
			var temp = GameTools.GetDateTimeFromNeedServerTime(mail.tm); 
			// Year, month and day are joined with dashes and are not zero-padded.
			date.text = GameTools.GetArrStringToString(new string[]{(temp.Year).ToString(),"-",(temp.Month).ToString(),"-",(temp.Day).ToString()});
			
		}
		private void initMailTitle()
		{
			// Type 0 mails hold their title as text. Any other type stores a numeric
			// language-table id in subject.
			if (mail.type == 0)
			{
				mailTitle.text = mail.subject;
			}
			else
			{            
				mailTitle.text = readMailTitle(mail.subject);
			}
		}
		private string readMailTitle(string str)
		{
			if (str == null || str.Equals(string.Empty))
			{
				Debug.LogError("-- silent -- 数据不合法 -- ~~ ");
				return string.Empty;
			}
			StaticLanguageVo vo = GameMain.Instance.staticDataPool.staticLanguagePool.GetStaticDataVo( int.Parse(str));
			if ( vo == null ){
				Debug.LogError("-- silent -- vo == null   表 数据不合法 -- ~~ ");
				return string.Empty;
			}
			// Table text holds a literal backslash followed by n, which is turned here into a real
			// line break.
			return vo.content.Replace("\\n","\n");
		}
		private void addReward(){
			CommonReward rewardVo = new CommonReward();
			if(mail.gold!=0){
				rewardVo.gold = mail.gold;
			}
			if(mail.diamond!=0){
				rewardVo.diamond = mail.diamond;
			}

			for(int i=0;i<mail.items.Count;i++){
				if(mail.items[i].id!=0){
					// Entries with id 0 are skipped and negative counts show as 0. Items use drop
					// type 0 and ship equipment uses type 3.
					rewardVo.item.Add(new ItemDrop{type = 0,itemId = mail.items[i].id ,num =  mail.items[i].num>=0 ?mail.items[i].num : 0 });
				}
			}
			for(int i=0;i<mail.ship_equips.Count;i++){
				if(mail.ship_equips[i].id!=0){
					rewardVo.item.Add(new ItemDrop{type = 3,itemId = mail.ship_equips[i].id ,num =  mail.ship_equips[i].num>=0 ?mail.ship_equips[i].num : 0 });
				}
			}
			if(mail.guild_crystal!=0){
				rewardVo.item.Add(new ItemDrop{type =0,itemId =  GameTools.GetConstForClientValue(64),num =  mail.guild_crystal   });
			}
			// Every slot is hidden first so a reused row shows no stale icons. The items array
			// needs at least as many slots as reward entries, since items[i] is indexed directly.
			for(int i=0;i<items.Length;i++){
				items[i].SetActive(false);
			}
			ArrayList arr = NGUITools.ParseArrayList(rewardVo);
			for(int i=0;i<arr.Count;i++){
					GameObject go = items[i];
					go.gameObject.SetActive(true);
					go.GetComponent<DragItemPanel>().InitModel(arr[i]);
					go.GetComponent<DragItemPanel>().TriggeriInitModelSignal();
			}
		}
	}
