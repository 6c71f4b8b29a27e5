/*
 * Buy handler for a store paid in jade. A local stock and balance check picks which feedback sound
 * plays, and the purchase request for the entry's index is sent afterwards.
 */
using UnityEngine;

public class TowerShopItem : BaseShopItem
{
    public override void OnBuyBtnClick(GameObject btn)
    {
        Singleton<CurLevelResPool>.Instance.InitMusic();
        AudioClip tempClip = null;
        if (storeVo.leftNum > 0)
        {
            // A jade balance equal to the price takes the insufficient branch.
            if (Singleton<DataPool>.Instance.roleInfo.jade > storeVo.price)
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
        // The request is sent regardless of which sound was picked.
        BuyTowerStorePacket pkt = new BuyTowerStorePacket();
        pkt.data.pos = storeVo.index;
        GameMain.Instance.Send(pkt);
    }

}
