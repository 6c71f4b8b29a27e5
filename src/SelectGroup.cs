/*
 * Radio-style tab group: a click on any listed SelectBtn makes that button's index current and
 * reports it to the callback. Every button whose index matches is then shown as selected and the
 * rest as not selected.
 */
using UnityEngine;
using DG.Tweening;

public class SelectGroup : MonoBehaviour {
	public SelectBtn[] selects;
	public int nowSelect;
	public CallBackWithInt callBack;

	void Start () {
		for(int i =0;i<selects.Length;i++){
			if(selects[i]!=null){
				UIEventListener.Get(selects[i].gameObject).onClick = BtnClick;
			}
		}
		SetIndex(nowSelect);
	}

	void BtnClick(GameObject goObj){
		SelectBtn sb = goObj.GetComponent<SelectBtn>();
		// A click on the tab that is already selected does nothing, so the callback fires only on
		// a real change.
		if(nowSelect == sb.index){
			return;
		}
		nowSelect = sb.index;
		if(callBack != null){
			callBack(nowSelect);
		}
		ChangeSelect();
	}

	void ChangeSelect(){
		for(int i =0;i<selects.Length;i++){
			if(selects[i]!=null){
				// Buttons are matched by their index field, not by array position; for example,
				// nowSelect 3 selects the button whose index is 3.
				if(selects[i].index == nowSelect){
					selects[i].SelectChange(true);
				}else{
					selects[i].SelectChange(false);
				}
			}
		}
	}

	public void SetIndex(int index){
		nowSelect = index; //设置要显示的界面下标
		ChangeSelect();
	}

    /// <summary>
    /// Repeats the wiring done in Start; assigning onClick replaces any earlier handler.
    /// </summary>
    public void addUIEventListener()
    {
        for (int i = 0; i < selects.Length; i++)
        {
            if (selects[i] != null)
            {
                UIEventListener.Get(selects[i].gameObject).onClick = BtnClick;
            }
        }
        SetIndex(nowSelect);
    }
}
