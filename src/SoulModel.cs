/*
 * Wraps a hero config and its optional CacheSoul as a list entry, storing type, name and state as
 * PropertyMgr string props. Level and star values come from the cache, or are blank and zero when
 * no cache is given.
 */
using com.lorlatra.battlemodule;
using com.torlebex.xxjn.proto;
public class SoulModel : PropertyMgr
{
    public enum EquipState
    {
        NOHASEQUIP = 0,
        HASEQUIP_LEVELNOTGET = 1,
        HASEQUIP_ALREADYINSTALL = 2,
        HASFREEEQUIP = 3,
    }
    /// <summary>
    /// 0:未拥有兵种并且不可以建造
    /// 1：未拥有兵种并且可以建造
    /// 2：拥有兵种
    /// </summary>
    public enum State
    {
        notHas_notBuild = 0,
        notHas_canBuild = 1,
        has = 2
    }

    public CacheSoul cacheSoul;
    public ConfigHeroVo heroVo;
    public SoulListType mType = SoulListType.NORMAL;
    public SoulModel(ConfigHeroVo heroVo, CacheSoul cacheSoul, State state,SoulListType type = SoulListType.NORMAL)
    {
        // The hero's numeric type is cast to BingZhongType and stored as the enum member's name.
        AddProp<string>("bingZhongType", ((BingZhongType)heroVo.type).ToString());
        AddProp<string>("heroName", heroVo.name);

        this.cacheSoul = cacheSoul;
        this.heroVo = heroVo;
        this.mType = type;

        AddProp<string>("state", state.ToString());

        if (cacheSoul != null)
        {
            AddProp<string>("heroLv", cacheSoul.level + "");
            AddProp<int>("starNum", cacheSoul.quality);
        }
        else
        {
            AddProp<string>("heroLv", string.Empty);
            AddProp<string>("strenghLv", string.Empty);
            AddProp<int>("starNum", 0);
        }
    }

    /// <summary>
    /// 含有(英雄和兵种)缓存时判断是否可以升星
    /// </summary>
    public bool canJinJie
    {
        get
        {
            return false;
        }
    }

    /// <summary>
    /// Reads cacheSoul.id, so it needs a non-null cache. True only when DataPool reports can.
    /// </summary>
    public bool canGaiZo
    {
        get
        {
            return Singleton<DataPool>.Instance.canGaiZao(cacheSoul.id) == DataPool.GaiZaoJudgeResult.can;
        }
    }
}
