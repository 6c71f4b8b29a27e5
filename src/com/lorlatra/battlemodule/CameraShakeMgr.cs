/*
 * Camera shake driver that also supplies screen metrics. On enable it caches the half visible
 * width and world units per pixel, which BgControl uses for its pan limits and drag scaling. A
 * "zp" message is accepted only while canShake. It parses a start delay, looks up the shake config
 * by name and enters shake, which loads curve data and sets curFactor to 0 after that delay.
 * on_shake then plays the x and y curves until the x curve's last key and returns to none. In
 * none, shaking is allowed again once delay seconds have passed.
 */
using UnityEngine;

using com.lorlatra.battlemodule;

namespace com.lorlatra.battlemodule
{
public class CameraShakeMgr : UnityNormalSingleton<CameraShakeMgr>
{
    public void OnEnable()
    {
        mCamera = gameObject.GetComponent<Camera>();

        // E.g. 1920x1080 gives rate 1.78. With orthographic size 5, HalfWith is 8.89 world units
        // and pixelSizeAdjustment is 17.78/1920 ≈ 0.0093 units per pixel.
        rate = (float)Screen.width/(float) Screen.height;
        HalfWith = mCamera.orthographicSize * rate;
        pixelSizeAdjustment = HalfWith * 2 / Screen.width;

        Messenger.AddListener<string[]>("zp", ShakeAnimationTrigger);

        Messenger.AddListener("pause", PauseGame);
        Messenger.AddListener("resume", ResumeGame);
    }

    public void OnDisable()
    {
        Messenger.RemoveListener<string[]>("zp", ShakeAnimationTrigger);

        Messenger.RemoveListener("pause", PauseGame);
        Messenger.RemoveListener("resume", ResumeGame);
        
    }

    public Camera mCamera;
    public float rate { get; set; }
    public float HalfWith { get; set; }
    public float pixelSizeAdjustment { get; set; }

    public bool paused;

    public virtual void PauseGame()
    {
        paused = true;
    }

    public virtual void ResumeGame()
    {
        paused = false;
    }

    #region 状态机___________________

    public cameraShakeInfo vo;
    public float delay =1f;


    public enum SubState
    {
        none,
        shake
    }

    public SubState curState;

    /// <summary>
    /// Runs the old state's leave hook before storing the new state, then the new state's enter
    /// hook.
    /// </summary>
    public void SwitchState(SubState newState)
    {
        if (curState != newState)
        {
            switch (curState)
            {
                case SubState.none:
                    on_leave_none();
                    break;
                case SubState.shake:
                    on_leave_shake();
                    break;
            }

            curState = newState;

            switch (curState)
            {
                case SubState.none:
                    on_before_none();
                    break;
                case SubState.shake:
                    on_before_shake();
                    break;
            }
        }
    }

    /// <summary>
    /// While paused, neither the none timer nor the shake curve advances.
    /// </summary>
    void Update()
    {
        if (paused)
        {
            return;
        }

        switch (curState)
        {
            case SubState.none:
                on_none();
                break;
            case SubState.shake:
                on_shake();
                break;
        }
    }


    #region 阶段——————————
    public virtual void on_before_none()
    {
        canShake = false;
        noneTimer = 0;
    }

    public virtual void on_none()
    {

        // Shaking is only allowed again once more than delay seconds have passed in the none state.
        noneTimer += Time.deltaTime;
        if (noneTimer > delay)//可以持续抖动
        {
            canShake = true;
        }
    }

    public virtual void on_leave_none()
    {

    }

    public virtual void on_before_shake()
    {
        
        string path = GameTools.GetArrStringToString(new string[]{ResourcePath.Map.CameraShakeAnim.prePath,"/",vo.name});

        curShakeMetaInfo= NGUITools.LoadAsset<Camera_Shake_Meta_Info>(path);
        // curFactor stays -1 until this timer fires after startInfos seconds, so on_shake does
        // nothing before then.
        vp_Timer.In(startInfos, () => curFactor = 0);
    }
    public virtual void on_shake()
    {
        if (curFactor >= 0)
        {	
            // The curves are sampled at elapsed seconds, scaled by xRate and yRate, and written as
            // a local offset from the parent.
            float x = curShakeMetaInfo.xOffsetCurve.Evaluate(curFactor) * curShakeMetaInfo.xRate;
            float y = curShakeMetaInfo.yOffsetCurve.Evaluate(curFactor) * curShakeMetaInfo.yRate;
            
            transform.localPosition = new Vector3(x, y, 0);
            
            curFactor += Time.deltaTime;

            // The shake length comes from the last key of the x curve only.
            if (curFactor >= curShakeMetaInfo.xOffsetCurve[curShakeMetaInfo.xOffsetCurve.length - 1].time)
            {	
                SwitchState(SubState.none);
            }	
        }
    }

    public virtual void on_leave_shake()
    {
        // Reset so on_shake stays idle until the next shake's timer sets it to 0.
        curFactor = -1;
    }

    #endregion

    #endregion

    /// <summary>
    /// content[0] is the shake name and content[1] the start delay in seconds, parsed with the
    /// invariant culture so "0.5" reads the same on any locale. A trigger during a shake overwrites
    /// vo and startInfos but does not restart the shake, because SwitchState ignores the same
    /// state.
    /// </summary>
    public void ShakeAnimationTrigger(string[] content)
    {
        //状态不对的 不要发送
        if (canShake)    //由外部（ 技能 or 士兵 能量管理者 发出）
        {
            string shakeName = content[0];
            startInfos = float.Parse(content[1], System.Globalization.CultureInfo.InvariantCulture);
            vo = Singleton<StaticDataPool>.Instance.configCameraShakeInfoPoolV2._datapool.Find(t => t.name == shakeName);
            SwitchState(SubState.shake);
        }

    }

    /// <summary>
    /// Starts true so the first shake is accepted without waiting in none.
    /// </summary>
    public bool canShake = true;
    public float curFactor = -1;
    private float startInfos;
    private float noneTimer;

    public Camera_Shake_Meta_Info curShakeMetaInfo;
}
}
