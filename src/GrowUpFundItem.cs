/*
 * Shows one growth-fund row and reacts to its button according to the row's GrowUpFundState.
 * InitModel stores the GrowUpFundInfo, and InitView shows exactly one of the three button objects
 * and colours the diamond amount. Clicks while unbought or not yet eligible only show a tip. A
 * claimable row stores its config on GrowUpFundPanel and then sends the claim request.
 */
using com.torlebex.xxjn.proto;
using UnityEngine;
using Core;

public class GrowUpFundItem : DragItemPanel
{
    public GrowUpFundInfo model;

    public UILabel nameLab, numLab, cannotGetBtnLab;

    public GameObject cannotGet, get, alreadyGet;

    void Start()
    {
        // Both clickable buttons share BtnClick, which switches on the state. alreadyGet has no
        // listener, so claimed rows ignore clicks.
        UIEventListener.Get(cannotGet).onClick += BtnClick;
        UIEventListener.Get(get).onClick += BtnClick;
    }

    public override void InitModel(System.Object curargs)
    {
        model = (GrowUpFundInfo)curargs;
        InitView();
    }

    public void BtnClick(GameObject goObj)
    {
        switch (model.state)
        {
            case GrowUpFundInfo.GrowUpFundState.NO_BUY:
                Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(2022), isBanEvent: false);
                break;
            case GrowUpFundInfo.GrowUpFundState.BUY_CANNOT_GET:
                Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(14), isBanEvent: false);
                break;
            case GrowUpFundInfo.GrowUpFundState.BUY_CAN_GET_NO_GET:
                PanelUnit pu = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeAct_Grow_Up_Fund];
                // The entry is stored on the fund panel before the claim request is sent, so it is
                // already in place when any reply arrives.
                pu.mRoot.GetComponent<GrowUpFundPanel>().currentVo = model.vo;
                GGameMsgProcess.GetInstance().SendGetGrowUpFundPacket(model.vo.id);
                break;

        }
    }

    public void InitView()
    {

        nameLab.text = model.vo.name;
        switch (model.state)
        {
            case GrowUpFundInfo.GrowUpFundState.NO_BUY:
                // The amount is red in the two states where nothing can be claimed yet, and green
                // once the fund is bought and eligible or already claimed.
                numLab.text = GameTools.GetArrStringToString((string[])(new[] { "[ff0000]", model.vo.diamond.ToString(), "[-]" }));
                cannotGet.SetActive(true);
                // The two not-yet-claimable states share the cannotGet button and differ only in
                // its label text.
                cannotGetBtnLab.text = GameTools.GetErrCodeText(2204);
                get.SetActive(false);
                alreadyGet.SetActive(false);
                break;
            case GrowUpFundInfo.GrowUpFundState.BUY_CANNOT_GET:
                numLab.text = GameTools.GetArrStringToString((string[])(new[] { "[ff0000]", model.vo.diamond.ToString(), "[-]" }));
                cannotGet.SetActive(true);
                cannotGetBtnLab.text = GameTools.GetErrCodeText(2030);
                get.SetActive(false);
                alreadyGet.SetActive(false);
                break;
            case GrowUpFundInfo.GrowUpFundState.BUY_CAN_GET_NO_GET:
                numLab.text = GameTools.GetArrStringToString((string[])(new[] { "[00ff00]", model.vo.diamond.ToString(), "[-]" }));
                cannotGet.SetActive(false);
                get.SetActive(true);
                alreadyGet.SetActive(false);
                break;
            case GrowUpFundInfo.GrowUpFundState.BUY_ALREADY_GET:
                numLab.text = GameTools.GetArrStringToString((string[])(new[] { "[00ff00]", model.vo.diamond.ToString(), "[-]" }));
                cannotGet.SetActive(false);
                get.SetActive(false);
                alreadyGet.SetActive(true);
                break;
        }
    }
}
