/*
 * Displays resource and package update progress. It is shown on PANEL_UPDATE_COMPLETE and hidden
 * on RESOURCE_UPDATE_SUCCCESS. Callers use its methods to set the progress bar, the speed label,
 * the operation text and a confirm dialog for a package update. The indexed basePanel arrays fix
 * which widget each property returns.
 */
using UnityEngine;
using CyraNia.Resource;

public class ResourceUpdatePanel :PanelUnit
{
    public override void Init()
    {
        Messenger.AddListener(UIEvent.PANEL_UPDATE_COMPLETE.ToString(), Show);
        Messenger.AddListener(UIEvent.RESOURCE_UPDATE_SUCCCESS.ToString(), Hide);
    }
    public override void Release()
    {
        Messenger.RemoveListener(UIEvent.PANEL_UPDATE_COMPLETE.ToString(), Show);
        Messenger.RemoveListener(UIEvent.RESOURCE_UPDATE_SUCCCESS.ToString(), Hide);
    }
    public UILabel operateion_label_content//操作提示内容
    {
        get { return basePanel.label[0]; }
    }
    public UILabel prgress//进度显示
    {
        get { return basePanel.label[2]; }
    }
    public UILabel speedLablel //下载速度
    {
        get { return basePanel.label[3]; }
    }
    public UISlider prgressSlider//进度条
    {
        get { return basePanel.slider[0]; }
    }
    public GameObject tip //提示框
    {
        get { return basePanel.view[0]; }
    }
    public UILabel apk_update_content//apk更新内容
    {
        get { return basePanel.label[1]; }
    }
    public GameObject sureBtn
    {
        get { return basePanel.btns[0]; }
    }
    public GameObject cancelBtn
    {
        get { return basePanel.btns[1]; }
    }


    public override void OnEnable()
    {
        // The confirm dialog starts hidden on every enable, and only showApkUpdateTip opens it.
        tip.gameObject.SetActive(false);
        basePanel.view[1].SetActive(GameMain.Instance.platform_type != PLATFORM_TYPE.PLATFORM_R2 &&
                                    PlatformManager.platform_type != PLATFORM_TYPE.PLT_R2G_IOS);
        basePanel.view[2].SetActive(GameMain.Instance.platform_type == PLATFORM_TYPE.PLATFORM_R2 ||
                                    PlatformManager.platform_type == PLATFORM_TYPE.PLT_R2G_IOS);
    }
    //重置下载进度信息
    public void ResetLoadProgress()
    {
        JNDebugger.Debugger.Log(" 重置加载信息 ");
        prgressSlider.value = 0;
        prgress.text = "0/100";
        // The speed label stays hidden until the first ShowDownLoadSpeed call.
        speedLablel.gameObject.SetActive(false);
    }
    //显示下载进度
    public void ShowDownLoadProgerss(float progress,bool isApk)
    {
        prgressSlider.value = progress;
        // progress is a fraction: 0.456 gives (int)45.6 = 45 and the text "45/100".
        prgress.text = (int)(progress * 100) + "/100";
    }
    //显示下载速度
    public void ShowDownLoadSpeed(float speed, bool isApk)
    {
        speedLablel.gameObject.SetActive(true);
        // speed is divided by 1024 and truncated, so 5000 shows as 4.
        speedLablel.text = GameTools.GetGameStartText(0,((int)(speed/1024)).ToString());
    }
    //显示操作UI内容
    public void showOperationTipUI(string content)
    {
        operateion_label_content.text = content;
    }
    //显示Apk更新
    public void showApkUpdateTip(VersionFile mVersionFile, UIEventListener.VoidDelegate comfirm, UIEventListener.VoidDelegate cancel)
    {
        tip.gameObject.SetActive(true);
        // size is divided by 1024 and then by 1000, so 52428800 gives 51.2, formatted as "51.20 ".
        float size = mVersionFile.size / 1024.0f / 1000.0f;
        apk_update_content.text = GameTools.GetGameStartText(22,string.Format("{0:N2} ", size));
        // Handlers are assigned with =, which replaces earlier ones, so repeated calls don't stack
        // callbacks.
        UIEventListener.Get(sureBtn).onClick = comfirm;
        UIEventListener.Get(cancelBtn).onClick = cancel;
    }
}
