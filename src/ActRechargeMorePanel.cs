/*
 * Shows a cumulative recharge activity's target, progress and rewards. The claim button is enabled
 * only once progress reaches the target. SetStartTime fills the date range and the description
 * from activity config entry 10.
 */
using UnityEngine;
using Core;
using com.torlebex.xxjn.proto;

public class ActRechargeMorePanel : MonoBehaviour
{
    public UIButton btnRecharge;
    public UIButton btnGain;
    public UILabel labDiamondNum;
    public UILabel labStartTime;
    public UILabel labProgress;
    public UIGrid grid;
    public UISlider slider;
    public UILabel desc;


    private string m_Cost = string.Empty;
    private string m_OutCome = string.Empty;
    /// <summary>
    /// Rewards are parsed only when m_OutCome is non-empty. The target comes from
    /// int.Parse(m_Cost), so m_Cost must hold an integer string. For example, num 120 with cost
    /// "300" shows 120/300 and a slider at 0.4.
    /// </summary>
    public void UpdatePanel(int num)
    {
        if (!string.IsNullOrEmpty(m_OutCome))
        {
            var outcomeReward = NGUITools.ParseReward(m_OutCome, int.MaxValue);
            NGUITools.ShowCommonReward(grid, outcomeReward);
        }
        labDiamondNum.text = m_Cost;
        string curNum = num.ToString() + "/" + m_Cost;
        labProgress.text = curNum;
        setSliderValue(num, int.Parse(m_Cost));
    }

    /// <summary>
    /// A ratio of 1 or more enables btnGain with a white Normal state. Both lower branches grey it
    /// out and disable the component through enabled, not isEnabled.
    /// </summary>
    private void setSliderValue(int curNum, int MaxNum)
    {
        float prenum = (float)curNum / (float)MaxNum;
        if (prenum >= 1)
        {
            slider.value = 1;
            btnGain.defaultColor = Color.white;
            btnGain.SetState(UIButtonColor.State.Normal, true);
            btnGain.enabled = true;
        }
        else if (prenum <= 0)
        {
            slider.value = 0;
            btnGain.defaultColor = Color.grey;
            btnGain.SetState(UIButtonColor.State.Disabled, true);
            btnGain.enabled = false;
        }
        else
        {
            slider.value = prenum;
            btnGain.defaultColor = Color.grey;
            btnGain.SetState(UIButtonColor.State.Disabled, true);
            btnGain.enabled = false;
        }
        
    }

    public void OnRechargeBtn()
    {
        Messenger.Broadcast<bool>(2000000, false);   //打开钻石充值界面
    }

    /// <summary>
    /// Uses the same date label format as the other activity panels, but sends no server request
    /// afterwards.
    /// </summary>
    public void SetStartTime(int startTime, int endAt)
    {
        MyDateTime start = new MyDateTime(startTime);
        MyDateTime end = new MyDateTime(endAt);
        string time = "[00ff2a]" + start.time.Year + "." + start.time.Month + "." + start.time.Day + "-" + end.time.Year + "." + end.time.Month + "." + end.time.Day + "[-]";
        labStartTime.text = time;
        StaticActivityVo vo = Singleton<StaticDataPool>.Instance.staticActivityPool.GetStaticDataVo(10);
        desc.text = vo.desc;
    }
}
