/*
 * Holds one soul's config, ownership flag and server record dbSoul, and reads the fashion state
 * from that record. dbSoul must be set before canBaoYi, isBaoYi or SwitchBaoYi are used.
 */
using JNDebugger;
using com.torlebex.xxjn.proto;
public class BookSoulModel
{
    public int soulId;
    public ConfigHeroVo cfgVo;
    public bool isHas;

    public bool canBaoYi
    {
        get { return GameMain.Instance.dataPool.canBaoYi(this.dbSoul.id); }
    }

    public bool isBaoYi
    {
        get { return this.dbSoul.fashion == 1 ? true : false; }
    }

    /// <summary>
    /// Sends a FashionSoulPacket only when the requested state differs from the current one, and
    /// when turning on only if canBaoYi is true; the same packet serves both directions.
    /// </summary>
    public void SwitchBaoYi(bool isToBaoYi)
    {
        if (isBaoYi == isToBaoYi)
            return;
        Debugger.Log("当前机娘状态是" + this.isBaoYi);
        if (isToBaoYi)
        {
            Debugger.Log("要切换到爆衣");
            Debugger.Log(" canBao " + this.canBaoYi);
            if (this.canBaoYi)
            {
                FashionSoulPacket packet = new FashionSoulPacket();
                packet.data.rsId = this.dbSoul.id;
                GameMain.Instance.Send(packet);
            }

        }
        else
        {
            Debugger.Log("要切换到不爆衣");
            FashionSoulPacket packet = new FashionSoulPacket();
            packet.data.rsId = this.dbSoul.id;
            GameMain.Instance.Send(packet);
        }
    }

    /// <summary>
    /// db数据
    /// </summary>
    public CacheSoul dbSoul;

}
