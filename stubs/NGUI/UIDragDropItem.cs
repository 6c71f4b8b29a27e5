// Stand-in for NGUI: UIDragDropItem, an item that can be dragged and dropped onto a container.
using UnityEngine;

public class UIDragDropItem : MonoBehaviour
{
    protected Transform mTrans;
    protected Collider mCollider;
    protected UIButton mButton;
    protected int mTouchID = int.MinValue;

    protected virtual void Start()
    {
        mTrans = transform;
        mCollider = GetComponent<Collider>();
        mButton = GetComponent<UIButton>();
    }

    /// <summary>Begins a drag of this item, as a touch dragging it does.</summary>
    public void StartDragging() { OnDragDropStart(); }

    /// <summary>Ends the drag over the given object (null when over nothing).</summary>
    public void Drop(GameObject surface) { OnDragDropRelease(surface); }

    /// <summary>While dragged the item takes no clicks.</summary>
    protected virtual void OnDragDropStart()
    {
        mTouchID = 0;
        if (mButton != null) mButton.isEnabled = false;
        else if (mCollider != null) mCollider.enabled = false;
    }

    /// <summary>Dropped on a container the item moves under it.</summary>
    protected virtual void OnDragDropRelease(GameObject surface)
    {
        mTouchID = int.MinValue;
        if (mButton != null) mButton.isEnabled = true;
        else if (mCollider != null) mCollider.enabled = true;
        UIDragDropContainer container = surface ? NGUITools.FindInParents<UIDragDropContainer>(surface) : null;
        if (container == null) return;
        mTrans.parent = container.reparentTarget != null ? container.reparentTarget : container.transform;
        Vector3 pos = mTrans.localPosition;
        pos.z = 0f;
        mTrans.localPosition = pos;
    }
}
