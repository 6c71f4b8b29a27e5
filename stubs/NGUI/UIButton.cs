// Stand-in for NGUI: UIButton, a clickable button with per-state colour and sprite.
using System.Collections.Generic;
using UnityEngine;

public class UIButton : UIButtonColor
{
    public static UIButton current;

    public List<EventDelegate> onClick = new List<EventDelegate>();

    [SerializeField] string mNormalSprite;
    [SerializeField] string mPressedSprite;

    public string normalSprite { get { return mNormalSprite; } set { mNormalSprite = value; SetState(mState, true); } }
    public string pressedSprite { get { return mPressedSprite; } set { mPressedSprite = value; } }

    /// <summary>Enabled while its collider is; disabling it also shows the disabled state.</summary>
    public virtual bool isEnabled
    {
        get
        {
            if (!enabled) return false;
            Collider col = GetComponent<Collider>();
            return col == null || col.enabled;
        }
        set
        {
            Collider col = GetComponent<Collider>();
            if (col != null) col.enabled = value;
            else enabled = value;
            SetState(value ? State.Normal : State.Disabled, false);
        }
    }

    public override void SetState(State state, bool instant)
    {
        base.SetState(state, instant);
        UISprite sprite = (tweenTarget != null ? tweenTarget : gameObject).GetComponent<UISprite>();
        if (sprite == null) return;
        string name = state == State.Pressed ? mPressedSprite : mNormalSprite;
        if (!string.IsNullOrEmpty(name)) sprite.spriteName = name;
    }

    /// <summary>A click runs the onClick delegates with current set to this button.</summary>
    public virtual void OnClick()
    {
        if (current != null || !isEnabled) return;
        current = this;
        EventDelegate.Execute(onClick);
        current = null;
    }
}
