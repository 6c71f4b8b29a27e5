/// <summary>
/// Plain property bags: U8PayParams carries a payment request's product, price, quantities, notify
/// URL and the role and server details, and U8LoginResult carries whether login succeeded or
/// switched accounts, plus the game and SDK user IDs, names and token.
/// </summary>
public class U8PayParams
{
    // 旧接口支付参数
    public string productId { get; set; }
    public string productName { get; set; }
    public string productDesc { get; set; }
    public int price { get; set; }
    public int buyNum { get; set; }
    public int coinNum { get; set; }
    public string serverId { get; set; }
    public string serverName { get; set; }
    public string roleId { get; set; }
    public string roleName { get; set; }
    public int roleLevel { get; set; }
    public string payNotifyUrl { get; set; }
    public string vip { get; set; }
    public string extension { get; set; }
}

public class U8LoginResult
{
    public bool isSuc { get; set; }
    public bool isSwitchAccount { get; set; }
    public string userID { get; set; }
    public string sdkUserID { get; set; }
    public string username { get; set; }
    public string sdkUsername { get; set; }
    public string token { get; set; }
}
