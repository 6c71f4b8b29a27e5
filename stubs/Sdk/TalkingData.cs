// Stand-in for TalkingData: the analytics calls, all ignored.
public static class TalkingDataGA
{
    /// <summary>
    /// Nothing reaches the analytics service.
    /// </summary>
    public static void OnStart(string appID, string channelId) { }
    public static void OnEnd() { }
}

public class TDGAAccount
{
    public static TDGAAccount SetAccount(string accountId)
    {
        return new TDGAAccount();
    }

    public void SetAccountName(string accountName) { }
    public void SetLevel(int level) { }
    public void SetGameServer(string gameServer) { }
}

public static class TDGAVirtualCurrency
{
    public static void OnChargeRequest(string orderId, string iapId, double currencyAmount, string currencyType, double virtualCurrencyAmount, string paymentType) { }
    public static void OnChargeSuccess(string orderId) { }
}

public static class TDGAItem
{
    public static void OnPurchase(string item, int itemNumber, double priceInVirtualCurrency) { }
}
