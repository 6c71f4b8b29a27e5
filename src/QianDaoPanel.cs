using UnityEngine;

/// <summary>
/// The daily sign-in panel: its SignItems report the day tapped (item), and the ring effect
/// (huanrao) marks the day that can be signed.
/// </summary>
public class QianDaoPanel : PanelUnit
{
    public SignItem item;
    public GameObject huanrao;

    /// <summary>
    /// Shows the ring on target, or hides it.
    /// </summary>
    public void SetUIHuanraoView(bool isView, GameObject target)
    {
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
