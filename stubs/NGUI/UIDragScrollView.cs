// Stand-in for NGUI: UIDragScrollView, lets dragging its object drag a scroll view.
using UnityEngine;

public class UIDragScrollView : MonoBehaviour
{
    public UIScrollView scrollView;
}
