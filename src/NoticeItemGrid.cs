/*
 * Lists one notice by its title and reports a click by passing itself to onClickEvent.
 */
using UnityEngine;

public class NoticeItemGrid : DragItemPanel {
    public UILabel title;
    public GameObject selectSpr;
    public noticeInfo notice_data;
	public Callback<NoticeItemGrid> onClickEvent;

	public override void InitModel(object curargs)
	{
		var args = (object[])curargs;
        notice_data = (noticeInfo)(args[0]);
        selectSpr.SetActive(false);
        title.text = notice_data.title;
	}
	
	/// <summary>
	/// onClickEvent must be set before the first click.
	/// </summary>
	public void onClick()
	{
		onClickEvent(this);
	}
}
