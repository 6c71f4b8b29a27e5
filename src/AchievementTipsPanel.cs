/*
 * Shows a short achievement notice. Create fills the label with a formatted message containing the
 * configured task name, and Start schedules DestroyPanel on the timeline to remove the panel after
 * waitTime seconds.
 */
using UnityEngine;
/// <summary>
/// 成就通知弹窗
/// </summary>
public class AchievementTipsPanel : MonoBehaviour
{
    public float waitTime;
    public UILabel txtDesc;
    public GameObject bjSprit;
    public UI2DSprite labelBJ;
    private void Start()
    {
        TimeLine.GetInstance().AddTimeEvent(DestroyPanel, waitTime, null);
    }

    public void Create(int AchievementType, float time = 0f)
    {

        CfgTaskVo taskVo = GameMain.Instance.staticDataPool.configTaskPool.GetCfgTaskVo(AchievementType);

        txtDesc.text = GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2136), new string[] { taskVo.name });
    }

    public void DestroyPanel(object obj)
    {
        GameObject.Destroy(this.gameObject);
    }
}
