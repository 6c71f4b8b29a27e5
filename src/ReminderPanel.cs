using UnityEngine;
using System;


/// <summary>
/// 消息提示框.
/// </summary>
public class ReminderPanel : BasePanel {

	/// <summary>
	/// 描述Text.
	/// </summary>
	public UILabel txtDesc;
	public float waitTime = 5f;

	// Use this for initialization
	void Start () {
		// The delay is measured from Start, not from the call to Create.
		TimeLine.GetInstance().AddTimeEvent(new TimeLineCall(DestroyPanel),waitTime,null);
	}

	/// <summary>
	/// Destroies the panel.
	/// </summary>
	/// <param name="obj">Object.</param>
	public void DestroyPanel(object obj)
	{
		GameObject.Destroy (this.gameObject);
	}
	
	/// <summary>
	/// Create the specified desc.
	/// </summary>
	/// <param name="desc">Desc.</param>
	public void Create(string desc)
	{
		txtDesc.text = desc;
	}

	void OnDestroy()
	{
		TimeLine.GetInstance().RemoveTimeEvent(new TimeLineCall(DestroyPanel));
	}
}
