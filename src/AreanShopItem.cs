/*
 * Handles a buy click for an arena store entry: a local stock and arena-score check picks which
 * feedback sound plays, and then the purchase request for the entry's store index is sent.
 */
using UnityEngine;

public class AreanShopItem : BaseShopItem
{
    public override void OnBuyBtnClick(GameObject btn)
    {
        Singleton<CurLevelResPool>.Instance.InitMusic();
        AudioClip tempClip = null;
        if(storeVo.leftNum > 0)
        {
            // The comparison is strict, so a score exactly equal to the price, such as 100 against
            // 100, takes the insufficient branch.
            if (Singleton<DataPool>.Instance.roleInfo.arenaScore > storeVo.price)
            {
                tempClip = Singleton<CurLevelResPool>.Instance.LoadMusicRes(NotiConst.musicType.sound, GameTools.GetErrCodeText(3142));//购买成功、
            }
            else
            {
                tempClip = Singleton<CurLevelResPool>.Instance.LoadMusicRes(NotiConst.musicType.sound, GameTools.GetErrCodeText(3144));//您的积分不足
            }
        }
        else
        {
            tempClip = Singleton<CurLevelResPool>.Instance.LoadMusicRes(NotiConst.musicType.sound, GameTools.GetErrCodeText(3143));//库存不足
        }
        if (tempClip != null)
        {
            Audio.AudioManagerV2.Instance.PlaySound(tempClip);
        }        
        // The request goes out whichever sound was chosen.
        BuyArenaStorePacket pkt = new BuyArenaStorePacket();
        pkt.data.pos = storeVo.index;
        GameMain.Instance.Send(pkt);
    }

}
