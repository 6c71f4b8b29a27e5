// Stand-in for NGUI: UIDrawCall, the mesh that renders a panel's widgets.
using UnityEngine;

public class UIDrawCall : MonoBehaviour
{
    public int renderQueue = 3000;
}
