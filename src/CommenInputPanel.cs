/*
 * Popup that asks the player for a line of text and hands it to a caller-supplied callback. Create
 * sets the title, callbacks and mode. Type 1 shows the notice input. Other types show the normal
 * input, with the cost view visible only when cost is above zero, and type 2 limits that input to
 * integers. On OK, the text is rejected if it is empty or flagged by the mask-word pool; otherwise
 * it goes to the OK callback and the popup destroys itself.
 */
using UnityEngine;

/// <summary>
/// 输入框弹出窗
/// </summary>
public class CommenInputPanel : MonoBehaviour
{
    //ok,cancel  
    public UILabel titleLab;
    public GameObject btnOK;
    public GameObject btnCancel;

    public UIInput noticeInput;
    public UIInput normalInput;

    public GameObject costView;
    public UILabel costLab;

    Callback<string> _OK;
    Callback _Cancel;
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
            case "okBtn":
                // Reads the input that Create made visible: the notice input for type 1, the
                // normal input otherwise.
                string str = _type != 1 ? normalInput.value : noticeInput.value;
                // Both rejections show a tip and return without closing, so the player can edit
                // and retry.
                if (str == string.Empty)
                {
                    SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(2074), 0f);
                    return;
                }
                if (StaticDataPool.Instance.configMaskWordPool.GetInMaskWordBeing(str))
                {
                    SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(2046), 0f);
                    return;
                }
                if (_OK != null)
                {
                    _OK(str);
                }
                close();
                break;
            case "cancelBtn":
                if (_Cancel != null)
                {
                    _Cancel();
                    // The cancel callback is cleared after it runs, so it fires at most once.
                    _Cancel = null;
                }
                close();
                break;
        }
    }

    private void openBtnOk(object obj)
    {
        if (btnOK != null)
        {
            btnOK.GetComponent<BoxCollider>().enabled = true;

        }
    }
    public void Create(string title, int cost, Callback<string> OK, Callback Cancel, int type, string defaultInfo)
    {
        titleLab.text = title;
        _OK = OK;
        _Cancel = Cancel;
        _type = type;
        // The default text goes into each input's label. Type 1 also sets it as the notice input's
        // value, and type 2 replaces the normal label with a prompt text.
        normalInput.GetComponent<UILabel>().text = defaultInfo;
        noticeInput.GetComponent<UILabel>().text = defaultInfo;

        if (type == 1)
        {
            noticeInput.gameObject.SetActive(true);
            normalInput.gameObject.SetActive(false);

            costView.SetActive(false);
            costLab.gameObject.SetActive(false);
            noticeInput.value = defaultInfo;
        }
        else
        {
            if (type == 2)//账号密码
            {
                normalInput.GetComponent<UILabel>().text = GameTools.GetErrCodeText(2075);
                normalInput.validation = UIInput.Validation.Integer;
            }

            noticeInput.gameObject.SetActive(false);
            normalInput.gameObject.SetActive(true);
            if (cost <= 0)
            {
                costView.SetActive(false);
                costLab.gameObject.SetActive(false);
            }
            else
            {
                costView.SetActive(true);
                costLab.gameObject.SetActive(true);
            }
        }

    }
    public void setTitle(string title)
    {
        titleLab.text = title;
    }

    public void close()
    {
        GameObject.Destroy(this.gameObject);
    }

}
