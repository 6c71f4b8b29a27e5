/*
 * Shows a confirmation tip whose text comes from one of six error-code entries, chosen by
 * TipsSecretaryType, with str filled into that entry. The caller passes a callback to InitView.
 * Clicking the button named quxiaoB invokes the callback, if one is set, and then destroys the
 * panel.
 */
using UnityEngine;

public class TipsSecretary : MonoBehaviour {
    public UILabel labTipsText;
    public GameObject btnYes;
    /// <summary>
    /// 关闭的同时执行指定操作的函数
    /// </summary>
    public CallBackFunctionOfTipsSecretary btnCallBack;
    public enum TipsSecretaryType
    {
        tip_one_diamond_build,
        tip_ten_diamond_build,
        tip_mother_ship_skill_unlock,
        tip_morra_pk_win,
        tip_morra_pk_equal,
        tip_morra_pk_lose
    }
	// Use this for initialization
	void Start () {
        UIEventListener.Get(btnYes).onClick += this.BtnOnClick;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    /// <summary>
    /// str is forwarded unchanged as the format arguments for the chosen entry; a tipType outside
    /// the six cases leaves the label empty.
    /// </summary>
    public void InitView(TipsSecretaryType tipType, CallBackFunctionOfTipsSecretary callBackTemp, params string[] str)
    {
        this.btnCallBack = callBackTemp;
        string tips = string.Empty;
        switch (tipType) {
            case TipsSecretaryType.tip_one_diamond_build:
                 tips = GameTools.GetErrCodeText(3049, str);
                break;
            case TipsSecretaryType.tip_ten_diamond_build:
                 tips = GameTools.GetErrCodeText(3050, str);
                break;
            case TipsSecretaryType.tip_mother_ship_skill_unlock:
                tips = GameTools.GetErrCodeText(3051, str);
                break;
            case TipsSecretaryType.tip_morra_pk_win:
                 tips = GameTools.GetErrCodeText(3069, str);
                break;
            case TipsSecretaryType.tip_morra_pk_equal:
                 tips = GameTools.GetErrCodeText(3070, str);
                break;
            case TipsSecretaryType.tip_morra_pk_lose:
                tips = GameTools.GetErrCodeText(3071, str);
                break;
        }
        this.labTipsText.text = tips;


    }
    private void BtnOnClick(GameObject go)
    {

        // Only a clicked object named exactly "quxiaoB" does anything, so renaming that button in
        // the prefab stops the panel from closing.
        switch (go.name) {
            case "quxiaoB":
                // The callback runs before Destroy is requested, and Unity's Destroy takes effect
                // at the end of the frame, so the callback can still read this panel.
                if (this.btnCallBack != null) {
                    this.btnCallBack();
                }
                GameObject.Destroy(this.gameObject);
                    break;
        }
    }
}
