/*
 * Month-card panel that renders from the shared RoleModel. OnEnable captures the model and renders
 * once, and updateSignal re-renders on later changes. The buy button broadcasts a message. The
 * claim button sends RecMonthCardPacket and subscribes a one-time handler for response 2137 that
 * removes itself, shows a tip and switches to the claimed layout.
 */
using com.torlebex.xxjn.proto;
using Debugger = JNDebugger.Debugger;
using UnityEngine;
using DG.Tweening.Core;

public class YueKaPanel : PanelUnit
{
    private RoleModel model;

    public override void InitWidget()
    {
        foreach (var btn in basePanel.btns)
        {
            UIEventListener.Get(btn.gameObject).onClick += BtnClick;
        }
	}

   
    public override void OnEnable()
    {
        // OnAddListener dereferences model, so it must be set before listeners are added.
        model = GameMain.Instance.dataPool.roleModel;
        InitView(model);
    }

    protected override void OnAddListener()
    {
        model.updateSignal += InitView;
    }

    protected override void OnRemoveListener()
    {
        model.updateSignal -= InitView;
    }

    public void BtnClick(GameObject btn)
    {
        switch (btn.name)
        {
            case "goumaiyuekaB":
                // No purchase packet is sent here; the broadcast on 2000000 with false passes the
                // action to its listeners.
                Messenger.Broadcast<bool>(2000000, false);
                break;
            case "lingquyuekaB":
                RecMonthCardPacket pt = new RecMonthCardPacket();
                GameMain.Instance.Send(pt);

                // Subscribed after the send; linQu removes it when the response arrives, so it
                // handles one reply per click.
                GameMain.Instance.evt.AddListener(2137, linQu);

                break;
        }
    }

    public void linQu(object arg)
    {
        //服务器测试阶段，当前特殊处理
        int targetDiamond = 100;
        // Removing first keeps this handler from running on later 2137 responses.
        GameMain.Instance.evt.RemoveListener(2137, linQu);
        Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(8170, targetDiamond.ToString()));
        mRoot.transform.Find("dikuang/goumaiyuekaB").gameObject.SetActive(false);
        mRoot.transform.Find("dikuang/lingquyuekaB").gameObject.SetActive(false);
        mRoot.transform.Find("dikuang/labToday").gameObject.SetActive(true);
    }

    public void InitView(RoleModel model)
    {
        // monthCardDays of 0 means no card, so only the buy button shows. Otherwise the claim
        // button and remaining days show, and a monthCardRec of 1 hides both buttons in favour of
        // labToday.
        bool flag = model.monthCardDays != 0;
        if (flag)
        {
            mRoot.transform.Find("dikuang/goumaiyuekaB").gameObject.SetActive(false);
            mRoot.transform.Find("dikuang/lingquyuekaB").gameObject.SetActive(true);
            mRoot.transform.Find("dikuang/shengyutianshu").gameObject.SetActive(true);
            mRoot.transform.Find("dikuang/shengyutianshu").GetComponent<UILabel>().text =
                GameTools.GetErrCodeText(8171, model.monthCardDays.ToString());

            bool hasGet = model.monthCardRec == 1;
            Debugger.Log("  model.monthCardRec  " + model.monthCardRec + " hasGet " + hasGet);
            // The claim button is set active only when not yet claimed today.
            mRoot.transform.Find("dikuang/lingquyuekaB").GetComponent<SetButtonAtate>().SetState(!hasGet);

            if (hasGet)
            {
                mRoot.transform.Find("dikuang/goumaiyuekaB").gameObject.SetActive(false);
                mRoot.transform.Find("dikuang/lingquyuekaB").gameObject.SetActive(false);
                mRoot.transform.Find("dikuang/labToday").gameObject.SetActive(true);
            }
            else
            {
                mRoot.transform.Find("dikuang/labToday").gameObject.SetActive(false);
            }
        }
        else
        {
            mRoot.transform.Find("dikuang/goumaiyuekaB").gameObject.SetActive(true);
            mRoot.transform.Find("dikuang/lingquyuekaB").gameObject.SetActive(false);
            mRoot.transform.Find("dikuang/shengyutianshu").gameObject.SetActive(false);
        }
    }
}
