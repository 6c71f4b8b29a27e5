/*
 * Marks the left CarrierState as the player's side and the right as the other side, and hands play
 * back to the scene's FightControlPanel.
 */
using com.lorlatra.battlemodule;
using UnityEngine;

public class CarrierBattleResultsPanel : MonoBehaviour
{
    public void InitData()
    {
        transform.Find("left").GetComponent<CarrierState>().isSelf = true;
        transform.Find("right").GetComponent<CarrierState>().isSelf = false;
    }

    public void ShowPlayFight()
    {
        FightControlPanel panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.FightControlPanel] as FightControlPanel;
        panel.ShowPlayFight();
    }
}
