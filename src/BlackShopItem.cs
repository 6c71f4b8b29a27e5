/*
 * Black-store entry that adds a currency icon, a VIP lock and a half-price marker to the base
 * view. On a buy click it checks gold or diamonds against the price, halved when the entry is
 * half-price. It then either sends the request or offers to buy more currency.
 */
using UnityEngine;

public class BlackShopItem : BaseShopItem
{
    public UI2DSprite moneyIcon;

    public override void ShowView()
    {
        base.ShowView();
        GameTools.ShowMoneyIcon(moneyIcon, storeVo.moneyType);
        // SpriteVip, labelled with text 8133 and the unlock level, shows only while the player's
        // VIP level is below unLockLevel.
        if (GameMain.Instance.dataPool.roleInfo.vipLv >= storeVo.unLockLevel)
        {
            transform.Find("SpriteVip").gameObject.SetActive(false);
        }
        else
        {
            transform.Find("SpriteVip").gameObject.SetActive(true);
            transform.Find("SpriteVip/Label").GetComponent<UILabel>().text = GameTools.GetErrCodeText(8133,storeVo.unLockLevel.ToString());
        }
        transform.Find("Sprite").gameObject.SetActive(storeVo.isHalfPrice);
       

    }

    public override void OnBuyBtnClick(GameObject btn)
    {
        Singleton<CurLevelResPool>.Instance.InitMusic();
        AudioClip tempClip = null;
        
        // Integer division halves the price and rounds down, so a price of 15 becomes 7.
        int tempPrice = !storeVo.isHalfPrice ? storeVo.price : storeVo.price / 2;
        // Any money type other than gold is checked against diamonds.
        int tempMoney = storeVo.moneyType != MoneyType.gold ? Singleton<DataPool>.Instance.roleInfo.diamond : Singleton<DataPool>.Instance.roleInfo.gold;
        // When funds are short, no request is sent, and a confirm panel offers to buy the matching
        // currency.
        if (tempMoney < tempPrice)
        {
            if (storeVo.leftNum > 0)
            {
                   tempClip = Singleton<CurLevelResPool>.Instance.LoadMusicRes(NotiConst.musicType.sound, GameTools.GetErrCodeText(3144));//积分不足
            }
            else
            {
                tempClip = Singleton<CurLevelResPool>.Instance.LoadMusicRes(NotiConst.musicType.sound, GameTools.GetErrCodeText(3143));//库存不足
            }

            if (storeVo.moneyType == MoneyType.gold)
            {

                Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(2041), GameTools.BuyGold);
            }
            else
            {
                Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(2039), GameTools.buyDiamond);
            }
        }
        else
        {
            // An exact match counts as enough here. The request is sent even when leftNum is zero,
            // and only the sound reflects the stock.
            tempClip = Singleton<CurLevelResPool>.Instance.LoadMusicRes(NotiConst.musicType.sound, GameTools.GetErrCodeText(storeVo.leftNum <= 0 ? 3143 : 3142));
            JNDebugger.Debugger.Log(" OnBuyBtnClick ");
            BuyBlackStorePacket pkt = new BuyBlackStorePacket();
            pkt.data.pos = storeVo.index;
            GameMain.Instance.Send(pkt);
            
        }

        if (tempClip != null)
        {
            Audio.AudioManagerV2.Instance.PlaySound(tempClip);
        }
    }
}
