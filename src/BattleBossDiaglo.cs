/*
 * Shows one dialogue line with a speaker icon, name and portrait, revealing the text one character
 * every showOneWordTime seconds in Update. SetContent must supply the text before the first Update
 * reads word. The first click on bg jumps straight to the full text. A later click, or three
 * seconds after the reveal ends, runs HideBattleDialogPanel, which removes the portrait, fires
 * clickSignal and destroys this object.
 */
using UnityEngine;

public class BattleBossDiaglo : MonoBehaviour {

	public GameObject bg; 
	public UILabel contentLabel;
	public UILabel npcNameLabel; 
	public UI2DSprite NpcIcon;
	public GameObject goLiHui;		// 立绘挂点
	private float showWordTime;    // 逐个显示文字计时器
	public float showOneWordTime = 0.2f;   // 逐个显示文字间隔时间
	private string word;
	private int wordIndex;
	public Callback clickSignal;    // 点击完成的回调
	// Use this for initialization
	void Start () {

		UIEventListener.Get(bg).onClick = BtnClick;
	}
	public void SetContent(int avator, string name, string content)
	{
		GameTools.ShowSoulQIcon(NpcIcon, avator);
		word = content;
		contentLabel.text = string.Empty;
		npcNameLabel.text = name;
		wordIndex = 0;
		//  添加立绘
		Singleton<UILiHuiManager>.Instance.SpawnJiNiangLiHui(goLiHui, avator, UI_LiHui_Source.SoulPanel);
	}
	public void SetDialType(DialogType dialType)
	{
		if(dialType == DialogType.dialLeft)//左侧对话
		{
			// Mirrors the whole dialog horizontally, then negates the x-scale of the labels and
			// icon as well so they are not drawn backwards. Each call toggles the scale, so a
			// second dialLeft call restores the original orientation.
			this.transform.localScale = new Vector3(-transform.localScale.x,transform.localScale.y,transform.localScale.z);
			contentLabel.transform.localScale = new Vector3(-contentLabel.transform.localScale.x,contentLabel.transform.localScale.y,contentLabel.transform.localScale.z);
			npcNameLabel.transform.localScale = new Vector3(-npcNameLabel.transform.localScale.x,npcNameLabel.transform.localScale.y,npcNameLabel.transform.localScale.z);
			NpcIcon.transform.localScale = new Vector3(-NpcIcon.transform.localScale.x,NpcIcon.transform.localScale.y,NpcIcon.transform.localScale.z);
		}
	}
	// Update is called once per frame
	void Update () {
		//逐个显示文字
		showWordTime -= Time.deltaTime;
		if(showWordTime <= 0)
		{
			// The <= lets the last pass show the full string: for "abc", wordIndex 0 to 3 shows
			// "", "a", "ab", "abc". Only the next due tick reaches the else branch.
			if(wordIndex <= word.Length)
			{
				contentLabel.text = word.Substring(0,wordIndex);
				wordIndex ++;
				showWordTime = showOneWordTime;
			}
			else
			{
				//停留三秒 关闭对话  
				showWordTime = 99999;
				Invoke("HideBattleDialogPanel",3);
			}
		}
	}
	/// <summary>
	/// 3秒后 关闭对话
	/// </summary>
	private void HideBattleDialogPanel()
	{
		// Cancelling here stops a pending three-second Invoke from firing again after a click has
		// already closed the dialog.
		CancelInvoke ("HideBattleDialogPanel");

		Singleton<UILiHuiManager>.Instance.RemoveCurShowUnit();
		if (clickSignal != null)
		{
			clickSignal ();
		}

		GameObject go = gameObject;
		NGUITools.Destroy (go);
		go = null;
	}
	/// <summary>
	/// 判断是否已经结束
	/// </summary>
	/// <returns><c>true</c> if this instance is finish show; otherwise, <c>false</c>.</returns>
	public bool IsFinishShow()
	{
		if(wordIndex < word.Length)

		{
			return false;
		}
		return true;
	}
	/// <summary>
	/// 点击后 设置全部文本 不逐个显示
	/// </summary>
	public void SetFinishText()
	{
		contentLabel.text = word.Substring(0,word.Length);
		wordIndex = word.Length;
	}
	/// <summary>
	/// 点击按钮后的效果
	/// </summary>
	/// <param name="goObj">Clicked object.</param>
	private void BtnClick(GameObject goObj){

		if(IsFinishShow())
		{
			UIEventListener.Get(bg).onClick -= BtnClick;
			HideBattleDialogPanel();
		}
		else
		{
			SetFinishText();
		}
	}
}
