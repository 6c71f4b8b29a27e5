/*
 * Shows the name of an unlocked skill and lets the back button close it only once delayTime
 * seconds have passed since enable, 3 by default.
 */
using UnityEngine;

public class UnLockSkillPanel : MonoBehaviour
{
    public UILabel skillName;
    public GameObject backBtn;
    bool canClick = false;

    public float delayTime = 3f;

    public void SetSkillName(string name)
    {
        skillName.text = name;
    }
    void OnEnable()
    {
        UIEventListener.Get(backBtn).onClick += OnExit;

        // Invoke finds the method by its name string, so renaming openBoxEnble means changing this
        // string too.
        Invoke("openBoxEnble", delayTime);
    }
    /// <summary>
    /// 退出
    /// </summary>
    public void OnExit(GameObject obj)
    {
        // Clicks before the delay ends are ignored.
        if (canClick)
            gameObject.SetActive(false);
    }

    public void openBoxEnble()
    {
        canClick = true;
    }
}
