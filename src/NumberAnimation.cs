/*
 * Counts a UILabel's number from a start value to an end value over 1.5 seconds. Play sets the
 * range and starts the run. Update then advances the elapsed time each frame and writes the
 * interpolated value through CurrentValue, which also updates the label text. At the end it writes
 * the final value and restores the saved color.
 */
using UnityEngine;

public class NumberAnimation : MonoBehaviour
{

    //总动画播放时间
    private float mAnimTotalTime = 1.5f;

    //Label组件
    public UILabel ValueText;

    //数字播放当前时间
    private float mNumUpdateTime;

    //开始值
    private int mStartValue;

    //结束值
    private int mFinalValue;

    //当前值
    private int _CurrentValue;

    //开始动画
    private bool mUpdating;

    //保存数字的颜色
    private Color mColor;

    void Start()
    {
        ValueText = this.GetComponent<UILabel>();
    }

    public void Play(int _StartValue, int _finalValue, Color oldColor)
    {
        // Equal values start no run, so the label keeps its current text.
        if (_StartValue == _finalValue)
        {
            return;
        }
        mStartValue = _StartValue;
        mFinalValue = _finalValue;
        mNumUpdateTime = 0;
        mUpdating = true;
        mColor = oldColor;
    }
    public void Play(int _StartValue, int _finalValue)
    {
        if (_StartValue == _finalValue)
        {
            return;
        }
        if (ValueText == null)
        {
            ValueText = this.GetComponent<UILabel>();
        }
        mStartValue = _StartValue;
        mFinalValue = _finalValue;
        mNumUpdateTime = 0;
        mUpdating = true;
        // This overload saves the label's current color so the end of the run restores it.
        mColor = ValueText.color;
    }

    private int CurrentValue
    {
        get { return _CurrentValue; }
        set
        {
            _CurrentValue = value;
            // Every set rewrites the label text.
            ValueText.text = _CurrentValue + "";
        }
    }

    void Update()
    {
        if (mUpdating)
        {

            //更新数字的播放时间
            mNumUpdateTime += Time.deltaTime;
            if (mNumUpdateTime >= mAnimTotalTime)
            {
                ///设置最终值
                CurrentValue = mFinalValue;
                ValueText.color = mColor;
                mUpdating = false;
            }
            else
            {
                //使用插值器获取动画数字
                CurrentValue = t_GetLocomotorValue(mStartValue, mFinalValue, mNumUpdateTime / mAnimTotalTime);
            }
        }
    }



    /// <summary>
    /// 使用插值器获取动画数字
    /// </summary>
    /// <param name="p_StartValue"></param>
    /// <param name="p_EndValue"></param>
    /// <param name="p_Ratio"></param>
    /// <returns></returns>
    private int t_GetLocomotorValue(int p_StartValue, int p_EndValue, float p_Ratio)
    {
        int value;
        if (p_Ratio <= 0)
        {
            value = p_StartValue;
        }
        else if (p_Ratio >= 1)
        {
            value = p_EndValue;
        }
        else
        {
            // Truncates toward zero; from 0 to 300 at ratio 0.5, which is 0.75 s into the run, the
            // value is 150.
            value = (int)(p_StartValue + (p_EndValue - p_StartValue) * p_Ratio);
        }

        return value;
    }
}
