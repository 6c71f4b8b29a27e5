/// <summary>
/// heroid
/// </summary>
public class HeroTemplateId
{
    /// <summary>
    /// 高天战坦
    /// </summary>
    public const int GTZT = 1;
    /// <summary>
    /// 壮成之刃
    /// </summary>
    public const int ZCZR = 2;
    /// <summary>
    /// 重炮添 (5差错）
    /// </summary>
    public const int ZBT = 3;
    /// <summary>
    /// 极甲猎手(恶魔)
    /// </summary>
    public const int JiJiaLieShou = 4;
    /// <summary>
    /// 虎蝶（唐澄）
    /// </summary>
    public const int HuDie = 5;
    /// <summary>
    /// 源后(挑逗)
    /// </summary>
    public const int YuanHou = 6;
    /// <summary>
    /// 布丝鸟(丘比特)
    /// </summary>
    public const int BuSiNiao = 7;
    /// <summary>
    /// 菲尔甘(黑嘴巴魔女)
    /// </summary>
    public const int FuErGan = 8;
    /// <summary>
    /// 竞技刺射
    /// </summary>
    public const int JingJiCiShe = 9;
    /// <summary>
    /// 勃塞冬(迷醉海妖)
    /// </summary>
    public const int BoSaiDong = 10;
    /// <summary>
    /// 织蛛
    /// </summary>
    public const int ZhiZhu = 11;
    /// <summary>
    /// 必僵飓兽
    /// </summary>
    public const int BiMengJuShou = 12;
    /// <summary>
    /// 寒霜侍者
    /// </summary>
    public const int HanShuangShiZhe = 13;

    /// <summary>
    /// 机枪兵
    /// </summary>
    public const int JiQiangBing = 1001;
    /// <summary>
    /// 掠夺者
    /// </summary>
    public const int LueDuoZhe = 1002;
    /// <summary>
    /// 小狗
    /// </summary>
    public const int XiaoGou = 2001;
    /// <summary>
    /// 虫子
    /// </summary>
    public const int ChongZi = 2002;
    /// <summary>
    /// 攻击者
    /// </summary>
    public const int Tower1 = 1003;
    /// <summary>
    /// 箭塔1
    /// </summary>
    public const int Tower2 = 1004;
    /// <summary>
    /// 攻击者
    /// </summary>
    public const int Tower3 = 2003;
    /// <summary>
    /// 箭塔1
    /// </summary>
    public const int Tower4 = 2004;

    /// <summary>
    /// 龙骑
    /// </summary>
    public const int LongQi1 = 3002;
    /// <summary>
    /// 龙骑2
    /// </summary>
    public const int LongQi2 = 3003;

    /// <summary>
    /// 道具 龙骑死亡怪物 
    /// </summary>
    public const int LongQi =300003;

    
}
