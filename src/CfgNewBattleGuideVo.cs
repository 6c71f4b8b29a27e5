/// <summary>
/// One step of the first battle's guide, run in index order. guideTaskType is a GuideTaskType;
/// para1 to para3 stay raw strings and each task reads them its own way (hero id, enemy id,
/// seconds to wait, text of the tip).
/// </summary>
public class CfgNewBattleGuideVo
{
    public int index;
    public int guideTaskType;
    public TirggCondition condition;
    public string para1;
    public string para2;
    public string para3;

    public CfgNewBattleGuideVo(string[] arr = null)
    {
        if (arr != null)
        {
            index = int.Parse(arr[0]);
            guideTaskType = int.Parse(arr[1]);
            condition = (TirggCondition)int.Parse(arr[2]);
            para1 = arr[3];
            para2 = arr[4];
            para3 = arr[5];
        }
    }
}
