/*
 * Shows a short kill notice with the hero's portrait and name on the left or right side, then
 * destroys its own game object after delayTime seconds.
 */
using UnityEngine;

public class SoulDeadTip : MonoBehaviour
{
    public GameObject left;
    public GameObject right;
    public UIWidget bg;
    public float delayTime = 2f;

    /// <summary>
    /// Left shows the left panel with text 2198, every other side shows the right panel with text
    /// 2197.
    /// </summary>
    public void Create(ConfigHeroVo heroVo, com.lorlatra.battlemodule.SideType sideType)
    {
        UI2DSprite sprite = transform.Find("_killed_infor").GetComponent<UI2DSprite>();
        GameTools.ShowSoulQIcon(sprite, heroVo.id);
        if (sideType == com.lorlatra.battlemodule.SideType.Left)
        {
            right.SetActive(false);
            left.SetActive(true);
            transform.Find("_killed_infor/label").GetComponent<UILabel>().text = GameTools.GetErrCodeText(2198, heroVo.name);
        }
        else
        {
            left.SetActive(false);
            right.SetActive(true);
            transform.Find("_killed_infor/label").GetComponent<UILabel>().text = GameTools.GetErrCodeText(2197, heroVo.name);
        }
        // Invoke looks Hide up by name, so renaming Hide stops the notice from being destroyed.
        Invoke("Hide", delayTime);
    }

    /// <summary>
    /// Destroys the whole game object, not just this component.
    /// </summary>
    public void Hide()
    {
        Destroy(this.gameObject);
    }
}
