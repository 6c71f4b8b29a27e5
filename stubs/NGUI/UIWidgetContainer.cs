// Stand-in for NGUI: UIWidgetContainer, the base of grids, tables, buttons and bars.
using UnityEngine;

public abstract class UIWidgetContainer : MonoBehaviour
{
}
