/*
 * Shows the content of one named tab and hides the rest; all tabs start hidden in Awake.
 */
using UnityEngine;

public class SwitchTab : MonoBehaviour {

    public TabUnit[] tabUnits;

    [System.Serializable]
    public class TabUnit
    {
        public string tabName;
        public GameObject tabContent;
    }

    void Awake()
    {
        mReset();
    }

    public void ChoseOneTab(string tabName)
    {
        // Hiding everything first means an unknown name leaves every tab hidden, and every unit
        // that shares the name is shown.
        mReset();

        foreach (TabUnit unit in tabUnits)
        {
            if (unit.tabName == tabName)
            {
                unit.tabContent.SetActive(true);
            }
        }
    }

    private void mReset()
    {
        foreach (TabUnit unit in tabUnits)
        {
            unit.tabContent.SetActive(false);
        }
    }
}
