using System.Collections;
using System.Collections.Generic;
using Core;
using UnityEngine;

/// <summary>
/// The daily sign-in panel: one SignItem a day of cfg_sign_in, and a sign button that signs the
/// chosen day (item: the day tapped, or the day the ring effect (huanrao) marks as the one that can
/// be signed). The reply shows the day's reward in the sign-in reward popup.
/// </summary>
public class QianDaoPanel : PanelUnit
{
    public SignItem item;
    public GameObject huanrao;
    /// <summary>The spawned days, shown anew when the role's sign-in state changes.</summary>
    public List<SignItem> items = new List<SignItem>();

    public override void InitWidget()
    {
        foreach (var btn in basePanel.btns)
        {
            UIEventListener.Get(btn.gameObject).onClick += OnBtnClick;
        }
        huanrao = basePanel.view[0];
    }

    public override void OnEnable()
    {
        items.Clear();
        string path = UI.DragItem.prePath + "/" + UI.DragItem.signItem;
        GameMain.Instance.StartCoroutine(NGUITools.SpawnDragItems(basePanel.grid[0], GetDays(), path, 1f, delegate(DragItemPanel curDragItemPanel)
        {
            items.Add((SignItem)curDragItemPanel);
        }, null, true));
    }

    protected override void OnAddListener()
    {
        RoleModel roleModel = GameMain.Instance.dataPool.roleModel;
        roleModel.signInDaysChangeSignal += OnSignInChanged;
        roleModel.signInedChangeSignal += OnSignInChanged;
        roleModel.signInBuDaysChangeSignal += OnSignInChanged;
    }

    protected override void OnRemoveListener()
    {
        RoleModel roleModel = GameMain.Instance.dataPool.roleModel;
        roleModel.signInDaysChangeSignal -= OnSignInChanged;
        roleModel.signInedChangeSignal -= OnSignInChanged;
        roleModel.signInBuDaysChangeSignal -= OnSignInChanged;
    }

    /// <summary>
    /// One entry a row of cfg_sign_in, as SignItem.InitModel takes it: this panel, the day's
    /// SignInVo (its row, and its reward as the reward grid takes it) and the day, from 1.
    /// </summary>
    public ArrayList GetDays()
    {
        ArrayList days = new ArrayList();
        List<CfgSignInVo> rows = GameMain.Instance.staticDataPool.configSignInPool.getList();
        for (int i = 0; i < rows.Count; i++)
        {
            SignInVo vo = new SignInVo();
            vo.cfgSign = rows[i];
            vo.reward = NGUITools.ParseArrayList(NGUITools.ParseReward(rows[i].reward))[0];
            days.Add(new object[] { this, vo, i + 1 });
        }
        return days;
    }

    public void OnBtnClick(GameObject btn)
    {
        switch (btn.name)
        {
            case "qiandaoB":
                GGameMsgProcess.GetInstance().SendSignIn(item.indexDay);
                break;
        }
    }

    /// <summary>
    /// The reply to the sign-in (2130): the reward popup shows the signed day's reward, doubled when
    /// the role's VIP level reaches the day's.
    /// </summary>
    public void OnSignIn()
    {
        Vip_QianDaoPanel rewardPanel = sceneObj.panels[PANEL_ID.WEALPANEL_VipQianDao] as Vip_QianDaoPanel;
        rewardPanel.reward = item.model.reward;
        rewardPanel.needVipLevel = item.model.cfgSign.vip_lv;
        rewardPanel.state = rewardPanel.needVipLevel > 0 && GameMain.Instance.dataPool.roleModel.vipLv >= rewardPanel.needVipLevel
            ? QianDao_HuoDeState.signWithVIP : QianDao_HuoDeState.signNoVip;
        rewardPanel.Show();
    }

    /// <summary>
    /// The role's sign-in days changed (the cache after a sign-in): each day shows its new state, and
    /// the ring goes to the next day that can be signed.
    /// </summary>
    public void OnSignInChanged(RoleModel roleModel)
    {
        SetUIHuanraoView(false, null);
        foreach (SignItem day in items)
        {
            day.InitView();
        }
    }

    /// <summary>
    /// Shows the ring on target, or hides it. The ringed day becomes the chosen day, as the days'
    /// own colliders are off in every state (SignItem.InitView).
    /// </summary>
    public void SetUIHuanraoView(bool isView, GameObject target)
    {
        if (isView)
        {
            item = target.GetComponent<SignItem>();
        }
        if (huanrao == null)
        {
            return;
        }
        huanrao.SetActive(isView);
        if (isView)
        {
            huanrao.transform.parent = target.transform;
            huanrao.transform.localPosition = Vector3.zero;
        }
    }
}
