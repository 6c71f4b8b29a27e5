/*
 * Keeps the expedition selection state in the data pool: the chosen chapter, expedition and ship,
 * plus heroes placed in numbered slots. Changes to chapter, ship and hero slots fire their
 * callbacks so listeners can redraw; the expedition selection fires none. Chapter and expedition
 * lists are rebuilt from static data on each call, and runs are found by scanning
 * dataPool.expeditionDic for a matching expeditionId. isMeetConditions reads curSelectExpedition
 * and heroBoxIndex, so both must be set before heroes are filtered.
 */
using System.Collections.Generic;
using Core;
using com.torlebex.xxjn.proto;
using com.lorlatra.battlemodule;
using ProtoBuf;

/// <summary>
/// 远征管理类
/// </summary>
public class ExpeditionModel
{
    /// <summary>
    /// Slot number 1 to 6 that isMeetConditions checks against; any other value skips the type
    /// check.
    /// </summary>
    public int heroBoxIndex;

    private Ship _ship;
    public bool isRentShip = false;

    private EctypeChapterInfo _curSelectChapter;

    private Dictionary<int, CacheSoul> _expeditionHeroList = new Dictionary<int, CacheSoul>();

    public Callback<EctypeChapterInfo, EctypeChapterInfo> curSelectChapterChangeSignal;

    public EctypeChapterInfo curSelectChapter
    {
        get
        {
            return _curSelectChapter;
        }
        set
        {
            // The signal gets the old and new chapter and fires on every assignment, even when the
            // value is the same.
            EctypeChapterInfo oldEctypeChapterInfo = _curSelectChapter;
            _curSelectChapter = value;
            if (curSelectChapterChangeSignal != null)
            {
                curSelectChapterChangeSignal(oldEctypeChapterInfo, _curSelectChapter);
            }
        }
    }

    private ExpeditionInfo _curExpeditionInfo;

    public ExpeditionInfo curSelectExpedition
    {
        get
        {
            return _curExpeditionInfo;
        }
        set
        {
            _curExpeditionInfo = value;
        }
    }

    public Callback<int> onExpeditionHeroListChange;

    public Callback onCurSelectShipChange;

    public Ship curSelectShip
    {
        get
        {
            return _ship;
        }
        set
        {
            _ship = value;
            // Fires on every assignment, including null or an unchanged ship.
            if (onCurSelectShipChange != null)
            {
                onCurSelectShipChange();
            }
        }
    }

    public List<ExpeditionInfo> getExpeditionList(int chapterId, ExpeditionPanel expeditionPanel = null)
    {
        List<ExpeditionInfo> expeditionInfoList = new List<ExpeditionInfo>();
        List<StaticExpeditionVo> expeditionList = GameMain.Instance.staticDataPool.staticExpeditionPool.GetChapterExpeditionListVo(chapterId);
        foreach (StaticExpeditionVo t in expeditionList)
        {
            // isUnlock is taken once, when the list is built, from whether the vo's checkpoint
            // ectype has been passed.
            expeditionInfoList.Add(new ExpeditionInfo() { vo = t, isUnlock = Util.isAlreadyPassEctype(t.checkpoint), parentExpeditionPanel = expeditionPanel });
        }
        return expeditionInfoList;
    }

    public List<EctypeChapterInfo> getChapterList()
    {
        List<CfgEctypeChapterVo> list = GameMain.Instance.staticDataPool.chapterConfigPool.configs;
        List<EctypeChapterInfo> ss = new List<EctypeChapterInfo>();
        foreach (CfgEctypeChapterVo t in list)
        {
            EctypeChapterInfo v = new EctypeChapterInfo(t.id);
            ss.Add(v);
        }
        // The key is per role, so each role on the device has its own first-visit flag.
        string key = GameTools.GetArrStringToString(GameMain.Instance.dataPool.acountInfo.rolerId.ToString(), "IS_FIRST_EXPEDITION");
        // True when the key is missing or holds anything but 1; the flag is then set so later
        // calls take the else branch.
        if (!UnityEngine.PlayerPrefs.HasKey(key) || (UnityEngine.PlayerPrefs.GetInt(key) != 1))
        {
            //第一次进入远征
            UnityEngine.PlayerPrefs.SetInt(key, 1);
            // First visit selects the lowest chapter; on later calls a selection is made only when
            // none exists, using the highest attackable chapter. Find yields null if no chapter
            // matches, and each assignment fires curSelectChapterChangeSignal.
            curSelectChapter = ss.Find((EctypeChapterInfo t) =>
            {
                return t.chapterId == GameMain.Instance.staticDataPool.chapterConfigPool.MinChapterId;
            });
        }
        else if (curSelectChapter == null)
        {
            curSelectChapter = ss.Find((EctypeChapterInfo t) =>
            {
                return t.chapterId == Util.GetMaxCanAttackChapterId();
            });
        }

        return ss;
    }

    public bool hasExpedition(int expeditionId)
    {
        // Linear scan over every run; true on the first match.
        foreach (KeyValuePair<long, CacheExpedition> kv in GameMain.Instance.dataPool.expeditionDic)
        {
            if (kv.Value.expeditionId == expeditionId)
            {
                return true;
            }
        }
        return false;
    }

    public CacheExpedition getExpedition(int expeditionId)
    {
        // Returns the first run with this expeditionId, or null if none exists.
        foreach (KeyValuePair<long, CacheExpedition> kv in GameMain.Instance.dataPool.expeditionDic)
        {
            if (kv.Value.expeditionId == expeditionId)
            {
                return kv.Value;
            }
        }
        return null;
    }

    public Dictionary<int, CacheSoul> expeditionHeroList
    {
        get { return _expeditionHeroList; }
    }

    public void setExpeditionHeroList(int key, CacheSoul value)
    {
        // Adds or overwrites the slot; listeners get the slot key.
        _expeditionHeroList[key] = value;
        if (onExpeditionHeroListChange != null)
        {
            onExpeditionHeroListChange(key);
        }
    }

    public void removeExpeditionHero(int key)
    {
        // The callback fires even when the key was not present.
        _expeditionHeroList.Remove(key);
        if (onExpeditionHeroListChange != null)
        {
            onExpeditionHeroListChange(key);
        }
    }

    public int getExpeditionHeroKey(CacheSoul soul)
    {
        int key = -1;

        // The loop does not break, so if one soul sits in several slots the last key in
        // enumeration order is returned; -1 means not placed.
        foreach (KeyValuePair<int, CacheSoul> kv in _expeditionHeroList)
        {
            if (kv.Value == soul)
            {
                key = kv.Key;
            }
        }
        return key;
    }

    public void clearExpeditionHeroList()
    {
        // Clears every slot without firing onExpeditionHeroListChange.
        _expeditionHeroList.Clear();
    }

    public int getExpeditionHeroPower()
    {
        int bp = 0;
        // Sum of battle power of all slotted heroes; 0 when the slots are empty.
        foreach (CacheSoul cs in _expeditionHeroList.Values)
        {
            bp += Formula.GetSoulBattlePower(cs.id);
        }
        return bp;
    }

    public bool hasMeetConditionsHero()
    {
        // True as soon as one owned hero passes isMeetConditions for the current slot.
        foreach (CacheSoul tempCacheSoul in GameMain.Instance.dataPool.herosDic.Values)
        {
            if (isMeetConditions(tempCacheSoul))
            {
                return true;
            }
        }
        return false;
    }

    public bool isMeetConditions(CacheSoul soul)
    {
        ConfigHeroVo configHeroVo = GameMain.Instance.staticDataPool.configHeroPool.GetConfigHeroVo(soul.soulId);
        // A hero below the expedition's level is rejected before any type check.
        if (soul.level < GameMain.Instance.dataPool.expeditionModel.curSelectExpedition.vo.level)
        {
            return false;
        }
        // A slot type of 0 accepts any hero type. Example: soultype_2 = 0 lets heroBoxIndex 2 take
        // any type, while a nonzero value needs an exact match.
        switch (GameMain.Instance.dataPool.expeditionModel.heroBoxIndex)
        {
            case 1:
                if (configHeroVo.type != GameMain.Instance.dataPool.expeditionModel.curSelectExpedition.vo.soultype_1 && GameMain.Instance.dataPool.expeditionModel.curSelectExpedition.vo.soultype_1 != 0)
                {
                    return false;
                }
                break;
            case 2:
                if (configHeroVo.type != GameMain.Instance.dataPool.expeditionModel.curSelectExpedition.vo.soultype_2 && GameMain.Instance.dataPool.expeditionModel.curSelectExpedition.vo.soultype_2 != 0)
                {
                    return false;
                }
                break;
            case 3:
                if (configHeroVo.type != GameMain.Instance.dataPool.expeditionModel.curSelectExpedition.vo.soultype_3 && GameMain.Instance.dataPool.expeditionModel.curSelectExpedition.vo.soultype_3 != 0)
                {
                    return false;
                }
                break;
            case 4:
                if (configHeroVo.type != GameMain.Instance.dataPool.expeditionModel.curSelectExpedition.vo.soultype_4 && GameMain.Instance.dataPool.expeditionModel.curSelectExpedition.vo.soultype_4 != 0)
                {
                    return false;
                }
                break;
            case 5:
                if (configHeroVo.type != GameMain.Instance.dataPool.expeditionModel.curSelectExpedition.vo.soultype_5 && GameMain.Instance.dataPool.expeditionModel.curSelectExpedition.vo.soultype_5 != 0)
                {
                    return false;
                }
                break;
            case 6:
                if (configHeroVo.type != GameMain.Instance.dataPool.expeditionModel.curSelectExpedition.vo.soultype_6 && GameMain.Instance.dataPool.expeditionModel.curSelectExpedition.vo.soultype_6 != 0)
                {
                    return false;
                }
                break;
        }
        // Heroes already on an expedition are rejected last, after level and type pass.
        if (soul.battleState == (int)SoulBattleState.EXPEDITION)
        {
            return false;
        }
        return true;
    }
}
