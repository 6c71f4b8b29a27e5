/*
 * Buy handler for a store paid in gundamMetal. A stock and balance check picks a feedback sound,
 * and then the purchase request for the entry's index is sent and logged.
 */
using UnityEngine;
using JNDebugger;

public class HeJinShopItem : BaseShopItem
{
    public override void OnBuyBtnClick(GameObject btn)
    {
        Singleton<CurLevelResPool>.Instance.InitMusic();
        AudioClip tempClip = null;
        if (storeVo.leftNum > 0)
        {
            // The comparison is strict, so a balance exactly equal to the price counts as too
            // little.
            if (Singleton<DataPool>.Instance.roleInfo.gundamMetal > storeVo.price)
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
        // The request is sent in every branch, not only when the local check passes.
        BuyGundamMetalStorePacket pkt = new BuyGundamMetalStorePacket();
        pkt.data.pos = storeVo.index;
        Debugger.Log(" pkt.data.pos " + pkt.data.pos);
        GameMain.Instance.Send(pkt);
    }
}
