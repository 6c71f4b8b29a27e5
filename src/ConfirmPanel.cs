/*
 * Confirmation popup whose OK and Cancel buttons call back with caller-supplied parameters. The
 * type set by Create or createJHMId changes what OK does. Type 0 calls back and closes. Type 1
 * passes the current description text instead of the OK parameter and stays open. Type 2 stays
 * open but disables the OK collider for one second using the timeline.
 */
using UnityEngine;

/// <summary>
/// 确认弹出窗
/// </summary>
public class ConfirmPanel : MonoBehaviour
{
    public UILabel txtDesc;
    public GameObject btnOK;
    public GameObject btnCancel;

    CallBackFunctionWithObject _OK;
    CallBackFunctionWithObject _Cancel;
    object _paramOK;
    object _paramCancel;

    int _type = 0;

    void Start()
    {
        UIEventListener.Get(btnOK).onClick += BtnClick;
        UIEventListener.Get(btnCancel).onClick += BtnClick;
    }

    void BtnClick(GameObject goObj)
    {
        switch (goObj.name)
        {
            case "btnOK":
                if (_OK != null)
                {
                    if (_type == 1)
                    {
                        _OK(txtDesc.text);
                    }
                    else
                    {
                        _OK(_paramOK);
                    }
                }
                if (_type == 0)
                {
                    close();
                }
                if (_type == 2)
                {
                    goObj.GetComponent<BoxCollider>().enabled = false;
                    TimeLine.GetInstance().AddTimeEvent(openBtnOk, 1f, null);
                }
                break;
            case "btnCancel":
                // Cancel always closes the popup, and its callback is cleared after one call.
                if (_Cancel != null) { _Cancel(_paramCancel); _Cancel = null; }
                close();
                break;
        }
    }

    /// <summary>
    /// Timeline callback. The null check covers the panel being destroyed during the one-second
    /// delay.
    /// </summary>
    private void openBtnOk(object obj)
    {
        if (btnOK != null)
        {
            btnOK.GetComponent<BoxCollider>().enabled = true;
        }
    }
    /// <summary>
    /// 创建确认弹出窗
    /// </summary>
    public void Create(string desc, CallBackFunctionWithObject OK, object paramOK, CallBackFunctionWithObject Cancel, object paramCancel, int type = 0)
    {
        txtDesc.text = desc;
        _OK = OK;
        _Cancel = Cancel;
        _paramOK = paramOK;
        _paramCancel = paramCancel;
        this._type = type;
    }

    public void createJHMId()
    {
        this._type = 1;
        // Switches to type 1, so OK later sends txtDesc.text as it is at click time.
        this._paramOK = txtDesc.text;
    }

    public void setTxtDesc(string desc)
    {
        this.txtDesc.text = desc;
    }
    public void close()
    {
        GameObject.Destroy(gameObject);
    }
}
