/*
 * Fills the UILabel on the same object with text from either the error-code table or the
 * game-start table, looked up by idTable, when the component starts.
 */
using UnityEngine;
using JNDebugger;

public class UILabelMultiLanguage : MonoBehaviour
{
    [Header("对应表中的id")]
    public int idTable = -1;
    [Header("是否是errcode表")]
    public bool isErrcodeTable = true;
    // Use this for initialization
    void Start()
    {
        SetUILabelContent();
    }

    public void SetUILabelContent() {
        UILabel lab = this.transform.GetComponent<UILabel>();
        if (lab == null) {
            Debugger.LogError("-- silent -- 此脚本只能挂在UILabel控件上，请检查是否有UIlabel控件。。。");
            return;
        }
        // -1 is the unset default; this case and a missing label both log an error and leave the
        // label text unchanged.
        if (this.idTable == -1) {
            Debugger.LogError("-- silent -- id 不对。。。你是不是又忘记赋值了！！！");
            return;
        }
        if (this.isErrcodeTable) {
            lab.text = GameTools.GetErrCodeText(this.idTable);        
        }
        else {
            lab.text = GameTools.GetGameStartText(this.idTable);           
        }
    }
}
