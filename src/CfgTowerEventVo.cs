using System.Globalization;

/// <summary>
/// Tower event row mixing integer and floating-point columns.
/// </summary>
public class CfgTowerEventVo
{

    public CfgTowerEventVo(string[] arr = null)
    {
        if (arr != null)
        {
            this.id = int.Parse(arr[0]);
            this.type = int.Parse(arr[1]);
            this.name = GameTools.GetErrCodeText(int.Parse(arr[2]));
            this.desc = GameTools.GetErrCodeText(int.Parse(arr[3]));
            this.rate = int.Parse(arr[4]);
            this.reward = (arr[5]);



            // Decimal columns are parsed with the invariant culture so values
            // like "1.5" read the same on every locale.
            this.all_alive_hp = double.Parse(arr[6], CultureInfo.InvariantCulture);
            this.all_dead_hp = double.Parse(arr[7], CultureInfo.InvariantCulture);
            this.next_treasure_gold_multi = double.Parse(arr[8], CultureInfo.InvariantCulture);
            this.next_treasure_jade_multi = double.Parse(arr[9], CultureInfo.InvariantCulture);
            this.ship_morale_full = int.Parse(arr[10]);
            this.atk_all_add = double.Parse(arr[11], CultureInfo.InvariantCulture);
            this.def_all_add = double.Parse(arr[12], CultureInfo.InvariantCulture);
            this.inc_damage_all_add = double.Parse(arr[13], CultureInfo.InvariantCulture);
            this.light_resist_all_add = double.Parse(arr[14], CultureInfo.InvariantCulture);
            this.entity_resist_all_add = double.Parse(arr[15], CultureInfo.InvariantCulture);
        }
    }



    public int id;
    /// <summary>
    /// 事件类型
    /// </summary>
    public int type;
    /// <summary>
    /// 事件名称
    /// </summary>
    public string name;
    /// <summary>
    /// 事件描述
    /// </summary>
    public string desc;
    /// <summary>
    /// 事件概率
    /// </summary>
    public int rate;
    /// <summary>
    /// 事件奖励
    /// </summary>
    public string reward;
    /// <summary>
    /// 全舰队存活血量百分比加成百分比	
    /// </summary>
    public double all_alive_hp;

    /// <summary>
    /// 全舰队阵亡血量百分比加成百分比
    /// </summary>
    public double all_dead_hp;

    /// <summary>
    /// 下一台响应奖励宝箱金币加成
    /// </summary>
    public double next_treasure_gold_multi;

    /// <summary>
    /// 下一台响应奖励宝箱灵玉加成
    /// </summary>
    public double next_treasure_jade_multi;

    /// <summary>
    /// 士气全满
    /// </summary>
    public int ship_morale_full;

    /// <summary>
    /// 攻击力百分比加成
    /// </summary>
    public double atk_all_add;

    /// <summary>
    /// 防御力百分比加成
    /// </summary>
    public double def_all_add;

    /// <summary>
    /// 伤害百分比加成
    /// </summary>
    public double inc_damage_all_add;

    /// <summary>
    /// 光抗百分比加成
    /// </summary>
    public double light_resist_all_add;

    /// <summary>
    /// 实体抗性百分比加成
    /// </summary>
    public double entity_resist_all_add;
}
