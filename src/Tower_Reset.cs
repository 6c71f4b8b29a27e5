/*
 * Shows the tower reset dialog with a difficulty choice. Start copies the current difficulty from
 * TowerModel into curDiff. The normal and difficulty buttons change only that local choice and
 * redraw, and confirming passes curDiff to TowerCtrl.AskReset.
 */
using JNDebugger;
using UnityEngine;

/// <summary>
/// tower_reset.
/// </summary>
public class Tower_Reset : MonoBehaviour {
    /// <summary>
    /// sureBtn.
    /// </summary>
    public GameObject sureBtn;
    /// <summary>
    /// cancel.
    /// </summary>
    public GameObject cancel;
    /// <summary>
    /// tipLab.
    /// </summary>
    public UILabel tipLab;

    /// <summary>
    /// difficulty_btn.
    /// </summary>
    public GameObject difficulty_btn;
    /// <summary>
    /// normal_btn.
    /// </summary>
    public GameObject normal_btn;
    /// <summary>
    /// _selectMgr.
    /// </summary>
    public selectManager _selectMgr;
    /// <summary>
    /// curDiff.
    /// </summary>
    public TowerModel.Cur_Difficulty curDiff;

    /// <summary>
    /// 开始.
    /// </summary>
    private void Start()
    {
        UIEventListener.Get(this.sureBtn).onClick = OnBtnClick;
        UIEventListener.Get(this.cancel).onClick = OnBtnClick;
        UIEventListener.Get(this.difficulty_btn).onClick = OnBtnClick;
        UIEventListener.Get(this.normal_btn).onClick = OnBtnClick;

        // curDiff must be set before FreshView, which picks the highlighted option from it.
        this.curDiff = Singleton<TowerModel>.Instance.cur_Difficulty;
        this.FreshView();
    }

    /// <summary>
    /// 事件调用.
    /// </summary>
    /// <param name="btn">事件.</param>
    public void OnBtnClick(GameObject btn)
    {
        // Cases match GameObject names rather than field names, so the cancel object must be named
        // cancelBtn to close the dialog.
        switch (btn.name)
        {
            case "sureBtn":
                Singleton<TowerCtrl>.Instance.AskReset(this.curDiff);            
                break;
            case "cancelBtn":
                Singleton<TowerCtrl>.Instance.CloseTowerResetPanel();
                break;
            case "normal_btn":
                this.curDiff = TowerModel.Cur_Difficulty.simple;
                this.FreshView();
                break;
            case "difficulty_btn":
                this.curDiff = TowerModel.Cur_Difficulty.nightmare;
                this.FreshView();
                break;
        }
    }

    /// <summary>
    /// FreshView.
    /// </summary>
    public void FreshView()
    {
        // Below the open level the difficulty button loses its collider, turns black and the tip
        // shows; at or above that level only the tip is hidden.
        if (GameMain.Instance.dataPool.roleInfo.level < GameMain.Instance.staticDataPool.configConstPool.GetCfgConstVo(ConstForClient.TOWER_DIF_OPEN_LEVEL).value)
        {
            difficulty_btn.GetComponent<BoxCollider>().enabled = false;
            difficulty_btn.GetComponent<UISprite>().color = new Color(0, 0, 0);
            tipLab.gameObject.SetActive(true);
        }
        else
        {
            tipLab.gameObject.SetActive(false);
        }
        // Index 0 is simple and 1 is nightmare, so after a difficulty_btn click selectManager gets
        // 1.
        int idx = this.curDiff == TowerModel.Cur_Difficulty.simple ? 0 : 1;
        this._selectMgr.SetStar(idx);
    }
}
