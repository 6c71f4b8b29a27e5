/*
 * A button that reports clicks and, while held, repeated long-press ticks. NGUI's OnPress toggles
 * the press state and Update counts the hold time. After timerLimit × 10 seconds it fires
 * onPressStartTirggerSignal every timerLimit seconds until release, a click, or an outside reset
 * of isOnPress.
 */
using UnityEngine;

/** 
*   @LongPressButton
*   @brief
*   可设置长按状态的按钮，组件的状态没有按下的方法，需要用手动设置
*   OnPress(true)为按下触发事件
*   onPressStartTirggerSignal为按住按下触发回调
*   onClickStartTriggerSignal为点击触发回调
*   注意将在NGUI的Event System中添加LongPressButton的OnPress相关函数
**/
public class LongPressButton : MonoBehaviour
{
    public float timerLimit = 0.1f;
    private bool _isOnPress = false;
    /** 按压状态
    *   true按压状态开始计时，长按触发
    *   false关闭按压状态去除当前计时
    **/
    public bool isOnPress
    {
        // Clearing the press zeroes both timers, so the next hold waits the full delay again.
        set {
            bool tempIsOnPress = _isOnPress;
            if (tempIsOnPress != value)
            {                
                _isOnPress = value;
                if (!_isOnPress)
                {
                    //按住销毁时间归零
                    timer = 0.0f;
                    idDownTimer = 0.0f;
                }                
            }
        }

        get { return _isOnPress; }
    }

    public float timer = 0;
    //按住时间
    public float idDownTimer = 0;

    public Callback<LongPressButton> onClickStartTriggerSignal;
    public Callback<LongPressButton> onPressStartTirggerSignal;
    
    public void OnPress(bool isDown)
    {
        if (isDown)
        {
            isOnPress = true;
        }else{
            isOnPress = false;
        }
    }


    void OnClick()
    {
        isOnPress = false;
        if (onClickStartTriggerSignal != null)
        {
            onClickStartTriggerSignal(this);
        }
    }

    void Update () {
	    if (isOnPress) idDownTimer += Time.deltaTime;
        //时间限制
	    if (idDownTimer > timerLimit * 10)
	    {
            if (isOnPress)
            {
                timer += Time.deltaTime;
                if (timer > timerLimit)
                {
                    // Resetting to zero drops the overshoot. With timerLimit 0.1 the first tick
                    // comes after about 1 s of holding, then roughly one every 0.1 s.
                    timer = 0.0f;
                    if (onPressStartTirggerSignal != null)
                    {
                        onPressStartTirggerSignal(this);
                    }
                }
            }else
            {
                idDownTimer = 0.0f;
            }
	    }
    }
}
