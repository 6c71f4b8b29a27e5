/*
 * Listens for chapter-level start and end messages: the start message disables the UI camera
 * component and the end message enables it again.
 */
using UnityEngine;
/**
 * 用来管理ui摄像机的响应状态
 * **/
public class _2DUICameraManager : MonoBehaviour
{
    public UICamera _uiCamera;

    /// <summary>
    /// Listeners are added in OnEnable and removed in OnDisable, so a disabled object receives
    /// neither message.
    /// </summary>
    void OnEnable()
    {
        Messenger.AddListener(NotiConst.chapater_level_start, on_chapater_cg_start);
        Messenger.AddListener(NotiConst.chapater_level_end, chapater_cg_end);
    }
    void OnDisable()
    {
        Messenger.RemoveListener(NotiConst.chapater_level_start, on_chapater_cg_start);
        Messenger.RemoveListener(NotiConst.chapater_level_end, chapater_cg_end);
    }
    public void on_chapater_cg_start()
    {
        _uiCamera.enabled = false;
    }
    public void chapater_cg_end()
    {
        _uiCamera.enabled = true;
    }
}
