// Stand-in for NGUI: UIDragDropContainer, a place drag-and-drop items can be dropped on.
using UnityEngine;

public class UIDragDropContainer : MonoBehaviour
{
    public Transform reparentTarget;
}
