/*
 * Detail panel for one hero in the book: it fills in name, description, a five-value ability shape
 * drawn through MeshCtor2 and the hero's portrait from the assigned BookSoulModel. Buttons route
 * through BtnClick by object name: fangda opens the enlarged panel with the same model, fanghuiB
 * closes, shezhiB sends a request to use this hero as avatar, and switch_btn flips the BaoYi
 * state. Holding the first button shows a tip about the level the hero needs. Server responses
 * either show an avatar-change success tip or respawn the portrait after a fashion change.
 */
using System;
using com.torlebex.xxjn.proto;
using UnityEngine;
using JNDebugger;


public class BookSoulDetialPanel : PanelUnit
{
    private bool _BaoYiState;
    public Callback<bool, bool> BaoYiStateChangeSignal;
    public BookSoulModel model;

    public UILabel name;
    public starManager starMgr;
    public UILabel desc;
    public GameObject setSelfInfoBtn;
    public GameObject fanghuiB;
    public UIToggle baoyi_toggle;

    public MeshCtor2 meshCtor2
    {
        get
        {
            // Looks the component up on every access rather than caching it.
            return basePanel.view[0].GetComponent<MeshCtor2>();
        }
    }

    public bool BaoYiState
    {
        get { return _BaoYiState; }
        set
        {
            bool temp = _BaoYiState;
            _BaoYiState = value;
            if (BaoYiStateChangeSignal != null)
                BaoYiStateChangeSignal(temp, _BaoYiState);
        }
    }

    public override void InitWidget()
    {
        name = mRoot.transform.Find("2D Sprite/name").GetComponent<UILabel>();
        desc = mRoot.transform.Find("Scroll View/Label").GetComponent<UILabel>();
        fanghuiB = mRoot.transform.Find("fanghui/fanghuiB").gameObject;
        setSelfInfoBtn = mRoot.transform.Find("2D Sprite/shezhiB").gameObject;
        UIEventListener.Get(fanghuiB.gameObject).onClick += BtnClick;
        UIEventListener.Get(setSelfInfoBtn).onClick += BtnClick;
        foreach (GameObject go in basePanel.btns)
        {
            UIEventListener.Get(go.gameObject).onClick += BtnClick;
        }
        // onPress reports true on press and false on release, so the tip label set in BoolDelegate
        // is visible only while the button is held.
        UIEventListener.Get(basePanel.btns[0]).onPress += BoolDelegate;


    }

    protected override void OnAddListener()
    {
        GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_CHANGEAVATAR,new CallBackFunctionWithObject(changeAvatar));
        GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_FashionSoul, Response_FashionSoul_Handler);
    }

    protected override void OnRemoveListener()
    {
        GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_CHANGEAVATAR, new CallBackFunctionWithObject(changeAvatar));
        GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_FashionSoul, Response_FashionSoul_Handler);
    }

    public override void OnEnable()
    {
        // Subscribing before setting the state lets the first assignment set the button sprite and
        // colour.
        BaoYiStateChangeSignal += OnBaoYiStateChanged;
        // 设置状态
        BaoYiState = model.isBaoYi;

        InitView();
    }

    public override void OnDisable()
    {
        BaoYiStateChangeSignal -= OnBaoYiStateChanged;
        Singleton<UILiHuiManager>.Instance.RemoveCurShowUnit();
    }

    private void BtnClick(GameObject goObj)
    {
        switch (goObj.name)
        {
            case "fangda":
                GameTools.OpenPanelIDManage(PANEL_ID.BookSoulBreatkDetialPanel, delegate(PanelUnit panel)
                {
                    ((BookSoulBreatkDetialPanel)panel).model = model;
                });
                break;
            case "fanghuiB":
                GameTools.ClosePanelIDManage(panelId);
                break;
            case "shezhiB":
                ChangeAvatarPacket packet = new ChangeAvatarPacket();
                // Uses the owned record's id, so this needs a non-null dbSoul, that is a hero the
                // player has.
                packet.data.rsId = model.dbSoul.id;
                Debugger.Log("this.model.dbSoul.id" + model.dbSoul.id);
                GameMain.Instance.Send(packet);
                break;
            case "switch_btn":
                BaoYiState = !BaoYiState;
                model.SwitchBaoYi(BaoYiState);
                break;

        }
    }

    public void BoolDelegate(GameObject go, bool state)
    {
        string str = string.Empty;
        // The tip text takes three arguments: the required level, the hero's current level, then
        // the required level again.
        str += GameTools.GetErrCodeText(CODE.FASHION_OPENTIPS, new string[] { 
                    model.cfgVo.fashion_restrict_lv.ToString(), model.dbSoul.level.ToString(),model.cfgVo.fashion_restrict_lv.ToString() });
        basePanel.label[0].text = str;
        basePanel.label[0].gameObject.SetActive(state);
    }

    public void InitView()
    {

        // 立绘信息 
        ShowJiNiangInfo();
        // 立绘信息
        ShowJiNiang();

    }

    public void ShowJiNiangInfo()
    {
        name.text = model.cfgVo.name;

        desc.text = model.cfgVo.desc;
        // ability_description is a comma list whose first five entries are integers scaled by 100;
        // for example 80 becomes a factor of 0.8.
        string[] factor = model.cfgVo.ability_description.Split(",".ToCharArray());
        // Exactly five factors are set; fewer than five entries throws an index error, and
        // non-numeric ones fail in int.Parse.
        for (int i = 0; i < 5; i++)
        {
            meshCtor2.model.SetFactor(i, int.Parse(factor[i]) / 100.0f);
        }
    }

    public void ShowJiNiang()
    {
       Singleton<UILiHuiManager>.Instance.SpawnJiNiangLiHui(mRoot, model.cfgVo.id, UI_LiHui_Source.BookSoul, model.dbSoul.fashion);
    }

    public void OnBaoYiStateChanged(bool oldValue, bool newValue)
    {
        Debugger.Log(" OnBaoYiStateChanged " + newValue);
        basePanel.normal_sprite[0].spriteName = newValue == true ? "bao" : "pu";
        // When on, the sprite turns black if the hero cannot use BaoYi; when off, it is reset to
        // white and the level tip is hidden.
        if (newValue)
        {

            basePanel.normal_sprite[0].color = model.canBaoYi == false ? Color.black : Color.white;

        }
        else
        {
            basePanel.normal_sprite[0].color = Color.white;
            basePanel.label[0].gameObject.SetActive(false);
        }

    }
    private void changeAvatar(object obj)
    {
        // Only a success tip is shown; the response payload is not read.
        Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(CODE.FASHION_CHANFGE_SUCCESS), 0, false);  
    }

    public void Response_FashionSoul_Handler(object arg)
    {
        Debugger.Log(" 更换武将爆衣状态");
        ShowJiNiang();
    }


}
