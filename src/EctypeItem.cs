/*
 * Shows one stage entry with its icon, name, stars and a select button that raises
 * selectItemSignal. InitModel takes the EctypeUnitInfo. When the stage cannot be clicked, InitView
 * darkens every child sprite and sets the button state. Line effects collected in lineEffect are
 * destroyed whenever the item is disabled.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class EctypeItem : DragItemPanel
{
    /// <summary>
    /// Effect objects owned by this item; OnDisable destroys each non-null one and then clears the
    /// list.
    /// </summary>
    public List<GameObject> lineEffect = new List<GameObject>();

    public UI2DSprite ectypeIcon;

    public starManager starMgr;

    public UILabel ectypeName;

    public SetButtonAtate btn;

    /// <summary>
    /// 激活 一次显示的人物头像
    /// </summary>
    [Header("激活 一次显示的人物头像 tween alpha")]
    public TweenAlpha tweeners;

    /// <summary>
    /// 激活 一次显示的光环 序列帧动画
    /// </summary>
    [Header("激活 一次显示的光环 序列帧动画")]
    public Animator shineAnimator;

    /// <summary>
    /// 激活显示 无限循环的光环动画
    /// </summary>
    [Header("激活显示 无限循环的光环动画")]
    public GameObject rotating_guangjuan;


    public EctypeUnitInfo unitInfo { get; set; }

    public Callback<EctypeItem> selectItemSignal;


    public override void InitModel(object curargs)
    {
        object[] paras = curargs as object[];
        unitInfo = paras[0] as EctypeUnitInfo;

        InitView();


    }

    /// <summary>
    /// 显示选中光圈
    /// </summary>
    public void ShowSelect_Guangquan()
    {
        string path = GameTools.GetArrStringToString(new string[] {
            UI.DragItem.prePath,"/", UI.DragItem.BATTLESCENE_SELECT_PREFAB
        });
        GameObject prefab = NGUITools.LoadAsset<GameObject>(path);
        // Each call adds another selection ring child, placed at the item's local origin.
        GameObject go = NGUITools.AddChild(gameObject, prefab);
        go.transform.localPosition = Vector3.zero;

        // This activates the spawned child go, not the loaded prefab asset.
        go.SetActive(true);
    }


    void Start()
    {
        UIEventListener.Get(btn.gameObject).onClick += mClick;
    }

    void OnDisable()
    {
        if (lineEffect != null && lineEffect.Count > 0)
        {
            lineEffect.ForEach(t =>
           {
               if (t != null)
               {
                   NGUITools.Destroy(t.gameObject);
               }
           });

            lineEffect.Clear();
        }

    }

    public void mClick(GameObject btns)
    {
        if (selectItemSignal != null)
        {
            selectItemSignal(this);
        }
    }

    public void InitView()
    {
        GameTools.ShowEctypeIcon(ectypeIcon, unitInfo.ectypeId);
        ectypeName.text = unitInfo.vo.desc;
        starMgr.SetStar(unitInfo.starNum);
        btn.SetState(unitInfo.canClick);
        // Both sprite kinds under this item, including its own, turn opaque black when locked and
        // white otherwise. Because GetComponentsInChildren is called without includeInactive,
        // inactive children are skipped.
        transform.GetComponentsInChildren<UI2DSprite>().ToList().ForEach(t =>
        {
            t.color = !unitInfo.canClick ? new Color(0x00, 0x00, 0x00, 1) : new Color(1, 1, 1, 1);
        });
        transform.GetComponentsInChildren<UISprite>().ToList().ForEach(t =>
        {
            t.color = !unitInfo.canClick ? new Color(0x00, 0x00, 0x00, 1) : new Color(1, 1, 1, 1);
        });
    }




}
