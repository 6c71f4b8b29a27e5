/*
 * Component on a panel prefab that holds the NGUI widgets a panel uses as arrays filled in the
 * Inspector, plus empty lifecycle hooks for subclasses to override. PanelUnit fetches it with
 * GetComponent after instantiating the prefab.
 */
using UnityEngine;

public class BasePanel : MonoBehaviour
{
    public PANEL_ID panelId;

    public GameObject[] btns                  = null;
    public GameObject[] otherController       = null;
    public GameObject[] cell                  = null;
    public UIScrollView[] scrollViews         = null;
    public UIGrid[] grid                      = null;
    public UITable[] table                    = null;
    public UIInput[] inputs                   = null;
    public UI2DSprite[] sprite                = null;  //dynamic
    public UISprite[] normal_sprite           = null;  //static
    public UILabel[] label                    = null;
    public GameObject[] view                  = null;  //model view
    public UISlider[] slider                  = null;

    /// <summary>
    /// Hidden from the Inspector, so toggle cannot be assigned there by hand.
    /// </summary>
    [HideInInspector]//隐藏组件的公共变量显示在检视面板上，对Inspector面板上的装载字段
    public UIToggle[] toggle                  = null;

    public bool bTweener                      = true;




    private void Awake()
    {
    }

    public virtual void InitWidget() { }

    public virtual void RealseWidget() { }

    public virtual void Release() { }

    /// <summary>
    /// Only resets bTweener to true, its starting value; it deactivates nothing.
    /// </summary>
    public void Disable()
    {
        bTweener = true;
    }

    public void Update()
    {

    }
}
