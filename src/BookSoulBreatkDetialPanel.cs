/*
 * Shows one hero's portrait enlarged, with a button that toggles its alternate BaoYi appearance.
 * The opener sets model before the panel is enabled; OnEnable then spawns the portrait, subscribes
 * to the state signal and seeds the state from the model. A click flips the state and asks the
 * model to switch it, and the RESPONSE_FashionSoul message respawns the portrait. OnDisable
 * unsubscribes and removes the shown portrait.
 */
using com.torlebex.xxjn.proto;
using JNDebugger;
using UnityEngine;
using com.lorlatra.battlemodule;


public class BookSoulBreatkDetialPanel : PanelUnit
{
    private bool _BaoYiState;
    public Callback<bool, bool> BaoYiStateChangeSignal;

    public BookSoulModel model;

    public override void InitWidget()
    {
        foreach (GameObject go in basePanel.btns)
        {
            UIEventListener.Get(go.gameObject).onClick += BtnClick;
        }
    }

    public override void OnEnable()
    {
        InitView();
        // Subscribing before assigning BaoYiState makes the first assignment update the button
        // sprite.
        BaoYiStateChangeSignal += OnBaoYiStateChanged;
        // 设置状态
        BaoYiState = model.isBaoYi;
    }

    public override void OnDisable()
    {
        BaoYiStateChangeSignal -= OnBaoYiStateChanged;
        Singleton<UILiHuiManager>.Instance.RemoveCurShowUnit();
    }

    protected override void OnAddListener()
    {
        GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_FashionSoul, Response_FashionSoul_Handler);
    }

    protected override void OnRemoveListener()
    {
        GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_FashionSoul, Response_FashionSoul_Handler);
    }

    public bool BaoYiState
    {
        get { return _BaoYiState; }
        set
        {
            // The signal fires even when the value is unchanged, passing the old and the new
            // value.
            bool temp = _BaoYiState;
            _BaoYiState = value;
            if (BaoYiStateChangeSignal != null)
                BaoYiStateChangeSignal(temp, _BaoYiState);
        }
    }


    private void BtnClick(GameObject goObj)
    {
        switch (goObj.name)
        {
            case "baoyiB":
                BaoYiState = !BaoYiState;
                model.SwitchBaoYi(BaoYiState);
                break;
            case "BG":
                GameTools.ClosePanelIDManage(panelId);
                break;

        }
    }

    private void InitView()
    {
        // The second button is hidden when the hero cannot use BaoYi.
        basePanel.btns[1].gameObject.SetActive(model.canBaoYi);
        ShowJiNiang();

    }

    private void ShowJiNiang()
    {
        Singleton<UILiHuiManager>.Instance.SpawnJiNiangLiHui(mRoot, model.cfgVo.id, UI_LiHui_Source.BigBookSoul, model.dbSoul.fashion);
    }

    public void OnBaoYiStateChanged(bool oldValue, bool newValue)
    {

        basePanel.normal_sprite[0].spriteName = newValue == true ? "bao" : "pu";
    }

    public void Response_FashionSoul_Handler(object arg)
    {
        Debugger.Log(" 更换武将爆衣状态");
        ShowJiNiang();
    }
}
