/// <summary>
/// Gives each scene role its scene name string; several values, such as fight_LogicV2 for
/// BattleScene, differ from the field name.
/// </summary>
public class SceneName
{
	public const string PreLoadScene="PreLoadScene";//商店大厅场景
	public const string PlatformScene ="Platform";//登陆界面
    public const string MainScene = "Main";//主场景，虚拟场景
    public const string BattleScene = "fight_LogicV2";//战斗场景

    public const string NewBattleScene = "newBattleGuieFight";//新战斗场景

    public const string MorraScene = "fight_Morra_Logic";//猜拳挑战场景

    public const string BossScene = "BossScene_Logic";//常规战斗场景
    public const string GuildResWarScene = "guild_fight";//公会资源战场景
}
