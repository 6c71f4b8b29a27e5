/*
 * Buy handler for a store paid in fist_money. A local stock and balance check picks which feedback
 * sound plays, and then the purchase request for the entry's index is sent.
 */
using UnityEngine;

public class MorraShopItem : BaseShopItem
{
    public override void OnBuyBtnClick(GameObject btn)
    {
        Singleton<CurLevelResPool>.Instance.InitMusic();
        AudioClip tempClip = null;
        if (storeVo.leftNum > 0)
        {
            // A balance equal to the price selects the insufficient sound.
            if (Singleton<DataPool>.Instance.roleInfo.fist_money > storeVo.price)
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
        // The request is sent whatever the check found.
        BuyFistStorePacket pkt = new BuyFistStorePacket();
        pkt.data.pos = storeVo.index;
        GameMain.Instance.Send(pkt);
    }
}
