/// <summary>
/// Index into the main screen's basePanel.view (MainUI): the red dots and marks of its buttons.
/// The indices MainUI writes as numbers are the welfare energy dot (2, the same view as Activity),
/// the collapsed activity bar (14), the bag (15), the login reward (17) and the recharge gift (21).
/// </summary>
public enum PanelView
{
    Soul = 0,
    Ship = 1,
    Activity = 2,
    Mail = 3,
    Army = 4,
    Nonsense = 5,
    Arena = 6,
    FirstReward = 7,
    BattleArmy = 8,
    BtnShipRuby = 9,
    BtnFriendApplyRuby = 10,
    BtnGuildRuby = 11,
    BtnActivityRuby = 12,
    Carnival = 13,
    Chat = 16,
    BtnPaymentRuby = 18,
    BtnActYunYingRuby = 19,
    BtnYunYingRuby = 20,
}
