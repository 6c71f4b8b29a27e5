using UnityEngine;

public class MoneyTweenSlot : MonoBehaviour
{
    public TweenPosition tween;
	/// <summary>
	/// Listens only while enabled, so hidden slots ignore both triggers.
	/// </summary>
	void OnEnable()
	{
        Messenger.AddListener(2000104, test);
        Messenger.AddListener<PANEL_ID>(4000000, OnPanelEnable);
	}
	void OnDisable()
	{
        Messenger.RemoveListener(2000104, test);
        Messenger.RemoveListener<PANEL_ID>(4000000, OnPanelEnable);

	}
	void test()
	{
        // Rewinds first so a repeated trigger replays from the start rather than resuming.
        tween.ResetToBeginning();
		tween.PlayForward();
        
	}
    /// <summary>
    /// Only the arena and rank panels replay the tween when they are enabled.
    /// </summary>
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
