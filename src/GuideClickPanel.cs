/*
 * Shows a guide step beside a target button: a dialog text and an arrow placed by offsets from the
 * step data, plus a skip button. Tapping skip marks the system guide as skipping and finishes its
 * current task.
 */
using System;
using UnityEngine;
using LitJson;
using JNDebugger;

/// <summary>
/// 引导UI点击后的界面.
/// </summary>
public class GuideClickPanel : MonoBehaviour
{
    public GameObject showContent;

    public Transform tsDialog;
    public UILabel txtDialog;

    public Transform tsArrow;

    public GameObject skipBtn;
    public GameObject skipBtnHk;

    public StaticGuideVo guideVo;

    public void Create(GameObject btn, StaticGuideVo vo)
    {
        Show(btn, vo);
    }

   private void Show(GameObject guideBtn, StaticGuideVo vo)
   {
       /*
        * 显示跳过教学按钮.
        */
       skipBtnHk.SetActive(true);
       /*
        * 右面的跳过教学不启用.
        */
       skipBtn.SetActive(false);



       guideVo = vo;
        txtDialog.text =vo.Desc;
        //获取该位置的世界坐标,然后在获取本地坐标.
        Vector3 worldPos = guideBtn.transform.TransformPoint(new Vector3(vo.PosDialogX, vo.PosDialogY,0));
        // The offset is in guideBtn's local units. Going through world space into this panel's
        // local space keeps the dialog placed correctly whatever the parents and scales. Example:
        // PosDialogY 80 on an unscaled button puts the dialog 80 units above its centre.
        tsDialog.localPosition = transform.InverseTransformPoint(worldPos);

        worldPos = guideBtn.transform.TransformPoint(new Vector3(vo.PosArrowsX, vo.PosArrowsY,0));
        tsArrow.localPosition = transform.InverseTransformPoint(worldPos);
        // IsUp 1 turns the arrow 180 degrees about z; any other value leaves it unrotated.
        bool isUp = vo.IsUp == 1;
        tsArrow.localRotation = isUp ? Quaternion.Euler(new Vector3(0, 0, 180)) : Quaternion.Euler(Vector3.zero);



        // Handlers are added with += here, and BtnClick removes them with -=.
        UIEventListener.Get(skipBtn).onClick += BtnClick;
        UIEventListener.Get(skipBtnHk).onClick += BtnClick;
    }

    public void BtnClick(System.Object obj)
    {
       // 关掉点击事件，以防重复点击.
        UIEventListener.Get(skipBtn).onClick -= BtnClick; 
        UIEventListener.Get(skipBtnHk).onClick -= BtnClick;
        // The skip flag is set first so that it is already set when FinishTask runs.
        GameMain.Instance.systemGuideMgr.StartSkipGuide = true;
        GameMain.Instance.systemGuideMgr.current.FinishTask();
    }

}
