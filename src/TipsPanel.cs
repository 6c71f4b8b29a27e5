/*
 * Shows a timed tip message. The dismiss button only starts to respond after a short delay, and
 * the panel closes itself when its wait time runs out. Create sets the text and an optional wait
 * time, Start schedules both timers on the shared TimeLine, and OnDestroy unregisters them.
 * isDestroy decides whether closing destroys the object or only hides it.
 */
using UnityEngine;

public class TipsPanel : BasePanel
{
    public UILabel txtDesc;
    public GameObject button;
    public float waitTime;
    public bool canClick = false;
    public float cannotClickTime = 0.3f;//不能点击时长
	public bool isDestroy = true;//true销毁，false SetActive(false);

    private void Start()
    {
        UIEventListener.Get(button).onClick += this.BtnClick;
        // Clicks that arrive before cannotClickTime has passed are ignored, because canClick stays
        // false until setButtonState runs.
        TimeLine.GetInstance().AddTimeEvent(new TimeLineCall(setButtonState), cannotClickTime);
        // waitTime is read at this point, so a time passed to Create only takes effect if Create
        // runs before Start.
        TimeLine.GetInstance().AddTimeEvent(new TimeLineCall(PlayDestroyAnimation), waitTime);
    }

    private void PlayDestroyAnimation(System.Object obj)
    {
        TimeLine.GetInstance().AddTimeEvent(new TimeLineCall(DestroyPanel), 0.1f);
    }
    public void DestroyPanel(System.Object obj)
    {
		if (isDestroy) {
			GameObject.Destroy (this.gameObject);
		} else {
			this.gameObject.SetActive(false);
		}
    }

    private void setButtonState(System.Object obj)
    {
        this.canClick = true;
    }

    public void BtnClick(System.Object obj)
    {
        if (canClick) {
			if (isDestroy) {
				GameObject.Destroy (this.gameObject);
			} else {
				this.gameObject.SetActive(false);
			}
        }
    }

    public void Create(string desc, float time=0)
    {
        this.txtDesc.text = desc;
        // A time of 0 keeps the inspector's waitTime, so 0 cannot be used to request a different
        // duration.
        if (time != 0) {
            this.waitTime = time;
        }
    }

    private void OnDestroy()
    {
        TimeLine.GetInstance().RemoveTimeEvent(new TimeLineCall(setButtonState));
        TimeLine.GetInstance().RemoveTimeEvent(new TimeLineCall(DestroyPanel));
        TimeLine.GetInstance().RemoveTimeEvent(new TimeLineCall(PlayDestroyAnimation));
    }

    //static methods
    public static string GetTipsString(int id, string desc)
    {
        // Id 1 replaces the caller's text with error-code entry 8008; any other id returns desc
        // unchanged.
        switch (id) {
           case 1:
               return GameTools.GetErrCodeText(8008);
        }
        return desc;
    }
}
