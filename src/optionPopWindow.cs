/*
 * Popup that forwards its use and cancel button clicks to optional callbacks; a null callback
 * makes that click do nothing, and InitModel ignores its arguments.
 */
using UnityEngine;

public class optionPopWindow : PopWinowPanel
{

    public Callback<GameObject> useBtnSignal;
    public Callback<GameObject> cancelBtnSignal;
    public override void InitModel(params object[] args)
    {

    }

    public override void UseBtnClickHandler(GameObject useBtn)
    {
        if (useBtnSignal != null)
        {
            useBtnSignal(useBtn);
        }
    }

    public override void CancelBtnClickHandler(GameObject cancelBtn)
    {
        if (cancelBtnSignal != null)
        {
            cancelBtnSignal(cancelBtn);

        }
    }
}
