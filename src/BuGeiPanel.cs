/*
 * Drives a free-energy claim panel through request and response messages with the server. Enabling
 * the panel sends a GetFreeEnergyPacket, and resp_GetFreeEnergy then picks one of two views. While
 * a claim is still open, that handler arms cdTimer for the seconds the server reports, and the
 * timer re-sends the request when it fires. OnUpdate reads the same cdTimer each frame to show the
 * time left. A claim click sends RecFreeEnergyPacket, whose response asks for state again, so
 * every change comes back through resp_GetFreeEnergy.
 */
using com.torlebex.xxjn.proto;
using DG.Tweening;
using JNDebugger;
using ProtoBuf;
using UnityEngine;
using DG.Tweening.Core;
using Debugger = JNDebugger.Debugger;

public class BuGeiPanel : PanelUnit
{
    /// <summary>
    /// The response handler arms this handle, OnUpdate reads it and OnDisable cancels it; the
    /// handler cancels it before re-arming so only one countdown runs.
    /// </summary>
    vp_Timer.Handle cdTimer = new vp_Timer.Handle();

    public override void InitWidget()
    {
        foreach (var btn in basePanel.btns)
        {
            UIEventListener.Get(btn.gameObject).onClick += BtnClick;
        }
    }

    public override void OnEnable()
    {
        Debugger.Log("请求 补给界面信息 ");
        GetFreeEnergyPacket pt = new GetFreeEnergyPacket();
        GameMain.Instance.Send(pt);
    }

    public override void OnDisable()
    {
        // Cancelling here stops a pending refresh request from being sent while the panel is
        // hidden.
        if (cdTimer.Active)
        {
            cdTimer.Cancel();
        }
    }

    protected override void OnAddListener()
    {
        GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GETFREEENERGY, resp_GetFreeEnergy);
        GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_RECFREEENERGY, resp_RecFreeEnergy);
    }

    protected override void OnRemoveListener()
    {
        GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_GETFREEENERGY, resp_GetFreeEnergy);
        GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_RECFREEENERGY, resp_RecFreeEnergy);
    }


    public override void OnUpdate()
    {
        // Runs only while the countdown is live; DurationLeft is formatted through vp_TimeUtility
        // and inserted into the 8172 text.
        if (cdTimer.Active && cdTimer.DurationLeft >= 0)
        {
            float aliveTime = cdTimer.DurationLeft;
            basePanel.label[1].text =
                GameTools.GetErrCodeText(8172, vp_TimeUtility.TimeToString(aliveTime, true, true, true, false, false, false, ':').ToString());
        }
    }

    public void BtnClick(GameObject btn)
    {
        switch (btn.name)
        {
            case "lingqubujiB":
                // The tip is shown as the request goes out, before any server reply.
                Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(8173));
                RecFreeEnergyPacket pt = new RecFreeEnergyPacket();
                GameMain.Instance.Send(pt);
                break;
        }
    }


    private void resp_GetFreeEnergy(object obj)
    {
        Debugger.Log(" 获得体力信息 ");
        var info = UnitySingleton<NetworkManager>.Instance.Parse<GetFreeEnergyResponse>(obj);
        // A tmZone of 0 selects the first view, with nextAt in its label; any other value shows
        // the second view, where reced decides between hiding the claim button and starting the
        // countdown.
        if (info.tmZone == 0)
        {
            basePanel.view[0].SetActive(true);
            basePanel.view[1].SetActive(false);
            basePanel.label[0].text = GameTools.GetErrCodeText(8174, info.nextAt.ToString());//明日19:54可领取
        }
        else
        {
            basePanel.view[0].SetActive(false);
            basePanel.view[1].SetActive(true);
            if (info.reced == 1)
            {
                basePanel.btns[0].GetComponent<SetButtonAtate>().SetState(false);
                basePanel.label[1].gameObject.SetActive(false);
                basePanel.btns[0].gameObject.SetActive(false);
            }
            else
            {
                basePanel.btns[0].GetComponent<SetButtonAtate>().SetState(true);
                // Cancelled first so a repeated response does not leave an earlier timer running
                // next to the new one.
                if (cdTimer.Active)
                {
                    cdTimer.Cancel();
                }
                // When leftSeconds elapse, the callback asks for state again, which lands back
                // here and refreshes the views.
                vp_Timer.In(info.leftSeconds, delegate()
                {
                    GetFreeEnergyPacket pt = new GetFreeEnergyPacket();
                    GameMain.Instance.Send(pt);
                }, cdTimer);
            }
        }
    }
    private void resp_RecFreeEnergy(object obj)
    {
        // The claim response body is not read; the panel only asks for fresh state.
        GetFreeEnergyPacket pt = new GetFreeEnergyPacket();
        GameMain.Instance.Send(pt);
    }
}
