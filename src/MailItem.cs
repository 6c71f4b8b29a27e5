/*
 * Draws one row of the mail list: its title, a check mark when it is the selected mail, and one of
 * four icons for its read and attachment state. InitModel stores the MailVo, and ShowView then
 * sets the check mark, the title and the icon in that order. When this row is the selected mail,
 * its unread state moves to the matching read state before the icon is chosen.
 */
using UnityEngine;
using System;

public class MailItem : DragItemPanel
{
	public SetButtonAtate youjiantiao;
	public UILabel subJect;
	public GameObject notReadSign;		/// 未读
	public GameObject readSign;			/// 已读
	public GameObject notReadAttach;	/// 未读取附件
	public GameObject readAttach;		/// 已读取附件
	public UIToggle toggle;
	public UISprite checkSprite;
	
	/// <summary>
	/// This field shares its name with the MailVo type, so code in this class writes global::MailVo
	/// to reach the type's MailState enum.
	/// </summary>
	public  MailVo  MailVo;
	
	public override void InitModel (object curargs)
	{
		
		MailVo = (MailVo)curargs;
		JNDebugger.Debugger.Log("-- silent -- mailItem -- mailIndex -- " +this.MailVo.mailIndex+ " -- mailState -- " +this.MailVo.mailState ) ;
		ShowView();
	}
	
	
	//================================================================
	public void ShowView()
	{
		initToggltDefaultState();
		initMailTitle();
		initMailReadState();
	}
	
	
	private void initToggltDefaultState()
	{
		// The check mark is hidden first, so a reused row shows it only when its mailIndex equals
		// the model's currIndex.
		checkSprite.gameObject.SetActive(false);
		// Selecting a mail marks it read: unread becomes read without attachment, unread with
		// attachment becomes read with attachment.
		if (this.MailVo.mailIndex == Singleton<DataPool>.Instance.mailModel.currIndex)
		{
			checkSprite.gameObject.SetActive(true);			
			if ((int)this.MailVo.mailState == (int)global::MailVo.MailState.MailNoRead)
			{
				this.MailVo.mailState = global::MailVo.MailState.MailReadNoGet;
				initMailReadState();
			}
			if (this.MailVo.mailState == global::MailVo.MailState.MailNoReadAttach)
			{
				this.MailVo.mailState = global::MailVo.MailState.MailReadNoGetAttach;
				initMailReadState();
			}			
		}
	}
	public void ShowOrHideCheckSprite(bool flag)
	{
		checkSprite.gameObject.SetActive(flag);
		
	}
	private void initMailTitle()
	{
		if (this.MailVo.type == 0)
		{
			subJect.text = this.MailVo.subject;
		}
		else
		{            
			subJect.text = readMailTitle(this.MailVo.subject);
		}
	}
	/// <summary>
	/// 设置邮件读取状态
	/// </summary>
	private void initMailReadState()
	{
		// All four icons are cleared before the switch, so a state not listed leaves every icon
		// hidden.
		notReadSign.SetActive(false);
		notReadAttach.SetActive(false);
		readSign.SetActive(false);
		readAttach.SetActive(false);
		// Read states with and without a collected attachment share one icon, so MailReadNoGet and
		// MailReadGet look the same.
		switch (this.MailVo.mailState)
		{
		case global::MailVo.MailState.MailNoRead://邮件 未读
			notReadSign.SetActive(true);
			notReadAttach.SetActive(false);
			readSign.SetActive(false);
			readAttach.SetActive(false);
			break;
		case global::MailVo.MailState.MailReadNoGet://邮件 已读取
		case global::MailVo.MailState.MailReadGet:
			readSign.SetActive(true);
			notReadAttach.SetActive(false);
			notReadSign.SetActive(false);
			readAttach.SetActive(false);
			break;
		case global::MailVo.MailState.MailNoReadAttach://邮件附件 未读取
			notReadAttach.SetActive(true);
			notReadSign.SetActive(false);
			readSign.SetActive(false);
			readAttach.SetActive(false);
			break;
		case global::MailVo.MailState.MailReadNoGetAttach://邮件附件 已读取
		case global::MailVo.MailState.MailReadGetAttach:
			readAttach.SetActive(true);
			notReadAttach.SetActive(false);
			readSign.SetActive(false);
			notReadSign.SetActive(false);
			break;
		}
	}
	
	
	
	
	/** 读取表 通过div 分String  */
	private string readMailTitle(string str)
	{
		if (str == null || str.Equals(string.Empty))
		{
			JNDebugger.Debugger.LogError("-- silent -- 数据不合法 -- ~~ ");
			return string.Empty;
		}
		// Only the text before the first underscore is parsed as the language-table id, so 1203_x
		// looks up 1203. A non-numeric first part makes int.Parse throw.
		string[] arr = str.Split('_');
		StaticLanguageVo vo = GameMain.Instance.staticDataPool.staticLanguagePool.GetStaticDataVo(int.Parse(arr[0]));
		// A missing table row gives an empty title without logging anything.
		if (vo == null) { return string.Empty; }
		return vo.content.Replace("\\n","\n");
	}
}
