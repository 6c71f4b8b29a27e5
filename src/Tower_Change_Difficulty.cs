/*
 * Shows the difficulty switch dialog. Start wires both buttons and fills the labels once from
 * TowerModel; confirming asks TowerCtrl to reset difficulty, and cancelling asks it to close the
 * dialog.
 */
using JNDebugger;
using UnityEngine;

/// <summary>
/// tower_change_difficulty.
/// </summary>
public class Tower_Change_Difficulty : MonoBehaviour {
    /// <summary>
    /// sureBtn.
    /// </summary>
    public GameObject sureBtn;
    /// <summary>
    /// cancelBtn.
    /// </summary>
    public GameObject cancelBtn;
    /// <summary>
    /// des1.
    /// </summary>
    public UILabel des1;
    /// <summary>
    /// des2.
    /// </summary>
    public UILabel des2;
    /// <summary>
    /// time.
    /// </summary>
    public UILabel time;
    /// <summary>
    /// difficultyLabel.
    /// </summary>
    public UILabel difficultyLabel;

    /// <summary>
    /// 开始.
    /// </summary>
    private void Start()
    {
        // Assignment replaces any onClick handler already on these objects, and the labels are
        // filled only here unless FreshView is called again.
        UIEventListener.Get(this.sureBtn).onClick = OnBtnClick;
        UIEventListener.Get(this.cancelBtn).onClick = OnBtnClick;
        this.FreshView();
    }

    /// <summary>
    /// 事件调用.
    /// </summary>
    /// <param name="btn">事件.</param>
    public void OnBtnClick(GameObject btn)
    {
        // Cases match GameObject names, so a button whose name matches neither case does nothing.
        switch (btn.name)
        {
            case "sureBtn":
                Singleton<TowerCtrl>.Instance.AskResetDifficulty();       
                break;
            case "cancelBtn":
                Singleton<TowerCtrl>.Instance.CloseTowerChangeDifficultyPanel();
                break;
        }
    }

    /// <summary>
    /// FreshView.
    /// </summary>
    public void FreshView()
    {
        Debugger.Log("当前爬塔难度" + Singleton<TowerModel>.Instance.cur_Difficulty);
        if (Singleton<TowerModel>.Instance.cur_Difficulty == TowerModel.Cur_Difficulty.nightmare)
        {
            // Nightmare and simple each select their own title and two description texts from the
            // text table.
            difficultyLabel.text = GameTools.GetErrCodeText(2051);
            des1.text = GameTools.GetErrCodeText(2053);
            des2.text = GameTools.GetErrCodeText(2054);
        }
        else
        {
            difficultyLabel.text = GameTools.GetErrCodeText(2052);
            des1.text =  GameTools.GetErrCodeText(2055);
            des2.text = GameTools.GetErrCodeText(2056);
        }
        // The time text gets "1" substituted when canResetDiff is true and "0" otherwise.
        time.text = GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2057), new string[] { Singleton<TowerModel>.Instance.canResetDiff ? "1" : "0" });
    }
}
