/// <summary>
/// 表useDescription  _datapoolexpedition-专属远征表
/// </summary>
public class ExpeditionInfo
{
    /// <summary>
    /// 远征数据
    /// </summary>
    public StaticExpeditionVo vo;

    /// <summary>
    /// Set from whether the checkpoint stage has already been passed when the list is built.
    /// </summary>
    public bool isUnlock = false;

    public ExpeditionPanel parentExpeditionPanel;
}
