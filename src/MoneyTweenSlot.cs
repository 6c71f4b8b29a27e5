/*
 * Replays a position tween from its start when the top-money signal arrives or when the arena or
 * rank panel is shown. Listeners exist only between OnEnable and OnDisable, so an inactive object
 * never reacts.
 */
using UnityEngine;

public class MoneyTweenSlot : MonoBehaviour
{
    public TweenPosition tween;
	void OnEnable()
	{
        Messenger.AddListener(NotiConst.top_money_tweenSignal, test);
        Messenger.AddListener<PANEL_ID>(NotiConst.gameView_panel_show_signal, OnPanelEnable);
	}
	void OnDisable()
	{
        Messenger.RemoveListener(NotiConst.top_money_tweenSignal, test);
        Messenger.RemoveListener<PANEL_ID>(NotiConst.gameView_panel_show_signal, OnPanelEnable);

	}
	void test()
	{
        // Resetting first lets a repeated signal restart the tween even mid-play.
        tween.ResetToBeginning();
		tween.PlayForward();
        
	}
    void OnPanelEnable(PANEL_ID curPanel_Id)
    {
        switch (curPanel_Id)
        {
            case PANEL_ID.MainScene_ArenaPanel:
                test();
                break;
            case PANEL_ID.RankPanel:
                test();
                break;
        }
    }
}
