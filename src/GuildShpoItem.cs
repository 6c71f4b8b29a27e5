/*
 * Guild-store entry that adds a guild-level lock marker to the base view. On a buy click it plays
 * feedback from a local stock and guild-currency check, then sends the purchase request.
 */
using UnityEngine;

public class GuildShpoItem : BaseShopItem
{
    public override void ShowView()
    {
        base.ShowView();
        // SpriteVip, labelled with text 2207 and the unlock level, shows while guildLevel is below
        // unLockLevel, which matches the collider rule in the base view.
        if (storeVo.guildLevel >= storeVo.unLockLevel)
        {
            transform.Find("SpriteVip").gameObject.SetActive(false);
        }
        else
        {
            transform.Find("SpriteVip").gameObject.SetActive(true);
            transform.Find("SpriteVip/Label").GetComponent<UILabel>().text = GameTools.GetErrCodeText(2207, storeVo.unLockLevel.ToString());
        }
    }

    public override void OnBuyBtnClick(GameObject btn)
    {
        Singleton<CurLevelResPool>.Instance.InitMusic();
        AudioClip tempClip = null;

        if (storeVo.leftNum > 0)
        {
            // A balance equal to the price takes the insufficient branch, and the request below is
            // still sent either way.
            if (Singleton<DataPool>.Instance.roleInfo.union_money > storeVo.price)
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

        BuyGuildStorePacket pkt = new BuyGuildStorePacket();
        pkt.data.pos = storeVo.index;
        GameMain.Instance.Send(pkt);
    }

}
