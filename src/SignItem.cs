/*
 * Represents one day cell in a sign-in grid, spawned as a drag item with the panel, its SignInVo
 * and a day index. InitModel replaces any earlier BoxItemGrid child with a new one and calls
 * InitView. InitView derives the cell's state from the role's sign-in counters, toggles the signed
 * and make-up markers, may ask the panel for the highlight effect, and fills the grid with the
 * day's reward. While enabled, the item re-renders on VIP level changes and reports itself to the
 * panel when clicked; disabling unhooks both and destroys the grid.
 */
using com.torlebex.xxjn.proto;
using DG.Tweening;
using UnityEngine;
using DG.Tweening.Core;

/// <summary>
/// 签到Item
/// </summary>
public class SignItem : DragItemPanel
{
    public QianDaoPanel panel;

    public SignInVo model;

    public GameObject VIPSign;

    public UILabel vipLimit;

    public Collider KangCollider;

    public GameObject SignObject;

    public GameObject SignBuObject;

    public int indexDay;
  
    public SignInVo.SignInState signInState;


    /// <summary>
    /// Null until InitModel spawns it and again after OnDisable; levelChanged uses that null to
    /// skip re-rendering.
    /// </summary>
    public BoxItemGrid itemGrid { get; set; }

    public override void InitModel(object curargs)
	{
        // args must be an object[] of QianDaoPanel, SignInVo and int day index, in that order, or
        // the casts throw.
        object[] args = (object[])curargs;
        panel = (QianDaoPanel)args[0];
        model = (SignInVo)args[1];
        indexDay = (int)args[2];

        // Clears leftover reward grids from a reused item so only the newly spawned one remains.
        for (int i = 0; i < transform.childCount; i++)
        {
            if (transform.GetChild(i).GetComponent<BoxItemGrid>())
            {
                Destroy(transform.GetChild(i).gameObject);
            }
        }
        itemGrid = NGUITools.SpawnItemGrid(gameObject).GetComponent<BoxItemGrid>();
        InitView();
    }


    private void  OnEnable()
    {
        GameMain.Instance.dataPool.roleModel.vipLevelChangeSignal += levelChanged;
        // collider is this GameObject's own Collider, and clicks on it make this item the panel's
        // selection.
        UIEventListener.Get(collider.gameObject).onClick += OnBtnClick;
    }

    private void OnDisable()
    {
        GameMain.Instance.dataPool.roleModel.vipLevelChangeSignal -= levelChanged;
        UIEventListener.Get(collider.gameObject).onClick -= OnBtnClick;
        if (itemGrid != null)
        {
            NGUITools.Destroy(itemGrid.gameObject);
            itemGrid = null;
        }
    }

    public void InitView()
    {
        // The VIP badge and its level text appear only when the day's config needs a VIP level
        // above 0.
        VIPSign.SetActive(model.cfgSign.vip_lv > 0);
        if (model.cfgSign.vip_lv > 0)
        {
            vipLimit.text = GameTools.GetErrCodeText(502,model.cfgSign.vip_lv.ToString());
        }
        InitSignInState();
        // Every state disables the cell collider and enables the reward grid's collider. The
        // states differ only in which marker shows: signIn shows the signed marker, signBu the
        // make-up marker, and signCan and signNo show neither.
        switch (signInState)
        {
            case SignInVo.SignInState.signCan:
                collider.enabled = false;
                SignObject.SetActive(false);
                SignBuObject.SetActive(false);
                itemGrid.GetComponent<BoxCollider>().enabled = true;
          
                break;
            case SignInVo.SignInState.signIn:
                collider.enabled = false;
                SignObject.SetActive(true);
                SignBuObject.SetActive(false);
                itemGrid.GetComponent<BoxCollider>().enabled = true;
                break;
            case SignInVo.SignInState.signBu:
                collider.enabled = false;
                SignObject.SetActive(false);
                SignBuObject.SetActive(true);
                itemGrid.GetComponent<BoxCollider>().enabled = true;
                break;
            case SignInVo.SignInState.signNo:
                collider.enabled = false;
                SignObject.SetActive(false);
                SignBuObject.SetActive(false);
                itemGrid.GetComponent<BoxCollider>().enabled = true;
                break;
        }

        //设置【晃动等】信息
        if (!GameMain.Instance.dataPool.roleModel.signIned)
        {
            // If the role has not signed today, the signable day is highlighted; if it has, only
            // the make-up day right after signInDays is.
            if (signInState == SignInVo.SignInState.signCan)
            {
                SetQianDaoHuanraoView(true);
            }
        }
        else
        {
            if (signInState == SignInVo.SignInState.signBu && GameMain.Instance.dataPool.roleModel.signInDays + 1 == indexDay)
            {
                SetQianDaoHuanraoView(true);
            }
        }

        // Needs itemGrid to be set, so InitView may run only after InitModel.
        itemGrid.InitModel(model.reward);
    }

    /// <summary>
    /// 签到状态
    /// </summary>
    public void InitSignInState()
    {
        // Trace with signInDays 3 and signInBuDays 2, where days 1–3 are signIn. If the role has
        // not signed today, day 4 becomes signCan through the override below, days 5–6 are signBu
        // and later days are signNo. If it has signed, days 4–5 are signBu and day 6 onward is
        // signNo.
        int signInDays = GameMain.Instance.dataPool.roleModel.signInDays;
        int signInBuDays = GameMain.Instance.dataPool.roleModel.signInBuDays;
        bool signIned = GameMain.Instance.dataPool.roleModel.signIned;
        if (indexDay <= signInDays)
        {
            signInState = SignInVo.SignInState.signIn;
        }
        else
        {
            if (!signIned)
            {
                if (indexDay >= signInDays + 1 && indexDay <= signInDays + 1 + signInBuDays)
                {
                    signInState = SignInVo.SignInState.signBu;
                }
                else
                {
                    signInState = SignInVo.SignInState.signNo;
                }
                if (indexDay - 1 == signInDays)
                {
                    signInState = SignInVo.SignInState.signCan;
                }
            }
            else
            {
                if (indexDay > signInDays && indexDay <= signInDays + signInBuDays)
                {
                    signInState = SignInVo.SignInState.signBu;
                }
                else
                {
                    signInState = SignInVo.SignInState.signNo;
                }
            }
        }
    }


    public void OnBtnClick(GameObject btn)
    {
        // Only records the selection on the panel; no request is sent here.
        panel.item = this;
    }

    public void levelChanged(RoleModel model)
    {
        // Skips items whose grid was destroyed by OnDisable or never created.
        if (itemGrid != null)
        {
            InitView();
        }
    }


   

    //签到晃动效果
    public void SetQianDaoHuanraoView(bool isView)
    {
        if (panel != null)
        {
            panel.SetUIHuanraoView(true, this.gameObject);
        }
    }
	
}
