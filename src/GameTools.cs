/*
 * Static helpers shared by the game's UI and data code: red-dot checks over the data pool, static
 * config pools and PlayerPrefs; panel open and close bookkeeping; resource and icon loading;
 * comparators for List.Sort; currency spending and purchase dialogs; and a battle map's lifecycle.
 * Most methods are stateless lookups on singletons. A few share static state. subModules works as
 * a stack of managed panels, and listOpenPanels tracks panels opened without that stack.
 * listNeedReleaseAssetBundleIcon gathers each loaded icon unit for release after battle, and renv,
 * env and startSignal carry one map from preload through creation, activation, release and
 * destruction. Every comparator returns a negative value to put its left argument first.
 */
using System;
using System.Collections;
using System.Linq;
using System.Collections.Generic;
using System.Text;
using JNDebugger;
using UnityEngine;
using CyraNia.Resource;
using static CyraNia.Resource.ResourceCommon;
using Core;
using com.lorlatra.battlemodule;
using com.torlebex.xxjn.proto;
using SimpleJSON;
/// <summary>
/// 工具类
/// </summary>
public static class GameTools
{
    #region itemDate
    /// <summary>
    /// Selects which CommonReward field or ItemDrop kind CreateItemData fills; itemDataTypeNull
    /// matches no case there, so such entries produce nothing.
    /// </summary>
    public enum ItemDataType
    {
        itemDataTypeNull = 0,       // 无配置对应type

        item        = 1,            // type=1 的 ItemVo
        diamond     = 2,
        gold        = 3,
        energy      = 4,
        jade        = 5,
        arenaScore  = 6,

        souls       = 7,            // type=2 的 HeroVo
        ships       = 8,            // type=3 的 ShipVo
    }
    /// <summary>
    /// Selects which balance (roleInfo.diamond or roleInfo.gold) the UseCurrency methods test and
    /// which shortfall path they take.
    /// </summary>
    public enum CurrencyType
    {
        diamond,
        gold
    }
    /// <summary>Name prefixes of the objects that hold dragged grids.</summary>
    public static class GridParentType
    {
        public const string readyFight_heroGroundStand = "readyFight_heroGroundStand";
    }
    public struct itemDate
    {
        public ItemDataType type;       //注意：这个type是为了方便猜测货币的种类，不是物品的品质类型或钥匙的种类，也不是以 ItemVo.type为标准
        public int          id;
        public int          num;
    }

    /// <summary>
    /// A static field that is not readonly, so any assignment changes the value seen by every
    /// reader.
    /// </summary>
    public static Vector3 BTN_HIDE_POSITION = new Vector3(10000f, 0f, 0f);
    #endregion
    
    #region Refer to the soul panel sort
    /// <summary>
    /// Value-type sort record consumed by SoulOrder.
    /// </summary>
    public struct ModelData
    {
        public long id;
        public int power;   // 军魂战力
        public int level;   // 军魂等级
        public int quality; // 军魂品阶
        public bool bStar;  // 羁绊星级
    }
    #endregion

    #region Mothership
    #region view
    /// <summary>
    /// Guild-join red dot: shown while the role is in a guild (union_id non-zero) and the per-role
    /// flag in PlayerPrefs is still 0. The key is the fixed prefix followed by the role id, so each
    /// role on the device keeps its own flag. Outside a guild the flag is reset to 0 and false is
    /// returned, so the next join shows the dot again until the flag is set non-zero.
    /// </summary>
    public static bool GetRubyByGuildAddSuccess()
    {
        string   key = GetArrStringToString("Key_playerPrefs_Guild_Add_Success_", GameMain.Instance.dataPool.acountInfo.rolerId.ToString());
        int GuildAddSuccess = PlayerPrefs.GetInt(key, 0);
        if( GameMain.Instance.dataPool.roleInfo.union_id != 0 ) 
        {
            return GuildAddSuccess == 0;
        }
        else
        {
            PlayerPrefs.SetInt(key, 0);
            return false;
        }
    }
    #endregion
    #region status

    /// <summary>
    /// Scans every mother ship item id from min to max inclusive and every currently open skill
    /// index, returning true at the first unlocked, empty slot. Ships the player does not own
    /// contribute nothing, because the two-argument check returns false for them.
    /// </summary>
    public static bool GetMotherShipSkillHaveEmpty()
    {
        for (int i = SystemDataContant.minMotherShipItemId; i <= SystemDataContant.maxMotherShipItemId; i++) {
            for (int indexSkill = 0; indexSkill < SystemDataContant.curMotherShipSkillNum; indexSkill++) {
                if (GetMotherShipSkillHaveEmpty(i, indexSkill)) {
                    return true;
                }        
            }
        }
        return false;
    }

    /// <summary>
    /// Same scan limited to one ship; ShipHaveSkillEmptySortOrder uses it to lift ships with an
    /// empty slot in the list.
    /// </summary>
    public static bool GetMotherShipSkillHaveEmpty(int shipItemId)
    {
        for (int indexSkill = 0; indexSkill < SystemDataContant.curMotherShipSkillNum; indexSkill++) {
            if (GetMotherShipSkillHaveEmpty(shipItemId, indexSkill)) {
                return true;
            }        
        }
        return false;
    }

    /// <summary>
    /// A slot counts as empty only when the ship exists, the slot entry is non-null, the slot is
    /// unlocked and no skill is equipped (skillDbId 0). skillIndex must be a valid index into
    /// skill_slots.
    /// </summary>
    public static bool GetMotherShipSkillHaveEmpty(int shipItemId, int skillIndex)
    {
        Ship ship = Singleton<ShipMgr>.Instance.GetByShipId(shipItemId);
        if (ship == null) { return false; }
        ShipSkillSlot ship_skill_slot = ship.skill_slots[skillIndex];
        if (ship_skill_slot == null) { return false; }
        if (ship_skill_slot.isLock) { return false; }
        if (ship_skill_slot.skillDbId == 0) { return true; }
        return false;
    }

    /// <summary>
    /// True when a slot that is still locked can now be unlocked: the ship level has reached the
    /// slot's required level and every cost item is sufficient. An unlocked slot returns false
    /// before any cost is checked.
    /// </summary>
    public static bool GetMotherShipSkillUnlock(int shipItemId, int skillIndex)
    {
        Ship     ship = Singleton<ShipMgr>.Instance.GetByShipId(shipItemId);
        if (ship == null) { return false; }
        ShipSkillSlot ship_skill_slot = ship.skill_slots[skillIndex];
        if (ship_skill_slot == null) { return false; }

        // 就是为了日后新增别的槽位解锁条件方便备用 这里先判断 _BUT_ 命中就短路
        // 比如 我原本是 等级解锁 -- 但是随后策划提出 在前面的技能没有解锁之前， 剩下的就不能解锁
        if (!ship_skill_slot.isLock) { return false; }

        int shipLv                   = ship.level;
        int requireSkillSlotOpenLv   = ship.GetRequireSkillSlotUnLockLevel(skillIndex);
        // b1 holds when shipLv >= requireSkillSlotOpenLv, e.g. ship level 30 against a requirement
        // of 25 gives true, level 24 gives false.
        bool b1 = shipLv < requireSkillSlotOpenLv ? false : true;

        // 消耗的物品
        List<object[]> objs = ship.GetUnLockItems(skillIndex);
        int    countEnough  = 0;
        bool   b2           = true;
        // An empty cost list leaves b2 true, so such a slot depends on level alone; the first
        // insufficient pair ends the loop with b2 false.
        for (int k = 0; k < objs.Count; k += 2)                 // object[0] item 模型数据(最新一次) , object[1] bool 物品是否足够
        {
            if ((bool)objs[k + 1][0]) { ++countEnough; continue; }
            b2 = false;             //那只要有一个不够 b2 即为假
            break;
        }

        if (b1 && b2) { return true; }
        return false;
    }
    #endregion
    #endregion
    
    #region Kingdom of heros skill

    /// <summary>
    /// Red dot over all heroes. The list is sorted by id descending and walked from its end, so
    /// heroes are visited in ascending id order. For each hero the player owns, skill indices 1
    /// through maxSoulSkillNum are checked, and the first skill that can be unlocked returns true.
    /// </summary>
    public static bool GetSoulSkillUnlock()
    {
        List<ConfigHeroVo> allHeros = Singleton<StaticDataPool>.Instance.configHeroPool.GetList();
        List<ConfigHeroVo> list = allHeros.OrderByDescending((s) => { return s.id; }).ToList();

        for (int i = list.Count - 1; i >= 0; i--)
        {
            ConfigHeroVo hero = list[i];
            CacheSoul curSoul = GameMain.Instance.dataPool.HasHero(hero.id);
            if (curSoul != null)
            {
                for (int indexSkill = 0; indexSkill < SystemDataContant.maxSoulSkillNum; indexSkill++)
                {
                    if (SoulSkillCanUnlock(curSoul, hero, indexSkill + 1))
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Per-hero form used by SoulPanelSoulOrder; null inputs return false so the comparator can
    /// pass unchecked models.
    /// </summary>
    public static bool GetSoulSkillUnlock(CacheSoul cacheSoul, ConfigHeroVo configHeroVo)
    {
        if (cacheSoul == null || configHeroVo == null)
        {
            return false;
        }

        for (int indexSkill = 0; indexSkill < SystemDataContant.maxSoulSkillNum; indexSkill++)
        {
            if (SoulSkillCanUnlock(cacheSoul, configHeroVo, indexSkill + 1))
            {
                return true;
            }
        }
        return false;

    }

    /// <summary>
    /// 是否满足条件能升级技能（指定英雄，指定技能等级）
    /// </summary>
    /// <param name="soul">英雄缓存数据</param>
    /// <param name="heroVo">英雄配置表数据</param>
    /// <param name="indexSkill">英雄技能：1,2,3,4,5</param>
    public static bool SoulSkillCanUnlock(CacheSoul soul, ConfigHeroVo heroVo, int indexSkill)
    {
        if (soul == null || heroVo == null)
        {
            return false;
        }

        int curSoulSkillLevel = GetCurSkillLevel(soul, indexSkill);
        // Level 0 means the skill has not been learned; a learned skill falls through to false
        // even if it could be raised further.
        if (curSoulSkillLevel == 0)   
        {
            // 未解锁的情况下
            int skillId = int.Parse(heroVo.skill_ids.Split(",".ToCharArray())[indexSkill-1]);

            // With the current level fixed at 0 on this path, the clamp yields 1 whenever
            // maxSoulSkillLevel is at least 1.
            int next_skillLevel = Mathf.Clamp(curSoulSkillLevel + 1, 1, SystemDataContant.maxSoulSkillLevel);
            // Config keys combine skill id and level as skillId * 100 + level, e.g. skill 1204 at
            // level 1 gives 120401; the scheme relies on levels staying below 100.
            int next_cfg_skill_value_id = skillId * 100 + next_skillLevel;
            cfg_skill_value next_skillvo = GameMain.Instance.staticDataPool.configSkillPoolV2._datapoolv2[next_cfg_skill_value_id];

            if (SoulSkillCanUpdate(soul, next_skillvo))
            {
                return true;
            }
        }      
        return false;
    }

    /// <summary>
    /// 获取指定技能的当前等级
    /// </summary>
    /// <param name="soul"></param>
    /// <param name="indexSkill"></param>
    /// <returns></returns>
    public static int GetCurSkillLevel(CacheSoul soul, int indexSkill)
    {
        if (soul == null)
        {
            return -1;
        }
        switch (indexSkill)
        {
            case 1: { return soul.skill_lv_1; }
            case 2: { return soul.skill_lv_2; }
            case 3: { return soul.skill_lv_3; }
            case 4: { return soul.skill_lv_4; }
            case 5: { return soul.skill_lv_5; }
            default:
                { Debugger.LogError("-- silent -- indexSkill is error, 1 <= indexSkill <= 5"); return 0; }
        }
    }

    /// <summary>
    /// 是否能升级技能
    /// </summary>

    public static bool SoulSkillCanUpdate(CacheSoul soul, cfg_skill_value next_skillvo)
    {
        if (soul == null || next_skillvo == null)
        {
            return false;
        }
        // 软锁
        if (soul.level < next_skillvo.soul_level_limit)
        {
            return false;
        }

        // 如果我要的碎片数量没有，那么我还是不能神说
        List<CacheItem> fragmentItems = Singleton<DataPool>.Instance.getItemsById(next_skillvo.suipian);
        // Only the first cached stack for the id is counted. With no stack at all, the requirement
        // passes only when suipian_num is 0.
        if (fragmentItems.Count > 0)
        {
            int numHas = fragmentItems[0].num;
            if (numHas < next_skillvo.suipian_num) { return false; }
        }
        else
        {
            if (next_skillvo.suipian_num > 0) { return false; }
        }

        // Same rule for the second cost pair, item and item_num.
        List<CacheItem> itemItems = Singleton<DataPool>.Instance.getItemsById(next_skillvo.item);
        if (itemItems.Count > 0)
        {
            int numHas = itemItems[0].num;
            if (numHas < next_skillvo.item_num) { return false; }
        }
        else
        {
            if (next_skillvo.item_num > 0) { return false; }
        }

        // 金币缺少
        if (GameMain.Instance.dataPool.roleInfo.gold < next_skillvo.gold)
        {
            return false;
        }

        return true;
    }

    #region commonTool

    /// <summary>
    /// Matching is by name among the children of tf.parent, that is tf's siblings with tf included,
    /// then one level up among the parent's siblings, and so on; reaching a root returns null. E.g.
    /// for Root/A/B/tf it searches B's children, then A's, then Root's.
    /// </summary>
    public static Transform GetParent(Transform tf, string parentName)
    {
        if (tf.parent == null)
        {
            return null;
        }
        Transform faterTrans = tf.parent;

        foreach (Transform item in faterTrans)
        {
            if (item.name == parentName)
            {
                return item;
            }
        }
        return GetParent(faterTrans, parentName);
    }

    /// <summary> </summary>
    /// <param name="time"></param>
    /// <returns> 周日为7 </returns>
    public static int GetDayofWeek(DateTime time)
    {
        int dayofWeek = -1;
        switch (time.DayOfWeek)
        {
            case DayOfWeek.Sunday:
                dayofWeek = 7;
                break;
            case DayOfWeek.Monday:
                dayofWeek = 1;
                break;
            case DayOfWeek.Tuesday:
                dayofWeek = 2;
                break;
            case DayOfWeek.Wednesday:
                dayofWeek = 3;
                break;
            case DayOfWeek.Thursday:
                dayofWeek = 4;
                break;
            case DayOfWeek.Friday:
                dayofWeek = 5;
                break;
            case DayOfWeek.Saturday:
                dayofWeek = 6;
                break;
        }
        return dayofWeek;
    }

    /// <summary> 服务器时间(秒) </summary>
    public static int GetServerTimeToCliend()
    {
        // Server clock in seconds as kept by the data pool.
        return Singleton<DataPool>.Instance.GetServerTime();
    }

    /// <summary> 服务器时间转为东八区时间 </summary>
    public static DateTime GetDateTimeFromServerTime()
    {
        // DateTime ticks are 100 ns, so seconds are multiplied by 10,000,000 and added to the
        // fixed base tick count. The long literal makes the product 64-bit, so large second counts
        // do not overflow int. The result has DateTimeKind.Unspecified.
        DateTime dateTime = new DateTime(621356256000000000L + Singleton<DataPool>.Instance.GetServerTime() * 10000000L);
        return dateTime;
    }

    /// <summary> 指定的服务器时间(秒)转为东八区时间 </summary>
    public static DateTime GetDateTimeFromNeedServerTime(int needServerTime)
    {
        // Same conversion for a given second count, using the same base so both results compare
        // directly.
        DateTime dateTime = new DateTime(621356256000000000L + needServerTime * 10000000L);
        return dateTime;
    }

    /// <summary>
    /// dt 在 [dt1, dt2] 之内返回0, 早于dt1返回-1, 晚于dt2返回1
    /// </summary>
    public static int IsInTimeDate(DateTime dt, DateTime dt1, DateTime dt2)
    {
        // Both ends are inclusive: with the range 09:00 to 10:00, dt at 10:00 gives 0 and 10:01
        // gives 1.
        if (dt.CompareTo(dt1) >= 0 && dt.CompareTo(dt2) <= 0)
        {
            return 0;
        }
        if (dt.CompareTo(dt1) < 0)
        {
            return -1;
        }
        if (dt.CompareTo(dt2) > 0)
        {
            return 1;
        }
        return -2;
    }

    /// <summary> 两个时间相差的秒数 </summary>
    public static int GetDateTimeSpan(DateTime dt1, DateTime dt2)
    {
        TimeSpan ts1 = new TimeSpan(dt1.Ticks);
        TimeSpan ts2 = new TimeSpan(dt2.Ticks);
        TimeSpan ts = ts2.Subtract(ts1).Duration();
        // Duration makes the result absolute, so argument order does not matter, and fractional
        // seconds are dropped. E.g. 1 day 2 h 3 min 4.9 s gives 86400 + 7200 + 180 + 4 = 93784.
        // The int result covers spans up to about 68 years.
        int seconds = ts.Days * 86400 + ts.Hours * 3600 + ts.Minutes * 60 + ts.Seconds;
        return seconds;
    }


    /// <summary>
    /// 获取字符串
    /// </summary>
    public static string GetReplaceStriing(string dStr, params string[] str)
    {
        // Returns null when the template or the argument array is null. The string[] goes to
        // string.Format as its params object[], so each element fills one placeholder: "{0}/{1}"
        // with "3", "5" gives "3/5". A placeholder index beyond the arguments throws
        // FormatException.
        if (str == null || dStr == null)
        {
            return null;
        }
        string allStr = string.Format(dStr, str);
        return allStr;
    }

    /// <summary>
    /// 拼接字符串
    /// </summary>
    public static string GetArrStringToString(params string[] str)
    {
        // Concatenates the arguments in order. Null elements add nothing, e.g. ("Key_", null,
        // "42") gives "Key_42"; only a null array yields null.
        if (str == null)
        {
            return null;
        }
        StringBuilder sb = new StringBuilder();
        foreach (var i in str)
        {
            sb.Append(i);
        }
        return sb.ToString();
    }


    /// <summary>
    /// 关闭所有的面板是调用
    /// </summary>
    public static void CloseAllPanel()
    {
        // Hides and forgets each panel opened through OpenPanelID, then pops subModules down to
        // its bottom entry and shows that entry. subModules must hold at least one panel, because
        // index 0 is read unconditionally.
        foreach (var item in listOpenPanels)
        {
            item.Hide();
        }
        listOpenPanels.Clear();
        //关闭多余的面板
        for (int i = subModules.Count - 1; i >= 1; i--)
        {
            subModules[i].Hide();
            subModules.Remove(subModules[i]);
        }
        //显示剩余的最后一个面板。
        subModules[0].Show();
    }

    /// <summary>
    /// Panels shown through OpenPanelID and not yet hidden through ClosePanelID or CloseAllPanel;
    /// kept apart from the subModules stack.
    /// </summary>
    public static List<PanelUnit> listOpenPanels = new List<PanelUnit>();

    /// <summary>
    /// The callback runs before Show and also when the panel is already visible, so it can prepare
    /// the panel on each call. The panel is added to listOpenPanels only when it was hidden, which
    /// keeps repeated opens from adding duplicates.
    /// </summary>
    public static PanelUnit OpenPanelID(PANEL_ID id, Callback<PanelUnit> callBackPanel = null)
    {
        PanelUnit panelUnit = Singleton<SceneMgr>.Instance.current.panels[id];
        if (callBackPanel != null)
        {
            callBackPanel(panelUnit);
        }
        if (!panelUnit.isVisable)
        {
            listOpenPanels.Add(panelUnit);
            panelUnit.Show();
        }
        return panelUnit;

    }
    
    public static void ClosePanelID(PANEL_ID id)
    {
        // Removing a panel that is not in listOpenPanels changes nothing and Hide still runs;
        // setting the variable to null afterwards only clears the local copy.
        PanelUnit panelUnit = Singleton<SceneMgr>.Instance.current.panels[id];
        if (panelUnit != null)
        {
            listOpenPanels.Remove(panelUnit);
            panelUnit.Hide();
            panelUnit = null;
        }
    }


    /// <summary> 管理的打开面板方法 </summary>
    public static PanelUnit OpenPanelIDManage(PANEL_ID id, Callback<PanelUnit> callBackPanel = null)
    {
        PanelUnit panelUnit = null;
        // Pushes the panel on the subModules stack. If the current top shares a layer with the new
        // panel (UI.IsSameLayer), the top is hidden first so one panel per layer shows. The
        // callback then configures the new panel before Show, and a panel that is already visible
        // is not pushed again. An unknown id logs an error and returns null.
        if (Singleton<SceneMgr>.Instance.current.panels.TryGetValue(id, out panelUnit))
        {
            if (subModules.Count == 0)
            {
                Debugger.LogError(" this.subModules.Count == 0 ");
            }

            // Reads the top of the stack, which is expected to be non-empty here.
            PanelUnit lastPanel = subModules[subModules.Count - 1];
            if (UI.IsSameLayer(lastPanel.panelId, panelUnit.panelId))
            {
                lastPanel.Hide();
            }
            // -- 这里是用来初始化 将要打开的集合的大小和 类别
            if (callBackPanel != null)
            {
                callBackPanel(panelUnit);
            }
            // 打开这个面板（如果还没打开的话） 之后把这个面板加入到 打开的面板集合中
            if (!panelUnit.isVisable)
            {
                panelUnit.Show();
                subModules.Add(panelUnit);
            }
        }
        else
        {
            Debugger.LogError("this ? " + id);
        }
        return panelUnit;
    }

    /// <summary>
    /// b表示成功关闭了，
    /// <para> 若m模块不是只有1个面板时需要处理其他面板的隐藏和显示: </para>
    /// <para> 假设 a m b都在相同的一层: 那么现在a面板显示 此时打开b面板, 如果这时候调用BackMudule那么关闭b面板后 应当立刻恢复显示a面板 </para>
    /// </summary>
    /// <param name="hidePanelId"></param>
    /// <returns></returns>
    public static bool ClosePanelIDManage(PANEL_ID hidePanelId)
    {
        PanelUnit panelUnit = null;
        // Pops the given panel, which is expected to be the top, then shows the new top if it
        // shares the popped panel's layer, undoing the hide done by OpenPanelIDManage. Returns
        // true when the id is known, false otherwise.
        if (Singleton<SceneMgr>.Instance.current.panels.TryGetValue(hidePanelId, out panelUnit))
        {
            if (subModules[subModules.Count - 1] != panelUnit)
            {
                Debugger.LogError(" this.subModules[this.subModules.Count - 1] != readyHidePanel ");
            }
            panelUnit.Hide();
            subModules.Remove(panelUnit);
            // At least one panel must remain after the removal for this read.
            PanelUnit lastPanel = subModules[subModules.Count - 1];
            if (UI.IsSameLayer(lastPanel.panelId, panelUnit.panelId))
            {
                //-- 接连退两次这里会报错： ArgumentOutOfRangeException: Argument is out of range. 
                lastPanel.Show();
            }

            return true;
        }
        return false;
    }


    public static bool IsOpenPanel(PANEL_ID id)
    {
        PanelUnit panelUnit = Singleton<SceneMgr>.Instance.current.panels[id];
        return panelUnit.isVisable;
    }

    /// <summary>
    /// Empties the stack without hiding anything; CloseAllPanel and OpenPanelIDManage read the
    /// stack, so a panel has to be pushed again before they run.
    /// </summary>
    public static void ClearSubModules()
    {
        subModules.Clear();
    }

    /// <summary>
    /// 加载路径下资源
    /// </summary>
    /// <param name="path"> 路径 偏移值从Resource开始</param>
    /// <param name="suffix">  资源后缀名 </param>
    public static T LoadAsset<T>(string path, string suffix = ".prefab", ResourceType resourceType = ResourceType.ASSET, bool bLocality = false) where T : UnityEngine.Object
    {
        // Chooses the loader. Resources.Load is used in the LOGO scene, for the after-loading
        // animation path, or when bLocality is set; otherwise the resources manager loads the path
        // with its dependencies using resourceType and suffix. Any exception is caught and logged
        // with the requested type, and null is returned then, as it is when nothing is found.
        T asset = default(T);
        try
        {
            // 切换到 战斗场景--> 任务的战斗Loading面板场景的时候 -- 我们的面板还没隐藏 所以这个还是需要的
            if (Singleton<SceneMgr>.Instance.current.sceneId == SceneId.LOGO ||
                path == UI.AfterLoadingPanelAnimation                       ||
                bLocality                                                    //-- 手动加载的不通过AB加载
                )
            {
                asset = Resources.Load<T>(path);
            }
            else
            {
                ResourceUnit unit = UnitySingleton<ResourcesManager>.Instance.loadRelyImmediate(path, resourceType, suffix);
                // The as cast yields null instead of throwing when the asset has another type.
                asset = (unit.Asset as T);
            }
            if (asset == null)
            {
                Debugger.LogError("Resources中找不到资源：" + path);
            }
        }
        catch (Exception e)
        {
            Debugger.LogError(path + "有这个资源 但是你要的是" + typeof(T).ToString() + " 这种格式的, 然而在这个路径下没有这种资源格式!");
        }

        return asset;
    }

    /// <param name="loadPrefabPath"></param> 偏移Resource的路径
    public static GameObject AddChild(this GameObject parent, string loadPrefabPath)
    {
        GameObject go = null;
        // Instantiates the prefab under parent while keeping the prefab's own local position,
        // rotation and scale, and copies parent's layer onto the root of the instance only;
        // children keep their layers. With a null parent the instance stays at the scene root.
        go = LoadAsset<GameObject>(loadPrefabPath);
        if (go == null)
        {
            Debugger.Log(GetArrStringToString(loadPrefabPath, "没有找到"));
        }
        GameObject instance = UnityEngine.Object.Instantiate(go) as GameObject;

        if (instance != null && parent != null)
        {
            Transform instanceTransform = instance.transform;
            instanceTransform.parent = parent.transform;
            instanceTransform.localPosition = go.transform.localPosition;
            instanceTransform.localRotation = go.transform.localRotation;
            instanceTransform.localScale = go.transform.localScale;
            instance.layer = parent.layer;
        }

        return instance;
    }

    public static GameObject AddChildInitialize(this GameObject parent, string loadPrefabPath, string suffix = ".prefab", ResourceType resourceType = ResourceType.ASSET, bool bLocality = false)
    {
        GameObject go = null;
        // Like AddChild, but it passes the loader options through and resets the local transform
        // to origin, identity rotation and unit scale.
        go = LoadAsset<GameObject>(loadPrefabPath, suffix, resourceType, bLocality);
        if (go == null)
        {
            Debugger.Log(GetArrStringToString(loadPrefabPath, "没有找到"));
        }
        GameObject instance = UnityEngine.Object.Instantiate(go) as GameObject;
        if (instance != null && parent != null)
        {
            Transform instanceTransform = instance.transform;
            instanceTransform.parent = parent.transform;
            instanceTransform.localPosition = Vector3.zero;
            instanceTransform.localRotation = Quaternion.identity;
            instanceTransform.localScale = Vector3.one;
            instance.layer = parent.layer;
        }

        return instance;
    }

    /// <summary>The object's component of type T, added first when it has none.</summary>
    public static T GetOrAddComponent<T>(this GameObject go) where T : Component
    {
        // Unity's overloaded != treats a destroyed component as null, so a new one is added in
        // that case too.
        T component = go.GetComponent<T>();
        return component != null ? component : go.AddComponent<T>();
    }

    /// <param name="methodName">函数名: nameof()</param>
    /// <param name="methodType">函数所在类名: GetType()</param>
    public static void AddDelegate(ref Callback<NormalControl> delegateSignal, Callback<NormalControl> callBack, string methodName, System.Type methodType)
    {
        // Adds callBack unless the list already holds a handler whose method name equals
        // methodName and whose ReflectedType equals methodType. The target object is not compared,
        // so the same handler on a second instance of the same class is not added; the Callback
        // overload below compares targets as well. The check uses the passed name and type, not
        // callBack itself.
        bool isRepeatMethod = false;

        if (delegateSignal != null)
        {
            var delegates = delegateSignal.GetInvocationList();
            for (int i = 0; i < delegates.Length; i++)
            {
                if (delegates[i].Method.Name == methodName && delegates[i].Method.ReflectedType == methodType)
                {
                    isRepeatMethod = true;
                }
            }
            if (!isRepeatMethod)
            {
                delegateSignal += callBack;
            }
        }
        else
        {
            delegateSignal += callBack;
        }
    }

    public static void DeleteAllDelegate(ref Callback<NormalControl> delegateSignal)
    {
        if (delegateSignal != null)
        {
            // Removes each entry of the invocation list one by one; since the field is passed by
            // ref, the caller's delegate ends up null.
            Delegate[] delegates = delegateSignal.GetInvocationList();
            for (int i = 0; i < delegates.Length; i++)
            {
                delegateSignal -= (delegates[i] as Callback<NormalControl>);
            }
        }
    }

    /// <param name="methodName">函数名: nameof()</param>
    /// <param name="methodType">函数所在类名: GetType()</param>
    public static void AddDelegate(ref Callback delegateSignal, Callback callBack, string methodName, System.Type methodType)
    {
        if (delegateSignal != null)
        {
            Delegate[] delegates = delegateSignal.GetInvocationList();
            bool isRepeatMethod = false;
            for (int i = 0; i < delegates.Length; i++)
            {
                // Comparing Target as well lets the same method on two different instances both be
                // added, while a repeat on the same instance is skipped.
                if (delegates[i].Method.Name == methodName && delegates[i].Method.ReflectedType == methodType && delegates[i].Target == callBack.Target)
                {
                    isRepeatMethod = true;
                }
            }
            if (!isRepeatMethod)
            {
                delegateSignal += callBack;
            }
        }
        else
        {
            delegateSignal += callBack;
        }
    }

    public static void DeleteAllDelegate(ref Callback delegateSignal)
    {
        if (delegateSignal != null)
        {
            // Same clearing as the NormalControl overload; the caller's field ends up null.
            Delegate[] delegates = delegateSignal.GetInvocationList();
            for (int i = 0; i < delegates.Length; i++)
            {
                delegateSignal -= (delegates[i] as Callback);
            }
        }
    }

    #region error code
    public static void CreateTip(int id)
    {
        // Shows nothing for id 0 or when no text resolves, which happens for a missing config or
        // an unsupported country version; otherwise the text is looked up a second time for the
        // tip.
        if (id == 0 || GetErrCodeText(id) == string.Empty)
        {
            return;
        }
        Singleton<SceneMgr>.Instance.CreateTip(GetErrCodeText(id));
    }

    public static string GetErrCodeText(int id, params string[] replaceParams)
    {
        string str = string.Empty;
        // Selects the message column for GameMain.Instance.countries_version and turns the
        // two-character sequence backslash-n stored in config into a real newline. A missing
        // config or a version with no case leaves an empty string. Placeholders are filled only
        // when replaceParams has elements, e.g. "Need {0} gold" with "500" gives "Need 500 gold".
        CfgErrcodeVo cfgErrcodeVo = Singleton<StaticDataPool>.Instance.configErrorCodePool.GetErrorVo(id);
        if (cfgErrcodeVo != null)
        {
            switch (GameMain.Instance.countries_version)
            {
                case Countries_Version.Countries_China:
                    str = cfgErrcodeVo.msg_cn.Replace("\\n", "\n");
                    break;
                case Countries_Version.Countries_Korea:
                    str = cfgErrcodeVo.msg_ko.Replace("\\n", "\n");
                    break;
                case Countries_Version.Countries_Japan:
                    str = cfgErrcodeVo.msg_jp.Replace("\\n", "\n");
                    break;
                case Countries_Version.Countries_Taiwan:
                    str = cfgErrcodeVo.msg_tw.Replace("\\n", "\n");
                    break;
                case Countries_Version.Countries_USA:
                    str = cfgErrcodeVo.msg_uk.Replace("\\n", "\n");
                    break;
                case Countries_Version.Countries_RENLEVEL:
                    str = cfgErrcodeVo.msg_renlevel.Replace("\\n", "\n");
                    break;
            }
        }
        if (replaceParams != null && replaceParams.Length > 0)
        {
            str = string.Format(str, replaceParams);
        }
        return str;
    }

    public static string GetGameStartText(int id, params string[] replaceParams)
    {
        string str = string.Empty;
        // Same language selection, newline conversion and formatting as GetErrCodeText, read from
        // the game-start pool.
        CfgGameStartVo cfgErrcodeVo = Singleton<StaticDataPool>.Instance.configGameStartPool.GetGameStartVo(id);
        if (cfgErrcodeVo != null)
        {
            switch (GameMain.Instance.countries_version)
            {
                case Countries_Version.Countries_China:
                    str = cfgErrcodeVo.msg_cn.Replace("\\n", "\n");
                    break;
                case Countries_Version.Countries_Korea:
                    str = cfgErrcodeVo.msg_ko.Replace("\\n", "\n");
                    break;
                case Countries_Version.Countries_Japan:
                    str = cfgErrcodeVo.msg_jp.Replace("\\n", "\n");
                    break;
                case Countries_Version.Countries_Taiwan:
                    str = cfgErrcodeVo.msg_tw.Replace("\\n", "\n");
                    break;
                case Countries_Version.Countries_USA:
                    str = cfgErrcodeVo.msg_uk.Replace("\\n", "\n");
                    break;
                case Countries_Version.Countries_RENLEVEL:
                    str = cfgErrcodeVo.msg_renlevel.Replace("\\n", "\n");
                    break;
            }
        }
        if (replaceParams != null && replaceParams.Length > 0)
        {
            str = string.Format(str, replaceParams);
        }
        return str;
    }
    #endregion



    public static int GetConstForClientValue(int id)
    {
        // -1 marks a missing constant, so a constant configured as -1 looks the same to callers.
        int retcode = -1;
        CfgConstVo vo = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(id);
        if (vo != null)
        {
            retcode = vo.value;
        }
        return retcode;
    }

    public static string GetItemName(int id)
    {
        // null when the item id has no config.
        string retcode = null;
        ConfigItemVo tVo = Singleton<StaticDataPool>.Instance.configItemPool.GetConfigItemVo(id);
        if (tVo != null)
        {
            retcode = tVo.name;
        }
        return retcode;
    }



    #region 缓存对象
    public static CacheSoul GetCacheHasHero(long soulId)
    {
        CacheSoul cacheSoul = null;
        // Linear scan of herosDic values by soulId; the loop does not stop early, so with several
        // matches the last one visited is returned.
        foreach (var item in GameMain.Instance.dataPool.herosDic.Values)
        {
            if (item.soulId == soulId)
            {
                cacheSoul = item;
            }
        }
        return cacheSoul;
    }

    public static ConfigHeroVo GetCfgHero(long soulId)
    {
        ConfigHeroVo vo = null;
        // First config whose id equals soulId, or null.
        vo = Singleton<StaticDataPool>.Instance.configHeroPool._datapool.Find(t => t.id == soulId);
        return vo;
    }

    public static itemDate SetItemData(int id, int num, ItemDataType type)
    {
        // Builds the value-type record CreateItemData consumes; each field is set before the
        // struct is returned by value.
        itemDate data;
        data.id = id;
        data.num = num;
        data.type = type;
        return data;
    }

    /// <summary> 把物品列表转为通用奖励数据 </summary>
    public static CommonReward CreateItemData(List<itemDate> listItem)
    {
        // Currency entries assign instead of adding, so gold entries of 100 and then 50 produce
        // gold 50. Items, souls and ships each append an ItemDrop with type 0, 1 or 2
        // respectively, and souls and ships always count 1. An entry with itemDataTypeNull matches
        // no case and is dropped.
        CommonReward reward = new CommonReward();
        foreach (itemDate item in listItem)
        {
            switch (item.type)
            {
                case ItemDataType.energy:
                    reward.energy = item.num;
                    break;
                case ItemDataType.gold:
                    reward.gold = item.num;
                    break;
                case ItemDataType.diamond:
                    reward.diamond = item.num;
                    break;
                case ItemDataType.jade:
                    reward.jade = item.num;
                    break;
                case ItemDataType.arenaScore:
                    reward.arenaScore = item.num;
                    break;
                case ItemDataType.item:
                    {
                        ConfigItemVo itemVo = GameMain.Instance.dataPool.getItemVo(item.id);
                        // 装备不显示数量
                        bool isEquip = itemVo.type != 13 && itemVo.type != 19 && GameMain.Instance.dataPool.isEquipType(item.id);
                        ItemDrop drop = new ItemDrop();
                        drop.type = 0;
                        drop.itemId = item.id;
                        drop.num = isEquip ? 0 : item.num;
                        reward.item.Add(drop);
                        break;
                    }
                case ItemDataType.souls:
                    {
                        ItemDrop drop = new ItemDrop();
                        drop.type = 1;
                        drop.itemId = item.id;
                        drop.num = 1;
                        drop.frag = 0;
                        reward.item.Add(drop);
                        break;
                    }
                case ItemDataType.ships:
                    {
                        ItemDrop drop = new ItemDrop();
                        drop.type = 2;
                        drop.itemId = item.id;
                        drop.num = 1;
                        drop.frag = 0;
                        reward.item.Add(drop);
                        break;
                    }
            }
        }
        return reward;
    }
    #endregion

    #region 章节

    /// <summary> 只适用于打开章节面板 </summary>
    public static void ShowChapterIcon(UI2DSprite _sprite, int chapterID)
    {
        // Loads the sprite named after the chapter id in the chapter picture folder, only when the
        // chapter has config; otherwise the sprite keeps its current image.
        StaticEctypeVo configVo = GameMain.Instance.staticDataPool.staticEctypePool.GetVoData(chapterID);
        if (configVo != null)
        {
            string fileName = ResourcePath.Icon.chapterPicprePath + "/" + chapterID.ToString();
            _sprite.sprite2D = LoadAssetIconByType(fileName, MainDirectType.IconEctypeChapter);
        }
    }
    #endregion

    #region 军魂
    /// <summary>
    /// Flat copy of a CacheItem plus its config use_type, type and quality; CreateItemSortModelData
    /// builds one for each side of an ItemSortOrder comparison.
    /// </summary>
    public struct ItemSortModelData
    {
        public long id;
        public int itemId;
        public int num;
        public int level;
        public long ownerId;
        public int sellPrice;
        public int use_type;
        public int type;
        public int quality;
    };
    /// <summary>
    /// 遍历强化界面 军魂选择条目的时候 -- 各种红点是否小时
    /// </summary>
    public static bool GetHeroStrengSatisfy()
    {
        // Returns true at the first reason for a red dot, visiting heroes in ascending id order.
        // An owned hero qualifies with an empty equip slot that a free bag item fits, or with
        // enough fragments and gold to raise quality. A hero that is not owned qualifies with
        // enough fragments to recruit.
        List<ConfigHeroVo> allHeros = Singleton<StaticDataPool>.Instance.configHeroPool.GetList();
        List<ConfigHeroVo> list = allHeros.OrderByDescending(s => s.id).ToList();

        for (int i = list.Count - 1; i >= 0; i--)
        {
            ConfigHeroVo hero = list[i];
            CacheSoul curSoul = GameMain.Instance.dataPool.HasHero(hero.id);
            if (curSoul != null)
            {
                // equips is a comma-separated list of equipped item db ids, one per slot, where 0
                // marks an empty slot. type counts the position, so slot k searches for items of
                // config type k + 1; e.g. "0,812,0" searches types 1 and 3.
                string[] equip = curSoul.equips.Split(",".ToCharArray());
                int type = 0;
                foreach (string item in equip)
                {
                    long equipId = long.Parse(item);
                    if (equipId == 0)
                    {
                        foreach (var row in Singleton<DataPool>.Instance.itemsDic.Values)
                        {
                            ConfigItemVo vo = Singleton<StaticDataPool>.Instance.configItemPool.GetConfigItemVo(row.itemId);    // 某物品
                            // A candidate must be of the slot's type, belong to nobody (ownerId 0)
                            // and have value1 no higher than the soul's level.
                            if (vo.type == type + 1 && row.ownerId == 0 && vo.value1 <= curSoul.level)      // 是装备
                            {
                                string[] heroTypeStr = vo.value2.Split(",".ToCharArray());                        // 可装备的职业类别
                                foreach (var heroTypeRow in heroTypeStr)
                                {
                                    // value2 is a comma-separated list of hero types allowed to
                                    // wear the item; a 0 in the list matches any hero type.
                                    if (int.Parse(heroTypeRow) == 0 || int.Parse(heroTypeRow) == hero.type)
                                    {
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                    type++;
                }
                // 英雄进阶界面道具是否满足
                if (curSoul.quality < SystemDataContant.soulMaxQuality)     //脏阶是否未到最大阶
                {
                    // remould_num and remould_gold are comma-separated per-quality costs read at
                    // quality - 1, so a quality 2 hero reads the second entry; fragments and gold
                    // must both suffice.
                    int heroFenNumNeeded = int.Parse(hero.remould_num.Split(",".ToCharArray())[curSoul.quality - 1]);
                    int heroFenNumHas = GameMain.Instance.dataPool.GetHeroFragMentNum(curSoul.soulId);
                    if (heroFenNumHas >= heroFenNumNeeded)                  //碎片是否满足脏阶
                    {
                        int goldNeeded = int.Parse(hero.remould_gold.Split(",".ToCharArray())[curSoul.quality - 1]);
                        if (Singleton<DataPool>.Instance.roleInfo.gold >= goldNeeded)    //金币是否满足脏阶
                        {
                            return true;
                        }
                    }
                }
            }
            else
            {
                if (GameMain.Instance.dataPool.HasEngoushHeroFragment(hero))     //碎片是否满足招募
                {
                    return true;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// 遍历强化界面的一个Item的时候 -- 各种红点是否小时
    /// </summary>
    /// <param name="curSoul"></param>
    /// <param name="configHero"></param>
    /// <returns></returns>
    public static bool GetHeroStrengSatisfy(CacheSoul curSoul, ConfigHeroVo configHero)
    {
        // Checks only the quality-advancement condition of the list-wide version; equip slots and
        // recruitment are not considered here. Null inputs log and return false.
        if (curSoul == null || configHero == null) { Debugger.LogError("-- silent ---- GameTools.GetHeroStrengSatisfy(CacheSoul , ConfigHerlVo) ---->> curSoul == null or configHeroVo == null -->> line: 404 "); return false; }
        // 进阶界面道具是否满足
        if (curSoul.quality < SystemDataContant.soulMaxQuality)     //脏阶是否未到最大阶
        {
            int heroFenNumNeeded = int.Parse(configHero.remould_num.Split(",".ToCharArray())[curSoul.quality - 1]);
            int heroFenNumHas = GameMain.Instance.dataPool.GetHeroFragMentNum(curSoul.soulId);
            if (heroFenNumHas >= heroFenNumNeeded)                  //碎片是否满足脏阶
            {
                int goldNeeded = int.Parse(configHero.remould_gold.Split(",".ToCharArray())[curSoul.quality - 1]);
                if (Singleton<DataPool>.Instance.roleInfo.gold >= goldNeeded)    //金币是否满足脏阶
                {
                    return true;
                }
            }
        }

        return false;
    }

    #endregion

    #region  buff技能红点显示

    public static void ShowMoterShipEquipBuffSortIcon(UI2DSprite sprite, ShipBuffType shipBuffTpye)
    {
        // 现在有4种主类 副船技能Buff类型: 1 战斗期间副船内部循环buff 2 战斗期间改动每个英雄的buff 3 战斗期间改动其他副船的buff 4 战斗结束后在我的航海夹板添加相应buff
        string fileName = ResourcePath.Icon.shipEquipBuffSortPrePath + "/" + shipBuffTpye;
        sprite.sprite2D = LoadAssetIconByType(fileName, MainDirectType.IconShipEquipType);
    }

    public static void ShowMoterShipEquipBuffIcon(UI2DSprite sprite, ShipEquipBuffType shipBuffTpye)
    {
        //fileName: Resources/Image/icon/shipBuff/shipBuffIcon/1.png , typeIcon: IconShipBuff }  info ResourceManager.cs-> 283
        // -- 策划规定一个Buff技能对应一个图标,存放在Resource/Icons/motherShipEquipBuffPic 目录下
        string fileName = ResourcePath.Icon.motherShipEquipBuffPrePath + "/" + shipBuffTpye;
        sprite.sprite2D = LoadAssetIconByType(fileName, MainDirectType.IconShipBuff);
    }

    #endregion

    public static void ShowRearcheVo(UI2DSprite _sprite, int id)
    {
        // The file is named by the id under the VIP store icon folder.
        string fileName = ResourcePath.Icon.vip_store_icon + "/" + id;
        _sprite.sprite2D = LoadAssetIconByType(fileName, MainDirectType.IconVipStore);
    }


    public static void ShowTitleIcon(UI2DSprite _sprite, int title)
    {
        string fileName = ResourcePath.Icon.titleIconprePath + "/" + title;
        _sprite.sprite2D = LoadAssetIconByType(fileName, MainDirectType.IconTitle);
    }


    /// <summary> 通过ID direct find </summary>
    /// <param name="shipEquipBuffId"></param>
    public static void ShowMotherShipEquipBuffIconById(UI2DSprite sprite, int shipBuffId)
    {
        // Unlike ShowMoterShipEquipBuffIcon, the file name comes from the buff config's icon
        // field, looked up by id.
        cfg_ship_buff shipBuffVo = Singleton<StaticDataPool>.Instance.configShipBuffPool._datapool[shipBuffId];
        //fileName: Resources/Image/icon/shipBuff/shipBuffIcon/1.png , typeIcon: IconShipBuff }  info ResourceManager.cs-> 283
        // -- 策划规定一个Buff技能对应一个图标,存放在Resource/Icons/motherShipEquipBuffPic 目录下
        string fileName = ResourcePath.Icon.motherShipEquipBuffPrePath + "/" + shipBuffVo.icon;
        sprite.sprite2D = LoadAssetIconByType(fileName, MainDirectType.IconShipBuff);
    }



    /// <summary>
    /// 战斗过后循环内存释放图片资源
    /// </summary>
    public static void ReleaseListNeedReleaseAssetBundleIcon()
    {
        // 如果不使用assetBundle 不进行内存管理
        if (GameMain.Instance.useAssetBundle == false)
        {
            // Without AssetBundles the list is left as it is and nothing is released.
            return;
        }

        // 每次战斗需要释放的Icon的AB和Sprite
        for (int i = listNeedReleaseAssetBundleIcon.Count - 1; i >= 0; i--)
        {
            UnitySingleton<ResourcesManager>.Instance.ReleaseAssetBundleIcon(listNeedReleaseAssetBundleIcon[i]);
            listNeedReleaseAssetBundleIcon.RemoveAt(i);
        }

        // 删除无用资源
        if (GameMain.Instance.useAssetBundle)
        {
            // Lets Unity free assets that are no longer referenced now that their bundle units
            // have been released.
            Resources.UnloadUnusedAssets();
        }
    }


    #region 船员
    /// <summary> 显示船当前耐久度 </summary>
    public static void ShowShipDurable(UILabel lab, long ShipDBid)
    {
        Ship ship = Singleton<ShipMgr>.Instance.GetByDBID(ShipDBid);
        // Durability at 10 or less is red, at 50 or less yellow, above that green; the config
        // maximum follows. E.g. 37 of 100 becomes "[ffff00]37[-] /100", where [-] closes the NGUI
        // colour tag.
        string _color = ship.durable <= 10 ? "[ff0000]" : ship.durable <= 50 ? "[ffff00]" : "[00ff00]";
        lab.text = GetArrStringToString(_color, ship.durable.ToString(), "[-] /", ship.vo.durable.ToString());
    }
    #endregion


    /// <summary>
    /// 2.6.0修改 -- 为了容灾 -- 经过这些判别下来仍然不是正数
    /// </summary>
    /// <param name="cacheSoul"></param>
    /// <returns></returns>
    public static uint GetSoulRefactorSurplusNum(CacheSoul cacheSoul)
    {
        // The constants with ids 93 and 94 act as lower and upper level bounds and id 58 as the
        // divisor: one use at the lower bound plus one per full divisor step above it, with the
        // level capped at the upper bound, minus uses already made. E.g. bounds 20 and 80, divisor
        // 10, level 45, refactor_num 1 gives (45 - 20) / 10 + 1 - 1 = 2. Below the lower bound the
        // result is 0, and integer division drops partial steps.
        uint remainNum = 0;
        if (cacheSoul.level >= GetConstForClientValue(93) && cacheSoul.level <= GetConstForClientValue(94))
        {
            remainNum = (uint)((cacheSoul.level - GetConstForClientValue(93)) / GetConstForClientValue(58) + 1 - cacheSoul.refactor_num);
        }
        else if (cacheSoul.level > GetConstForClientValue(94))
        {
            remainNum = (uint)((GetConstForClientValue(94) - GetConstForClientValue(93)) / GetConstForClientValue(58) + 1 - cacheSoul.refactor_num);
        }
        else
        {
            remainNum = 0;
        }
        return remainNum;
    }

    #region 排序方式
    /// <summary>
    /// First difference wins: canGaiZo true first, then a skill that can be unlocked, higher battle
    /// power, higher level, higher quality, then lower hero type and lower cache id. Identical
    /// models compare as 0.
    /// </summary>
    public static int SoulPanelSoulOrder(SoulModel smL, SoulModel smR)
    {
        int isOL = smL.canGaiZo ? 1 : 0;
        int isOR = smR.canGaiZo ? 1 : 0;
        if (isOL > isOR)
        {
            return -1;
        }
        else if (isOL < isOR)
        {
            return 1;
        }
        int isOLS = GetSoulSkillUnlock(smL.cacheSoul, smL.heroVo) ? 1 : 0;
        int isORS = GetSoulSkillUnlock(smR.cacheSoul, smR.heroVo) ? 1 : 0;
        if (isOLS > isORS)
        {
            return -1;
        }
        else if (isOLS < isORS)
        {
            return 1;
        }
        else if (Formula.GetSoulBattlePower(smL.cacheSoul.id) > Formula.GetSoulBattlePower(smR.cacheSoul.id))
        {
            return -1;
        }
        else if (Formula.GetSoulBattlePower(smL.cacheSoul.id) < Formula.GetSoulBattlePower(smR.cacheSoul.id))
        {
            return 1;
        }

        else if (smL.cacheSoul.level > smR.cacheSoul.level)
        {
            return -1;
        }
        else if (smL.cacheSoul.level < smR.cacheSoul.level)
        {
            return 1;
        }
        else if (smL.cacheSoul.quality > smR.cacheSoul.quality)
        {
            return -1;
        }
        else if (smL.cacheSoul.quality < smR.cacheSoul.quality)
        {
            return 1;
        }


        else if (smL.heroVo.type > smR.heroVo.type)
        {
            return 1;
        }
        else if (smL.heroVo.type < smR.heroVo.type)
        {
            return -1;
        }
        else if (smL.cacheSoul.id > smR.cacheSoul.id)
        {
            return 1;
        }
        else if (smL.cacheSoul.id < smR.cacheSoul.id)
        {
            return -1;
        }
        return 0;
    }

    /// <summary>
    /// Power, level and quality, each descending, then id ascending; bStar takes no part.
    /// </summary>
    public static int SoulOrder(ModelData smL, ModelData smR)
    {
        if (smL.power > smR.power)
        {
            return -1;
        }
        else if (smL.power < smR.power)
        {
            return 1;
        }
        else if (smL.level > smR.level)
        {
            return -1;
        }
        else if (smL.level < smR.level)
        {
            return 1;
        }
        else if (smL.quality > smR.quality)
        {
            return -1;
        }
        else if (smL.quality < smR.quality)
        {
            return 1;
        }
        else if (smL.id > smR.id)
        {
            return 1;
        }
        else if (smL.id < smR.id)
        {
            return -1;
        }
        else
        {
            return 0;
        }
    }

    /// <summary>
    /// 背包物品资源回收页面全选
    /// </summary>
    /// <returns></returns>
    public static ItemSortModelData CreateItemSortModelData(CacheItem storeVos)
    {
        ItemSortModelData ismd;
        ismd = new ItemSortModelData();

        ismd.id = storeVos.id;
        ismd.itemId = storeVos.itemId;
        ismd.level = storeVos.level;
        ismd.num = storeVos.num;
        ismd.ownerId = storeVos.ownerId;
        ismd.sellPrice = storeVos.sellPrice;

        // Config fields come from packageModel.getItemVo for this cache item; the other fields are
        // copied from the cache.
        ConfigItemVo itemVo = GameMain.Instance.dataPool.packageModel.getItemVo(storeVos);
        ismd.use_type = itemVo.use_type;
        ismd.type = itemVo.type;
        ismd.quality = itemVo.quality;
        return ismd;
    }
    /// <summary>
    /// Usable items (use_type not 0) come before unusable ones. Among usable items the order is
    /// type ascending, then quality descending, then itemId descending. Among unusable items config
    /// type 23 comes first; within type 23 and within the rest the same quality and itemId order
    /// applies, and the rest are also ordered by type ascending. Equal itemId returns 0.
    /// </summary>
    public static int ItemSortOrder(CacheItem ciL, CacheItem ciR)
    {
        ItemSortModelData ismdL = CreateItemSortModelData(ciL);
        ItemSortModelData ismdR = CreateItemSortModelData(ciR);

        if (ismdL.use_type == 0 && ismdR.use_type != 0)
        {
            return 1;
        }
        else if (ismdL.use_type != 0 && ismdR.use_type != 0)
        {
            if (ismdL.type > ismdR.type)
            {
                return 1;
            }
            else if (ismdL.type == ismdR.type)
            {
                if (ismdL.quality < ismdR.quality)
                {
                    return 1;
                }
                else if (ismdL.quality == ismdR.quality)
                {
                    if (ismdL.itemId < ismdR.itemId)
                    {
                        return 1;
                    }
                    else if (ismdL.itemId == ismdR.itemId)
                    {
                        return 0;
                    }
                    else
                    {
                        return -1;
                    }
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                return -1;
            }
        }
        else if (ismdL.use_type == 0 && ismdR.use_type == 0)
        {
            if (ismdL.type == 23 && ismdR.type != 23)
            {
                return -1;
            }
            else if (ismdL.type != 23 && ismdR.type == 23)
            {
                return 1;
            }
            else if (ismdL.type == 23 && ismdR.type == 23)
            {
                if (ismdL.quality < ismdR.quality)
                {
                    return 1;
                }
                else if (ismdL.quality == ismdR.quality)
                {
                    if (ismdL.itemId < ismdR.itemId)
                    {
                        return 1;
                    }
                    else if (ismdL.itemId == ismdR.itemId)
                    {
                        return 0;
                    }
                    else
                    {
                        return -1;
                    }
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                if (ismdL.type > ismdR.type)
                {
                    return 1;
                }
                else if (ismdL.type == ismdR.type)
                {
                    if (ismdL.quality < ismdR.quality)
                    {
                        return 1;
                    }
                    else if (ismdL.quality == ismdR.quality)
                    {
                        if (ismdL.itemId < ismdR.itemId)
                        {
                            return 1;
                        }
                        else if (ismdL.itemId == ismdR.itemId)
                        {
                            return 0;
                        }
                        else
                        {
                            return -1;
                        }
                    }
                    else
                    {
                        return -1;
                    }
                }
                else{
                    return -1;
                }
            }
        }

        // Reached only when the left item is usable and the right is not, which puts the left
        // first.
        return -1;
    }
    #endregion
    /// <summary>
    /// Same fields as ItemSortModelData, built by CreateEquip for EquipSortOrder.
    /// </summary>
    public struct EquipSortModelData
    {
        public long id;
        public int itemId;
        public int num;
        public int level;
        public long ownerId;
        public int sellPrice;
        public int use_type;
        public int type;
        public int quality;
    };

    /// <summary>
    /// 装备页面装备选择页面
    /// </summary>
    /// <returns></returns>
    public static EquipSortModelData CreateEquip(CacheItem cacheItem)
    {
        EquipSortModelData esmd;
        esmd = new EquipSortModelData();

        esmd.id = cacheItem.id;
        esmd.itemId = cacheItem.itemId;
        esmd.level = cacheItem.level;
        esmd.num = cacheItem.num;
        esmd.ownerId = cacheItem.ownerId;
        esmd.sellPrice = cacheItem.sellPrice;

        ConfigItemVo itemVo = GameMain.Instance.dataPool.packageModel.getItemVo(cacheItem);
        esmd.use_type = itemVo.use_type;
        esmd.type = itemVo.type;
        esmd.quality = itemVo.quality;
        return esmd;
    }
    public static int EquipSortOrder(CacheItem ciL, CacheItem ciR)
    {
        EquipSortModelData esmdL = CreateEquip(ciL);
        EquipSortModelData esmdR = CreateEquip(ciR);

        // Base order: quality descending, then type ascending, itemId ascending and db id
        // ascending, e.g. quality 4 before quality 3. When packageModel.isResolve is set the
        // result is negated, reversing the whole order.
        int addNumStr = 0;
        if (esmdL.quality < esmdR.quality)
        {
            addNumStr = 1;
        }
        else if (esmdL.quality == esmdR.quality)
        {
            if (esmdL.type > esmdR.type)
            {
                addNumStr = 1;
            }
            else if (esmdL.type == esmdR.type)
            {
                if (esmdL.itemId > esmdR.itemId)
                {
                    addNumStr = 1;
                }
                else if (esmdL.itemId == esmdR.itemId)
                {
                    if (esmdL.id > esmdR.id)
                    {
                        addNumStr = 1;
                    }
                    else if (esmdL.id == esmdR.id)
                    {
                        addNumStr = 0;        
                    }
                    else
                    {
                        addNumStr = -1;
                    }
                }
                else
                {
                    addNumStr = -1;
                }
            }
            else
            {
                addNumStr = -1;
            }
        }
        else
        {
            addNumStr = -1;
        }
        if (GameMain.Instance.dataPool.packageModel.isResolve)   //倒序
        {
            return -addNumStr;
        }
        else
        {
            return addNumStr;
        }
    }

    /// <summary>
    /// 装备进阶的页面
    /// </summary>
    /// <returns></returns>
    public struct FrgmentSortModelData
    {
        public long id;
        public int itemId;
        public int num;
        public int level;
        public long ownerId;
        public int sellPrice;
        public int use_type;
        public int type;
        public int quality;
        public int is_can_hecheng;
    };
    public static FrgmentSortModelData CreateFrgment(CacheItem cacheItem)
    {
        FrgmentSortModelData fsmd;
        fsmd = new FrgmentSortModelData();

        fsmd.id = cacheItem.id;
        fsmd.itemId = cacheItem.itemId;
        fsmd.level = cacheItem.level;
        fsmd.num = cacheItem.num;
        fsmd.ownerId = cacheItem.ownerId;
        fsmd.sellPrice = cacheItem.sellPrice;

        ConfigItemVo itemVo = GameMain.Instance.dataPool.packageModel.getItemVo(cacheItem);
        fsmd.use_type = itemVo.use_type;
        fsmd.type = itemVo.type;
        fsmd.quality = itemVo.quality;

        JSONNode value2JsonNode = JSONNode.Parse(itemVo.value2);
        // value2 is JSON whose num field is the required count; e.g. a stack of 30 with {"num":50}
        // gives 0, a stack of 50 or more gives 1.
        int needNum = value2JsonNode["num"].AsInt;
        fsmd.is_can_hecheng = fsmd.num - needNum < 0 ? 0 : 1;

        return fsmd;
    }
    public static int FrgmentSortOrder(CacheItem ciL, CacheItem ciR)
    {
        FrgmentSortModelData fsmdL = CreateFrgment(ciL);
        FrgmentSortModelData fsmdR = CreateFrgment(ciR);

        // Combinable fragments first, then quality ascending, then itemId descending; equal itemId
        // returns 0.
        int addNumStr = 0;
        if (fsmdL.is_can_hecheng > fsmdR.is_can_hecheng)
        {
            addNumStr = -1;
        }
        else if (fsmdL.is_can_hecheng == fsmdR.is_can_hecheng)
        {
            if (fsmdL.quality > fsmdR.quality)
            {
                addNumStr = 1;
            }
            else if (fsmdL.quality == fsmdR.quality)
            {
                if (fsmdL.itemId > fsmdR.itemId)
                {
                    addNumStr = -1;
                }
                else if (fsmdL.itemId == fsmdR.itemId)
                {
                    addNumStr = 0;
                }
                else
                {
                    addNumStr = 1;
                }
            }
            else
            {
                addNumStr = -1;
            }
        }
        else
        {
            addNumStr = 1;
        }
        return addNumStr;
    }

    /// <summary>
    /// 签到奖励的4个道具
    /// </summary>
    public struct DrawSortModelData
    {
        /// <summary>
        /// Holds only the two keys DrawSortOrder compares.
        /// </summary>
        public int type;
        public int quality;
    };
    public static DrawSortModelData CreateDrawSortModelData(CacheItem cacheItem)
    {
        DrawSortModelData dsmd;
        dsmd = new DrawSortModelData();

        ConfigItemVo itemVo = GameMain.Instance.dataPool.packageModel.getItemVo(cacheItem);
        dsmd.type = itemVo.type;
        dsmd.quality = itemVo.quality;//品级
        return dsmd;
    }
    public static int DrawSortOrder(CacheItem cacheItemL, CacheItem cacheItemR)
    {
        DrawSortModelData fsmdL = CreateDrawSortModelData(cacheItemL);
        DrawSortModelData fsmdR = CreateDrawSortModelData(cacheItemR);

        // Type ascending, then quality descending within one type; equal type and quality return
        // 0.
        if (fsmdL.type > fsmdR.type)
        {
            return 1;
        }
        if (fsmdL.type == fsmdR.type)
        {
            if (fsmdL.quality > fsmdR.quality)
            {
                return -1;
            }
            else if (fsmdL.quality == fsmdR.quality)
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }
        return -1;
    }

    /// <summary>
    /// 碎片强化背包
    /// </summary>
    /// <returns></returns>
    public static int StrongFossilSortOrder(CacheItem cacheItemL, CacheItem cacheItemR)
    {
        ConfigItemVo voL = GameMain.Instance.dataPool.packageModel.getItemVo(cacheItemL);
        ConfigItemVo voR = GameMain.Instance.dataPool.packageModel.getItemVo(cacheItemR);
        // Quality ascending only; equal qualities return 0 and leave their relative order to the
        // sort.
        if (voL.quality > voR.quality)
        {
            return 1;
        }
        if (voL.quality == voR.quality)
        {
            return 0;
        }
        return -1;
    }


    /// <summary> 可合成( 最优先（紫色装备不论数量 - 橙色装备不论数量） , 绿色装备不论数量 ) -&gt; 蓝色装备不论数量  - 金色装备不论数量 - 0量红色装备不论数量 </summary>
    public static int ShipEquipHeChengSortOrder(CfgShipEquipVo voL, CfgShipEquipVo voR)
    {
        // Combinable equips first, then equips with more owned copies (the length of
        // getCountByShipEquipId) first; ties return 0. The package is queried anew on every
        // comparison.
        int csL = (Singleton<ShipModel>.Instance.CanHeCheng(voL.id) ? 1 : 0);
        int csR = (Singleton<ShipModel>.Instance.CanHeCheng(voR.id) ? 1 : 0);
        if (csL < csR)
        {
            return 1;
        }
        else if (csL == csR)
        {
            List<ShipEquip> lsL = Singleton<ShipEquipPackage>.Instance.getCountByShipEquipId(voL.id);
            List<ShipEquip> lsR = Singleton<ShipEquipPackage>.Instance.getCountByShipEquipId(voR.id);
            if (lsL.Count < lsR.Count)
            {
                return 1;
            }
            else if (lsL.Count == lsR.Count)
            {
                return 0;
            }
            return -1;
        }
        return -1;
    }

    public static int ShipEquipSlotSortOrder(ShipEquip vol, ShipEquip vor)
    {
        // Quality descending; equal qualities return 0.
        if (vol.vo.quality < vor.vo.quality)
        {
            return 1;
        }
        else if (vol.vo.quality == vor.vo.quality)
        {
            return 0;
        }
        return -1;
    }

    public static int ShipHaveSkillEmptySortOrder(Ship shipL, Ship shipR)
    {
        // The ship equal to curZhuangPeiToMuJianShipId comes first, then ships with an unlocked
        // empty skill slot; other ties return 0.
        int _1BattleWeight = Singleton<ShipModel>.Instance.curZhuangPeiToMuJianShipId == shipL.shipId ? 1 : 0;
        int _2BattleWeight = Singleton<ShipModel>.Instance.curZhuangPeiToMuJianShipId == shipR.shipId ? 1 : 0;
        int _1HaveEmpty = GetMotherShipSkillHaveEmpty(shipL.shipId) == true ? 1 : 0;
        int _2HaveEmpty = GetMotherShipSkillHaveEmpty(shipR.shipId) == true ? 1 : 0;
        if (_1BattleWeight < _2BattleWeight) { return 1; }

        else if (_1BattleWeight == _2BattleWeight)
        {
            if (_1HaveEmpty < _2HaveEmpty) { return 1; }
            else if (_1HaveEmpty == _2HaveEmpty) { return 0; }
            return -1;
        }
        return -1;
    }

    public static int ShipHaveBuildSortOrder(CfgShipVo shipL, CfgShipVo shipR)
    {
        // _1OK is 0 for owned ships, so ships not yet owned come first. Among equals, ships whose
        // build is not locked (IsLockBuild false) come first.
        int _1OK = IsHadShip(shipL) == true ? 0 : 1;
        int _2OK = IsHadShip(shipR) == true ? 0 : 1;
        if (_1OK < _2OK) { return 1; }
        else if (_1OK == _2OK)
        {
            int _1lo = Singleton<ShipModel>.Instance.IsLockBuild(shipL.id) == true ? 0 : 1;
            int _2lo = Singleton<ShipModel>.Instance.IsLockBuild(shipR.id) == true ? 0 : 1;
            if (_1lo < _2lo) { return 1; }
            else if (_1lo == _2lo)
            {
                return 0;
            }
            return -1;
        }
        return -1;
    }
    public static bool IsHadShip(CfgShipVo shipVo)
    {

        // Linear scan of the owned ships, comparing the config id with each ship's shipId.
        foreach (var item in Singleton<ShipMgr>.Instance.ships)
        {
            if (shipVo.id == item.Value.shipId)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// 武器升级技能排序  
    /// </summary>
    public static int ShipSkillOpenLockSortOrder(CfgShipskillVo voL, CfgShipskillVo voR)
    {

        // open_lv ascending, then skillId ascending; equal pairs return 0.
        if (voL.open_lv > voR.open_lv)
        {
            return 1;
        }
        else if (voL.open_lv == voR.open_lv)
        {
            if (voL.skillId > voR.skillId)
            {
                return 1;
            }
            else if (voL.skillId == voR.skillId)
            {
                return 0;
            }
            return -1;
        }
        return -1;
    }
    #endregion

    #region 显示貨幣不錯
    /// <summary>
    /// Runs method only when the balance covers nNumber, equal counting as enough. On a shortfall a
    /// confirm dialog appears instead, whose confirm callback is buyDiamond for diamonds or BuyGold
    /// for gold, and method is not run.
    /// </summary>
    public static void UseCurrency(CurrencyType type, int nNumber, Callback method)
    {
        switch (type)
        {
            case CurrencyType.diamond:
                if (Singleton<DataPool>.Instance.roleInfo.diamond >= nNumber)
                {
                    if (method != null)
                    {
                        method();
                    }
                }
                else
                {
                    Singleton<SceneMgr>.Instance.CreateConfirmPanel(GetErrCodeText(2039), buyDiamond);
                }
                break;
            case CurrencyType.gold:
                if (Singleton<DataPool>.Instance.roleInfo.gold >= nNumber)
                {
                    if (method != null)
                    {
                        method();
                    }
                }
                else
                {
                    
                    Singleton<SceneMgr>.Instance.CreateConfirmPanel(GetErrCodeText(2041), BuyGold);
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Battle form: a shortfall shows only a tip, with no purchase dialog.
    /// </summary>
    public static void UseCurrencyInBattle(CurrencyType type, int nNumber, Callback method)
    {
        switch (type)
        {
            case CurrencyType.diamond:
                if (Singleton<DataPool>.Instance.roleInfo.diamond >= nNumber)
                {
                    if (method != null)
                    {
                        method();
                    }
                }
                else
                {
                    Singleton<SceneMgr>.Instance.CreateTip(GetErrCodeText(10));
                }
                break;
            case CurrencyType.gold:
                if (Singleton<DataPool>.Instance.roleInfo.gold >= nNumber)
                {
                    if (method != null)
                    {
                        method();
                    }
                }
                else
                {
                    Singleton<SceneMgr>.Instance.CreateTip(GetErrCodeText(15));
                }
                break;
        }
    }
    /// <summary>
    /// For diamonds an affordable cost still asks for confirmation, with nNumber formatted into the
    /// errCodeId text, and method(arg) runs from the dialog callback. Gold runs method(arg) at
    /// once. Shortfalls show the same tips as the non-generic form.
    /// </summary>
    public static void UseCurrencyInBattle<T>(CurrencyType type, int nNumber, Action<T> method, T arg, int errCodeId)
    {

        switch (type)
        {
            case CurrencyType.diamond:
                if (Singleton<DataPool>.Instance.roleInfo.diamond >= nNumber)
                {
                    Singleton<SceneMgr>.Instance.CreateConfirmPanel(GetErrCodeText(errCodeId, nNumber.ToString()),
                        (object param) =>
                        {
                            if (method != null)
                            {
                                method(arg);
                            }
                        });
                }
                else
                {
                    Singleton<SceneMgr>.Instance.CreateTip(GetErrCodeText(10));
                }
                break;
            case CurrencyType.gold:
                if (Singleton<DataPool>.Instance.roleInfo.gold >= nNumber)
                {
                    if (method != null)
                    {
                        method(arg);
                    }
                }
                else
                {
                    Singleton<SceneMgr>.Instance.CreateTip(GetErrCodeText(15));
                }
                break;
        }
    }

    /// <summary> 购买体力 </summary>
    public static void BuyEnergy()
    {
        // The energy item panel takes precedence when the bag holds an energy item; only otherwise
        // does buying with diamonds start.
        if (UseEneryItemPanel()) { return;}
        BuyEnergyByDiamond();
    }

    /// <summary> 钻石购买体力 </summary>
    public static void BuyEnergyByDiamond()
    {
        int EnergyLeftTime       = Singleton<DataPool>.Instance.roleInfo.energyBuyNum;                                      // 剩余可购买次数
        int vipNum                   = Singleton<StaticDataPool>.Instance.configVipPool.GetConfigVipVo(Singleton<DataPool>.Instance.roleInfo.vipLv).energy_buy_num;      // VIP所能购买次数
        // Already bought = VIP allowance minus remaining purchases; e.g. allowance 10 with 7 left
        // gives 3, so the price comes from Formula for 3 purchases and the energy gained from the
        // buy-energy config with id 4.
        int aleadyBuyNum2            = vipNum - EnergyLeftTime;                                        // 已经购买次数
        int diamondNeed           = Formula.DiamondUse_OnBuyEreny(aleadyBuyNum2);                   // 需要的钻石数
        int energyNum                = Singleton<StaticDataPool>.Instance.configBuyEnergyPool._datapool.Find(t => t.id == (aleadyBuyNum2 + 1)).energy;     // 可获得的体力
        Debugger.Log(" 当前钻石" + Singleton<DataPool>.Instance.roleInfo.diamond + " 目标消耗钻石 " + diamondNeed);
        if (Singleton<DataPool>.Instance.roleInfo.diamond < diamondNeed ) // 钻石不足
        {
            string info = GetReplaceStriing(GetErrCodeText(2013), diamondNeed.ToString());
            info = info.Replace("\\n", "\n");
            Singleton<SceneMgr>.Instance.CreateConfirmPanel(info, buyDiamond);

        }
        else
        {
            string info = GetErrCodeText(2014);
            // The confirm text receives the price, the energy gained, the purchases made and the
            // allowance, in that order.
            info = GetReplaceStriing(info, diamondNeed.ToString(), energyNum.ToString(), aleadyBuyNum2.ToString(), vipNum.ToString());
            Singleton<SceneMgr>.Instance.CreateConfirmPanel(info,     
             (object obj) =>
             {
                 // EnergyLeftTime was read when the dialog was built, so this tests the count as
                 // it was then; with none left a tip replaces the request.
                 if (EnergyLeftTime == 0)
                 {
                     CreateTip(2140);
                     return;
                 }                 
                 GGameMsgProcess.GetInstance().SendBuyEnergy();
             });
        }
    }

    /// <summary> 背包里有体力道具时弹出使用体力道具面板 </summary>
    public static bool UseEneryItemPanel()
    {
        bool hasEnergyItem = false;
        foreach (var item in GameMain.Instance.dataPool.itemsDic.Values)
        {
            // Any of the three listed item ids with a positive count opens the use-energy panel
            // once and ends the search.
            if (item.itemId == 12503 || item.itemId == 12502 || item.itemId == 12501)
            {
                if (item.num > 0)
                {
                    hasEnergyItem = true;
                    Singleton<SceneMgr>.Instance.CreateUseEneryPanel();
                    break;
                }
            }
        }
        return hasEnergyItem;
    }

    /// <summary> 在Grid下批量生成拖拽条目 </summary>
    public static void SpawnDragItems(UIGrid scoreGrid, ArrayList array, string prefabPath, float scaleRate, Callback<DragItemPanel> callBackWhenSpawn = null, Callback allFinishedSignal = null, bool isClear = true)
    {
        // Clearing closes each existing child through its DragItemPanel, so every child must carry
        // that component.
        if (isClear)
        {
            foreach (Transform child in scoreGrid.transform)
            {
                child.GetComponent<DragItemPanel>().CloseImmediate();
            }
        }
        scoreGrid.Reposition();
        for (int i = 0; scoreGrid != null && array != null && i < array.Count; i++)
        {
            // Each spawn gets its index appended to its name and its prefab scale multiplied by
            // scaleRate. InitModel runs before TriggeriInitModelSignal so the signal sees the
            // model, and the per-item callback comes last.
            GameObject go = AddChild(scoreGrid.gameObject, prefabPath);
            go.transform.name = go.transform.name + i;
            go.transform.localScale *= scaleRate;
            DragItemPanel dragItem = go.GetComponent<DragItemPanel>();
            dragItem.InitModel(array[i]);
            dragItem.TriggeriInitModelSignal();
            if (callBackWhenSpawn != null)
            {
                callBackWhenSpawn(dragItem);
            }
        }
        if (scoreGrid != null)
        {
            // Reposition lays out the new children now, and repositionNow asks the grid to lay
            // them out again on its next update.
            scoreGrid.Reposition();
            scoreGrid.repositionNow = true;
        }
        // allFinishedSignal fires when a grid and an array were given, even if the array was
        // empty.
        if (scoreGrid != null && array != null && allFinishedSignal != null)
        {
            allFinishedSignal();
        }
    }


    /// <summary>
    /// 购买体力时钻石不足弹框 - 跳转到购买界面
    /// </summary>
    public static void buyDiamond(object obj)
    {
        // The signature matches the confirm-panel callback; the object argument is ignored and a
        // message is broadcast with false.
        Messenger.Broadcast<bool>(2000000, false);
    }


    /// <summary>
    /// Confirm callback of the dialog BuyGold opens. The price is recomputed the same way; if
    /// diamonds no longer suffice, the stored buyGoldTip is destroyed while the money panel is
    /// visible and a diamond purchase is offered, otherwise a BuyGoldPacket is sent.
    /// </summary>
    public static void diamondBuyGold(object obj)
    {
        int BuyLeftTime         = Singleton<DataPool>.Instance.roleModel.goldBuyNum;                                      // 剩余可购买次数
        int vipNum                  = Singleton<StaticDataPool>.Instance.configVipPool.GetConfigVipVo(Singleton<DataPool>.Instance.roleModel.vipLv).gold_buy_num;      // VIP所能购买次数
        int aleadyBuyNum         = vipNum - BuyLeftTime;                                            //已经购买次数
        int diamondNeed          = Formula.DiamondUse_OnBuyGold(aleadyBuyNum);                       //需要的钻石数
        if (Singleton<DataPool>.Instance.roleInfo.diamond < diamondNeed)       //钻石不足
        {
            MainScene_MoneyPanel mainCityBuyePanel  = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_MoneyPanel] as MainScene_MoneyPanel;
            
            // objPools[0] -> mainCity_BuildsCP.prefab Child Gameobejct : Tips (MainCityBuyGoldPanel Script)
             if (mainCityBuyePanel.isVisable)
             {
                GameObject.Destroy(mainCityBuyePanel.buyGoldTip);
             }
            
            string _info = GetReplaceStriing(GetErrCodeText(2011), diamondNeed.ToString());
            Singleton<SceneMgr>.Instance.CreateConfirmPanel(_info, buyDiamond);
        }
        else
        {
            BuyGoldPacket packet = new BuyGoldPacket();
            GameMain.Instance.Send(packet);
        }
    }

    /// <summary>
    /// 钻石购买金币
    /// <para> -- 已经改变弹出逻辑弹在金币的那个面板... </para>
    /// </summary>
    public static void BuyGold(object obj = null)
    {
        int BuyLeftTime       = Singleton<DataPool>.Instance.roleModel.goldBuyNum;                                      // 剩余可购买次数
        int vipNum                = Singleton<StaticDataPool>.Instance.configVipPool.GetConfigVipVo(Singleton<DataPool>.Instance.roleModel.vipLv).gold_buy_num;      // VIP所能购买次数
        // Price follows purchases already made, VIP allowance minus remaining, as in
        // BuyEnergyByDiamond.
        int aleadyBuyNum       = vipNum - BuyLeftTime;                                            // 已经购买次数
        int diamondNeed         = Formula.DiamondUse_OnBuyGold(aleadyBuyNum);                       //需要的钻石数
        if (Singleton<DataPool>.Instance.roleInfo.diamond < diamondNeed) //钻石不足
        {
            string _info = GetReplaceStriing(GetErrCodeText(2011), diamondNeed.ToString());
            Singleton<SceneMgr>.Instance.CreateConfirmPanel(_info, buyDiamond);
        }
        else
        {
            CfgConstVo vo = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.RESOURCE_BUY_GOLD_NUM);
            string info = GetErrCodeText(2012);
            // The confirm text receives the price, the gold per purchase from the const config,
            // the purchases made and the allowance, in that order.
            info = GetReplaceStriing(info, diamondNeed.ToString(), vo.value.ToString(), aleadyBuyNum.ToString(), vipNum.ToString());
            MainScene_MoneyPanel mainCityBuyePanel  = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_MoneyPanel] as MainScene_MoneyPanel;
            
            // objPools[0] -> mainCity_BuildsCP.prefab Child Gameobejct : Tips (MainCityBuyGoldPanel Script)
            if ( mainCityBuyePanel.isVisable )
            {
                // The dialog opens only while the money panel is visible, and its handle is kept
                // in buyGoldTip so diamondBuyGold can destroy it.
                mainCityBuyePanel.buyGoldTip = Singleton<SceneMgr>.Instance.CreateConfirmPanel(info, 
                                                                                                diamondBuyGold,
                                                                                                null, null, null, 2);
            }
        }
    }
    #endregion

    /// <summary> 装备属性描述列表 </summary>
    public static List<string> getEquipProString(double[] equips)
    {
        List<string> proStrings = new List<string>();
        // Reads exactly ten slots, so equips needs at least ten entries. Each positive slot i
        // becomes the text of error code 2086 + i with the value rounded to a whole number, e.g.
        // 35.6 in slot 2 gives text 2088 with "36"; zero and negative slots are skipped.
        for (int i = 0; i < 10; i++)
        {
            if (equips[i] > 0d)
            {
                proStrings.Add(GetReplaceStriing(GetErrCodeText(2086 + i), equips[i].ToString("f0")));
            }
        }
        return proStrings;
    }

    /// <summary> 按品质颜色显示装备名称 </summary>
    public static void showEquipName(UILabel nameLab, int itemId)
    {
        string name = string.Empty;
        ConfigItemVo vo = GameMain.Instance.staticDataPool.configItemPool.GetConfigItemVo(itemId);
        // Wraps the name in an NGUI colour tag for the item's quality and closes it with [-]; a
        // quality outside the five cases leaves the label empty.
        switch ((ItemQuality)vo.quality)
        {
            case ItemQuality.white:
                name = GetArrStringToString("[ffffff]", vo.name, "[-]");
                break;
            case ItemQuality.green:
                name = GetArrStringToString("[00ff00]", vo.name, "[-]");
                break;
            case ItemQuality.blue:
                name = GetArrStringToString("[0080FF]", vo.name, "[-]");
                break;
            case ItemQuality.violet:
                name = GetArrStringToString("[FF00FF]", vo.name, "[-]");
                break;
            case ItemQuality.orange:
                name = GetArrStringToString("[FF8000]", vo.name, "[-]");
                break;
        }
        nameLab.text = name;
    }

    /// <summary> 读AssetBundle制作的Icon资源 </summary>
    public static void ShowSoulJobIcon(UISprite spriteJobIcon, BingZhongType type)
    {
        // Maps each job type to a sprite name in the current atlas; unlisted types keep the sprite
        // already set.
        switch (type)
        {
            case BingZhongType.gedou:
                {
                    spriteJobIcon.spriteName = "a";
                    break;
                }
            case BingZhongType.tuji:
                {
                    spriteJobIcon.spriteName = "c";
                    break;
                }
            case BingZhongType.zhuangjia:
                {
                    spriteJobIcon.spriteName = "b";
                    break;
                }
            case BingZhongType.zhiyuan:
                {
                    spriteJobIcon.spriteName = "f";
                    break;
                }
            case BingZhongType.sheji:
                {
                    spriteJobIcon.spriteName = "e";
                    break;
                }
            case BingZhongType.juji:
                {
                    spriteJobIcon.spriteName = "d";
                    break;
                }
        }
    }

    public static void ShowSoulJobLabel(UILabel labelJob, BingZhongType type)
    {
        // Text ids run consecutively from 3095 by the enum's numeric value, so enum values and
        // text ids must stay aligned.
        labelJob.text = GetErrCodeText(3095 + (int)type);
    }

    public static void ShowCrowOfTopThree(UISprite crowSprite, int rankNum)
    {
        // Hidden first, so ranks other than 1 to 3 leave it hidden; each of the three ranks
        // activates exactly one of the jin, yin and tong children.
        crowSprite.gameObject.SetActive(false);
        switch (rankNum)
        {
            case 1:
                {
                    crowSprite.gameObject.SetActive(true);
                    // 通过img中的img制作图集: AppConst.first
                    crowSprite.spriteName = AppConst.first;
                    crowSprite.transform.Find("jin").gameObject.SetActive(true);
                    crowSprite.transform.Find("yin").gameObject.SetActive(false);
                    crowSprite.transform.Find("tong").gameObject.SetActive(false);
                    break;
                }
            case 2:
                {
                    crowSprite.gameObject.SetActive(true);
                    // 通过img中的img制作图集: AppConst.second
                    crowSprite.spriteName = AppConst.second;
                    crowSprite.transform.Find("jin").gameObject.SetActive(false);
                    crowSprite.transform.Find("yin").gameObject.SetActive(true);
                    crowSprite.transform.Find("tong").gameObject.SetActive(false);
                    break;
                }
            case 3:
                {
                    crowSprite.gameObject.SetActive(true);
                    // 通过img中的img制作图集: AppConst.third
                    crowSprite.spriteName = AppConst.third;
                    crowSprite.transform.Find("jin").gameObject.SetActive(false);
                    crowSprite.transform.Find("yin").gameObject.SetActive(false);
                    crowSprite.transform.Find("tong").gameObject.SetActive(true);
                    break;
                }
        }
    }

    public static List<int> GetListByStringToInt(string str)
    {
        // An empty string returns null instead of an empty list. Otherwise the text is parsed as a
        // JSON array and each element read as int, e.g. "[3,5,8]" gives 3, 5, 8.
        if (str != null && str.Equals(string.Empty))
        {
            return null;
        }

        JSONArray outItems = JSON.Parse(str).AsArray;
        List<int> itemIds = new List<int>();
        foreach (JSONNode itemStr in outItems)
        {
            itemIds.Add(itemStr.AsInt);
        }

        return itemIds;
    }

    /// <summary> 显示母船的Big图片  </summary>
    public static void ShowMotherShipPicIcon(UI2DSprite sprite, int motherShipId)
    {
        // The icon file is named after the ship config id, so the config for motherShipId must
        // exist.
        CfgShipVo vo = GameMain.Instance.staticDataPool.configShipPool._datapool.Find(t => t.id == motherShipId);
        // 所有的武器图片的名称跟CfgShipVo中的Id对其
        string fileName = GetArrStringToString(ResourcePath.Icon.shipPrePath, "/", vo.id.ToString());
        sprite.sprite2D = LoadAssetIconByType(fileName, MainDirectType.IconherosQPic);
    }

    /// <summary> 军魂界面显示军魂的Big图片  </summary>
    public static void ShowSoulQIcon(UI2DSprite sprite, long soulId)
    {
        // 所有的英雄图片的名称跟CfgHeroVo中的Id对其
        string fileName = GetArrStringToString(ResourcePath.Icon.herosQPicprePath, soulId.ToString());
        // No separator is inserted, so the soul id is appended directly to the prefix.
        sprite.sprite2D = LoadAssetIconByType(fileName, MainDirectType.IconherosQPic);
    }

    /// <summary> 武器升级界面技能列表的栏目显示 </summary>
    public static void ShowMotherSkillPicIcon(UI2DSprite sprite, int motherShipSkillId)
    {
        // File names use the first three characters of the skill id, e.g. id 401203 loads "401";
        // an id missing from the ship skill config clears the sprite.
        CfgShipskillVo vo = Singleton<StaticDataPool>.Instance.configShipSkillPool.getList().Find(t => t.skillId == motherShipSkillId); //通过技能id判断是否为开放技能
        if (vo != null)
        {

            // 所有的武器技能图片的名称跟CfgShipskillVo中的Id前三位对其
            string _id = motherShipSkillId.ToString().Substring(0, 3);
            string fileName = GetArrStringToString(ResourcePath.Icon.motherShipSkillPrePath, _id);
            sprite.sprite2D = LoadAssetIconByType(fileName, MainDirectType.IconherosQPic);
                              
        }
        else
        {
            sprite.sprite2D = null;
        }
    }

    /// <summary> 军团徽章 </summary>
    public static void ShowGuildEmblemIcon(UI2DSprite sprite, string iconId)
    {
        // 所有的英雄图片的名称跟CfgHeroVo中的Id对其
        string fileName = GetArrStringToString(ResourcePath.Icon.guild_emblem, iconId);
        // iconId is appended directly to the emblem path prefix.
        sprite.sprite2D = LoadAssetIconByType(fileName, MainDirectType.IconherosQPic);
    }

    /// <summary> 载入flow内的Ui png, </summary>
    public static void ShowHeroSkillFlowLihui(UI2DSprite sprite, string iconId)
    {
        string fileName = GetArrStringToString(ResourcePath.Icon.battle_hero_skill_flow_lihui, iconId);
        sprite.sprite2D = LoadAssetIconByType(fileName, MainDirectType.IconHeroSkillFlowLihui);
    }

    /// <summary> 军魂关卡封面 </summary>
    public static void ShowEctypeIcon(UI2DSprite sprite, int ectypeId)
    {
        // 所有的英雄图片的名称跟CfgHeroVo中的Id对其
        StaticEctypeVo configVo = GameMain.Instance.staticDataPool.staticEctypePool.GetVoData(ectypeId);
        // The file comes from the ectype config's icon field; without config the sprite keeps its
        // current image.
        if (configVo != null)
        {
            string fileName = GetArrStringToString(ResourcePath.Icon.levelPicprePath, configVo.icon.ToString());
            sprite.sprite2D = LoadAssetIconByType(fileName, MainDirectType.IconEctypeLevel);
        }
    }

    #region  容灾处理 #region  道具图片
    /// <summary> 道具图片 </summary>
    public static void JustShowItemIcon(UI2DSprite _sprite, int itemId)
    {
        // Unlike ShowItemIcon there is no null check and no type handling: the item picture folder
        // is always used.
        ConfigItemVo itemVo = GameMain.Instance.staticDataPool.configItemPool._datapool.Find(t => t.id == itemId);
        string fileName = GetArrStringToString(ResourcePath.Icon.itemPicPrePath, itemVo.icon.ToString());
        _sprite.sprite2D = LoadAssetIconByType(fileName,
            MainDirectType.IconItem);
    }
    /// <summary>
    /// 读AssetBundle制作的Icon资源
    /// </summary>
    public static void ShowItemIcon(UI2DSprite _sprite, int itemId)
    {
        ConfigItemVo itemVo = GameMain.Instance.staticDataPool.configItemPool._datapool.Find(t => t.id == itemId);
        // An unknown id clears the sprite and returns before any sibling is touched.
        if (itemVo == null)
        {
            _sprite.sprite2D = null;
            return;
        }
        // 未命中的10个类型里面有3个类型没有碎片这个底
        Transform suipian = _sprite.transform.parent.Find("suipian");
        Transform levelTransform = _sprite.transform.parent.Find("Level");

        // Types 7, 19 and 8 turn on the sibling named suipian; it is only switched on here, never
        // off.
        if (itemVo.type == 7 || itemVo.type == 19 || itemVo.type == 8)
        {
            // 是君魂碎片
            if (suipian != null)
            {
                suipian.gameObject.SetActive(true);
            }
        }

        if (GameMain.Instance.dataPool.isEquipType(itemVo.id))      //是装备
        {
            // The level shown comes from the first bag stack with this item id, and the label is
            // hidden when that level is 0.
            CacheItem itemScores = GameMain.Instance.dataPool.itemsDic.Values.Where(t => t.itemId == itemVo.id).FirstOrDefault();

            if (itemScores != null && levelTransform != null)
            {
                UILabel levelLabel = levelTransform.GetComponent<UILabel>();
                //永久显示等级
                levelLabel.gameObject.SetActive(itemScores.level > 0);
                levelLabel.text = itemScores.level > 0 ? "" + itemScores.level : string.Empty;
            }
        }

        // The icon source depends on type: 7 uses the soul picture, 19 the mother ship picture,
        // any other the item picture.
        if (itemVo.type == 7)
        {
            // 军魂
            ShowSoulQIcon(_sprite, itemVo.icon);
        }
        else if (itemVo.type == 19)
        {
            string fileName = GetArrStringToString(ResourcePath.Icon.motherShipQPicprePath, "/", itemVo.icon.ToString());
            _sprite.sprite2D = LoadAssetIconByType(fileName, MainDirectType.IconMotherShipQpic);
        }
        else
        {
            string fileName = GetArrStringToString(ResourcePath.Icon.itemPicPrePath, itemVo.icon.ToString());
            _sprite.sprite2D = LoadAssetIconByType(fileName, MainDirectType.IconItem);
        }
    }

    /// <summary> 读AssetBundle制作的Icon资源ShipEquip </summary>
    public static void ShowShipEquipIcon(UI2DSprite sprite, int shipEquipId)
    {
        // 所有的武器图片的名称跟CfgShipEquipVo中的Id对其
        CfgShipEquipVo vo = GameMain.Instance.staticDataPool.configShipEquipPool._datapool[shipEquipId];
        string fileName = GetArrStringToString(ResourcePath.Icon.shipEquipPrePath, vo.icon.ToString());
        sprite.sprite2D = LoadAssetIconByType(fileName, MainDirectType.IconShipEquipItem);
    }
    /// <summary>
    /// 设置品质颜色信息
    /// </summary>
    /// <param name="quality">Quality.</param>
    private static Color SetQualityColor(int quality)
    {
        // A quality outside the five cases returns the default Color with all components 0, so the
        // sprite becomes fully transparent.
        Color color = new Color();
        switch ((ItemQuality)quality)
        {
            case ItemQuality.white:
                color = new Color(1f, 1f, 1f);
                break;
            case ItemQuality.green:
                color = new Color(180 / 255f, 1f, 50 / 255f);
                break;
            case ItemQuality.blue:
                color = new Color(0f, 200 / 255f, 1f);
                break;
            case ItemQuality.violet:
                color = new Color(1f, 100 / 255f, 1f);
                break;
            case ItemQuality.orange:
                color = new Color(1f, 180 / 255f, 50 / 255f);
                break;
        }
        return color;
    }

    /// <summary> 显示碎片 底层图片颜色</summary>
    public static void ShowQualityIcon(UI2DSprite sprite, int quality)
    {
        sprite.color = SetQualityColor(quality);
    }

    /// <summary> 显示武器碎片	底层颜色 </summary>
    public static void ShowShipEquipQualityIcon(UI2DSprite sprite, int shipEquipId)
    {
        // 所有的武器图片的名称跟CfgShipEquipVo中的Id对其
        CfgShipEquipVo vo = GameMain.Instance.staticDataPool.configShipEquipPool._datapool[shipEquipId];
        sprite.color = SetQualityColor(vo.quality);
    }

    /// <summary>  显示进阶选中数量颜色  </summary>
    public static void ShowItemQualityIcon(UI2DSprite sprite, int itemId)
    {
        // 所有的英雄图片的名称跟CfgHeroVo中的Id对其
        ConfigItemVo vo = GameMain.Instance.staticDataPool.configItemPool._datapool.Find(t => t.id == itemId);
        sprite.color = SetQualityColor(vo.quality);
    }
    #endregion

    #region 事件章节底图
    /// <summary> '活动' 章节 对应的底图</summary>
    public static void ShowEventChapterBg(UI2DSprite _sprite, int eventId)
    {
        // The path is the folder prefix, a slash, then the event id.
        string fileName = GetArrStringToString(ResourcePath.Icon.eventChapterBgPrePath, "/", eventId.ToString());
        _sprite.sprite2D = LoadAssetIconByType(fileName, MainDirectType.IconEventChapterItemBg);
    }
    #endregion

    #region 头像框

    public static void ShowHeadFrame(UI2DSprite _sprite, int headframe)
    {
        // The path is the folder prefix, a slash, then the frame id.
        string fileName = GetArrStringToString(ResourcePath.Icon.headFrameIconprePath, "/", headframe.ToString());
        _sprite.sprite2D = LoadAssetIconByType(fileName, MainDirectType.IconHeadFrame);
    }


    #endregion 

    /// <summary>
    /// 资源加载Sprite
    /// <para> fileName:中必须包含三个部分 </para>
    /// <para> Resources-------> Folder----->  file </para>
    /// <para> 被资源管理器管理的资源区 ----->  文件夹(MainDirectType) -----> 文件名(下划线和辅助名_Index组成) </para>
    /// </summary>
    public static Sprite LoadAssetIconByType(string fileName, MainDirectType typeIcon)
    {
        //使用AssetBundle加载方式
        ResourceUnit ru = UnitySingleton<ResourcesManager>.Instance.LoadCombineAssetBundle(fileName, typeIcon);
        // Each unit loaded here is registered once for ReleaseListNeedReleaseAssetBundleIcon;
        // Contains skips repeats.
        if (!listNeedReleaseAssetBundleIcon.Contains(ru))
        {
            listNeedReleaseAssetBundleIcon.Add(ru);
        }

        Sprite sprite = ru.Asset as Sprite;
        // When the bundle asset is not a Sprite (Unity's bool test treats null and destroyed
        // alike), the same name is loaded as a Texture2D and wrapped in a sprite covering the
        // whole texture, pivot at its bottom-left corner, named after fileName.
        if (!sprite)
        {
            Texture2D textureHero = UnitySingleton<ResourcesManager>.Instance.loadImmediate(fileName, ResourceType.Sprite).Asset as Texture2D;
            sprite = Sprite.Create(textureHero, new Rect(0, 0, textureHero.width, textureHero.height), new Vector2(0, 0));
            sprite.name = fileName;
        }
        return sprite;
    }

    public static Sprite LoadSpriteByPtah(string filePath, string fileName = "Sprite")
    {
        //使用AssetBundle加载方式
        ResourceUnit ru = UnitySingleton<ResourcesManager>.Instance.loadImmediate(filePath, ResourceType.ASSET);
        // Same fallback as LoadAssetIconByType, but the unit is not registered for release and a
        // created sprite takes fileName as its name.
        Sprite sprite = ru.Asset as Sprite;
        if (!sprite)
        {
            Texture2D textureHero = UnitySingleton<ResourcesManager>.Instance.loadImmediate(filePath, ResourceType.Sprite).Asset as Texture2D;
            sprite = Sprite.Create(textureHero, new Rect(0, 0, textureHero.width, textureHero.height), new Vector2(0, 0));
            sprite.name = fileName;
        }
        return sprite;
    }
    /// <summary>
    /// 加载金钱资源
    /// </summary>
    /// <param name="_sprite">Sprite.</param>
    /// <param name="moneyType">Money type.</param>
    public static void ShowMoneyIcon(UI2DSprite _sprite, MoneyType moneyType)
    {
        // The file is named after the MoneyType member name.
        string fileName = ResourcePath.Icon.money + "/" + moneyType.ToString();
        _sprite.sprite2D = LoadAssetIconByType(fileName,
            MainDirectType.IconMoney);
    }

    /// <summary>
    /// 显示母船Q图标
    /// </summary>
    /// <param name="sprite">Sprite.</param>
    /// <param name="motherShipId">Mother ship identifier.</param>
    public static void ShowMotherShipQPicIcon(UI2DSprite sprite, long motherShipId)
    {
        CfgShipVo vo = GameMain.Instance.staticDataPool.configShipPool._datapool.Find(t => t.id == motherShipId);
        // The path is folder, slash, config id, so the config for motherShipId must exist.
        string fileName = ResourcePath.Icon.motherShipQPicprePath + "/" + vo.id;
        sprite.sprite2D = LoadAssetIconByType(fileName, MainDirectType.IconMotherShipQpic);
    }

    #endregion

    #region 登录 充值 开启的类型

    /// <summary> 充值礼包放入登录礼包 </summary>
    public static bool ShowWealLoginRuby()
    {
        // True only when the server flag for this reward is set and the role level has reached the
        // constant with id 73; the two methods below do the same with their own flags and
        // constants 74 and 75.
        if (GetRubyView(RubyType.SEVEN_LAND_REWARD))
        {
            if (Singleton<DataPool>.Instance.roleInfo.level < GetConstForClientValue(73))
            {
                //没达到充值礼包的等级
                return false;
            }
            return true;
        }
        return false;

    }
    /// <summary> 充值礼包放入抽奖礼包 </summary>
    public static bool ShowWealDialRuby()
    {
        if (GetRubyView(RubyType.DIAL_REWARD))
        {
            if (Singleton<DataPool>.Instance.roleInfo.level < GetConstForClientValue(74))
            {
                //没达到充值礼包的等级
                return false;
            }
            return true;
        }
        return false;

    }
    /// <summary> 充值礼包放入等级礼包 </summary>
    public static bool ShowWealLevelRuby()
    {
        if (GetRubyView(RubyType.LEVEL_REWARD))
        {
            if (Singleton<DataPool>.Instance.roleInfo.level < GetConstForClientValue(75))
            {
                //没达到充值礼包的等级
                return false;
            }
            return true;
        }
        return false;

    }
    #endregion

    #region 邮件

    /// <summary>
    /// 邮件是否有物品
    /// </summary>
    /// <param name="mail"></param>
    /// <returns></returns>
    public static bool IsHasReward(Mail mail)
    {
        // True when any item or ship equip entry has a non-zero id, or any of gold, diamond and
        // guild_crystal is non-zero; entries with id 0 do not count.
        if (mail.items.Count > 0)
        {
            for (int i = 0; i < mail.items.Count; i++)
            {
                if (mail.items[i].id != 0)
                {
                    return true;
                }
            }
        }
        if (mail.ship_equips.Count > 0)
        {
            for (int i = 0; i < mail.ship_equips.Count; i++)
            {
                if (mail.ship_equips[i].id != 0)
                {
                    return true;
                }
            }
        }
        if (mail.gold != 0 || mail.diamond != 0 || mail.guild_crystal != 0)
        {
            return true;
        }
        return false;
    }
    #endregion



    #region  共享资源Tools
    /// <summary>
    /// Stack of managed panels with its top at the end: OpenPanelIDManage pushes,
    /// ClosePanelIDManage and CloseAllPanel pop.
    /// </summary>
    public static List<PanelUnit> subModules = new List<PanelUnit>();

    /// <summary>
    /// Each icon unit LoadAssetIconByType loads, held until ReleaseListNeedReleaseAssetBundleIcon
    /// releases it.
    /// </summary>
    public static List<ResourceUnit> listNeedReleaseAssetBundleIcon = new List<ResourceUnit>();

    /// <summary>
    /// Map unit loaded by PreLoadMapRes, instantiated by CreateMap and unloaded by ReleaseenvRes.
    /// </summary>
    public static CyraNia.Resource.ResourceUnit renv;
    #region 加载信号
    /// <summary>
    /// 缓冲载入资源 销毁地图出现
    /// </summary>
    public static Callback startSignal;

    #region centralize
    /// 这个buttonsCollider用来批量设置某目录下的button的collider = true or false
    /// 目前已知问题: 层级结构下 "Main Canvas-> Back-> Bag->wealAndPanel->Scroll VIew-> Grid" 无法找齐控件
    public static void SetBtnStateAndColour(GameObject btn, bool state)
    {
        // Enables or disables the Collider, which must exist, and tints any UISprite and
        // UI2DSprite on the same object white or gray; children are not touched.
        if (state)
        {
            btn.GetComponent<Collider>().enabled = true;
            UISprite spr = btn.GetComponent<UISprite>();
            if (spr != null)
            {
                spr.color = Color.white;
            }
            UI2DSprite spr2d = btn.GetComponent<UI2DSprite>();
            if (spr2d != null)
            {
                spr2d.color = Color.white;
            }
        }
        else
        {
            btn.GetComponent<Collider>().enabled = false;
            UISprite spr = btn.GetComponent<UISprite>();
            if (spr != null)
            {
                spr.color = Color.gray;
            }
            UI2DSprite spr2d = btn.GetComponent<UI2DSprite>();
            if (spr2d != null)
            {
                spr2d.color = Color.gray;
            }
        }
    }

    public static void removeFromAllPersistent(long soulDbId)
    {
        // Removes the soul from the saved model of each Kind and saves each model that exists. The
        // _event kind has one model per event chapter, so it walks the chapter config and skips an
        // id equal to the one before it; only consecutive repeats are skipped, e.g. ids 5, 5, 6, 5
        // process 5, 6, 5.
        List<PersistentModel.Kind> kinds = ((PersistentModel.Kind[])Enum.GetValues(typeof(PersistentModel.Kind))).ToList();
        foreach (var kind in kinds)
        {
            if (kind == PersistentModel.Kind._event)
            {
                int mrChapterId = 0;
                var cfgEventChapterList = GameMain.Instance.staticDataPool.CfgEventChapterVoDataPool.configs;
                foreach (var cfgEventChapterItem in cfgEventChapterList)
                {
                    if (mrChapterId != cfgEventChapterItem.id)
                    {
                        PersistentModel pm = PersistentModel.getPersistInstanceFightingOutside(PersistentModel.GetIdentity(kind, cfgEventChapterItem.id));
                        if (pm != null)
                        {
                            pm.RemoveHero(soulDbId);
                            pm.SaveItSelf();
                        }
                        mrChapterId = cfgEventChapterItem.id;
                    }
                }
            }
            else
            {
                PersistentModel pm = PersistentModel.getPersistInstanceFightingOutside(PersistentModel.GetIdentity(kind));
                if (pm != null)
                {
                    pm.RemoveHero(soulDbId);
                    pm.SaveItSelf();
                }
            }

        }
    }
    #endregion


    /// <summary>
    /// 将一个军团的所有子集里面的背景控件变成黑色
    /// </summary>
    /// <param name="gameObejct"></param>
    public static void SetHeroIconBlack(GameObject gameObejct)
    {
        // Recursively paints UISprite and UI2DSprite components black; an inactive object stops
        // the descent, so its whole subtree keeps its colours.
        if (gameObejct.activeSelf == false) { return; }
        Transform transform = gameObejct.transform;
        UISprite spr = transform.GetComponent<UISprite>();
        if (spr != null) { spr.color = Color.black; }
        UI2DSprite spr2d = transform.GetComponent<UI2DSprite>();
        if (spr2d != null) { spr2d.color = Color.black; }
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform childTransform = transform.GetChild(i);
            SetHeroIconBlack(childTransform.gameObject);
        }
    }

    #region setCollider

    //关闭面板 隐藏引导
    public static void SetCloseBoxCollider(GameObject gameObject, bool state)
    {
        // An object without a BoxCollider is left as it is.
        BoxCollider bc = gameObject.GetComponent<BoxCollider>();
        if (bc != null)
        {
            bc.enabled = state;
        }
    }
    #endregion


    #region Load Map Control

    /// <summary>
    /// Map instance created by CreateMap, kept across scene loads until DestroyMap.
    /// </summary>
    public static GameObject env;
    /// <summary>
    /// First step of the map lifecycle: PreLoadMapRes, CreateMap, invoking startSignal, then
    /// ReleaseenvRes and DestroyMap. The map path is the map folder plus readyFightModel.mapIndex.
    /// </summary>
    public static void PreLoadMapRes(object[] args)
    {
        com.lorlatra.battlemodule.ReadyFightModel model = GameMain.Instance.dataPool.shareFightData.readyFightModel;
        string envPath = ResourcePath.Env.Map.prePath + "/" + model.mapIndex;
        renv = UnitySingleton<ResourcesManager>.Instance.loadImmediate(envPath, ResourceType.ASSET);
    }

    public static void CreateMap(object[] args)
    {
        // BgControl stays disabled until TriggerMapStart runs, and DontDestroyOnLoad keeps the map
        // alive across the scene change.
        env = GameObject.Instantiate(renv.Asset) as GameObject;
        // 找到这个脚本在游戏经资源收集器 手动收集的 地图里面的组件 并且将其置为false等这个Loading的过程结束然后在将这个脚本打开
        env.transform.GetComponentInChildren<BgControl>().enabled = false;
        GameObject.DontDestroyOnLoad(env);
        // 由于手动加载的时候 -- 地图以及加载了 但是这个时候并不应该激活地图的背光控制。
        startSignal += TriggerMapStart;
    }

    public static void TriggerMapStart()
    {
        // Unsubscribing first makes this one-shot: a later startSignal invocation does not run it
        // again unless CreateMap subscribes it anew.
        startSignal -= TriggerMapStart;
        env.transform.GetComponentInChildren<BgControl>().enabled = true;
    }


    public static void ReleaseenvRes(object[] args)
    {
        // Unloads the bundle behind renv by name; env itself is not destroyed here.
        UnitySingleton<ResourcesManager>.Instance.unLoadResourceImmediate(renv.AssetBundleName);
    }

    public static void DestroyMap(object[] args)
    {
        // Destroys the instance; env still refers to the destroyed object afterwards.
        GameObject.Destroy(env);
    }


    #endregion
    #endregion

    #endregion





    #region Guild---

    /// <summary>
    /// Entry i holds the single bit 1 &lt;&lt; i for i from 0 to 54; RubyType values are 1-based,
    /// so type n uses entry n - 1.
    /// </summary>
    private static readonly long[] rubyType = new long[]
    {
        1L, 2L, 4L, 8L, 16L, 32L, 64L, 128L, 256L, 512L, 1024L, 2048L, 4096L, 8192L, 16384L, 32768L, 65536L, 131072L, 262144L, 524288L,
        1048576L, 2097152L, 4194304L, 8388608L, 16777216L, 33554432L, 67108864L, 134217728L, 268435456L, 536870912L, 1073741824L,
        2147483648L, 4294967296L, 8589934592L, 17179869184L, 34359738368L, 68719476736L, 137438953472L, 274877906944L, 549755813888L,
        1099511627776L, 2199023255552L, 4398046511104L, 8796093022208L, 17592186044416L, 35184372088832L, 70368744177664L,
        140737488355328L, 281474976710656L, 562949953421312L, 1125899906842624L, 2251799813685248L, 4503599627370496L,
        9007199254740992L, 18014398509481984L
    };

    /// <summary> 服务器下发的红点是否显示 </summary>
    public static bool GetRubyView(RubyType type)
    {
        bool isShow = false;
        // E.g. type 3 gives mask 4, shown when bit 2 of reddot.type is set.
        long typeMask = rubyType[(int)type - 1];
        if ((Singleton<DataPool>.Instance.reddot.type & typeMask) != 0L)
        {
            isShow = true;
        }
        return isShow;
    }

    /// <summary> 提醒红点是否显示, 显示后清除该标记 </summary>
    public static bool GetRubyReminderView(RubyType type)
    {
        bool isShow = false;
        long typeMask = rubyType[(int)type - 1];
        // Consume-once: a set bit returns true and is cleared in reddotReminderValue, so the next
        // call returns false until the bit is set again. E.g. value 6 with type 3 returns true and
        // leaves 2.
        if ((Singleton<DataPool>.Instance.reddotReminderValue & typeMask) != 0L)
        {
            Singleton<DataPool>.Instance.reddotReminderValue &= ~typeMask;
            isShow = true;
        }
        return isShow;
    }

    /// <summary> 军团解散红点 </summary>
    public static bool GetRubyByGuildDissolve()
    {
        string key = GetArrStringToString("Key_PlayerPrefs_Guild_Dissolve_", GameMain.Instance.dataPool.acountInfo.rolerId.ToString());
        int guildDissolveRostData = PlayerPrefs.GetInt(key, 0);
        DateTime currentDateTime = GetDateTimeFromServerTime();
        // The stored value is compared with the server day of the month: the dot shows when the
        // server bit is set and the stored day differs, so a stored day equal to today's day
        // number hides it in any month.
        return guildDissolveRostData != currentDateTime.Day && GetRubyView(RubyType.UNION_DISSOLVE) ==true;
    }
    /// <summary> 军团解散完成红点 </summary>
    public static bool GetRubyByGuildDissolveFinish()
    {
        string key = GetArrStringToString("Key_playerPrefs_Guild_Dissolve_Finish_", GameMain.Instance.dataPool.acountInfo.rolerId.ToString());
        int guildDissolveFinishRostData = PlayerPrefs.GetInt(key, 0);

        // The flag is reset to 0 whenever the server bit is clear, so a later completion shows the
        // dot again.
        if (GetRubyView(RubyType.UNION_DISSOLVE_FINISH))
        {
            return guildDissolveFinishRostData == 0;
        }
        else
        {
            PlayerPrefs.SetInt(key, 0);
            return false;
        }
    }
    #endregion

    #region Bag---
    public static bool GetRubyByBagHasFrament()
    {
        // True when any fragment stack holds at least the num from its config value2 JSON; an
        // empty fragment tab returns false.
        List<CacheItem> fragmentitems = Singleton<PackageModel>.Instance.groupByTablType(BagTabType.fragment);
        if (fragmentitems.Count > 0)
        {
            foreach (var item in fragmentitems)
            {
                ConfigItemVo value1CfgItemVo = Singleton<StaticDataPool>.Instance.configItemPool.GetConfigItemVo(item.itemId);
                JSONNode value2JsonNode = JSONNode.Parse(value1CfgItemVo.value2);
                int needNum = value2JsonNode["num"].AsInt;
                if (item.num >= needNum)
                {
                    return true;
                }
            }
            return false;
        }
        return false;
    }
    public static bool GetRubyByBagHasItem()
    {
        // Unusable items (use_type 0) never show the dot. Types 9, 10 and 11 show it when value1
        // is 0, or when the bag holds any stack of the item whose config id is value1; any other
        // usable type shows it at once.
        List<CacheItem> itemsItems = Singleton<PackageModel>.Instance.groupByTablType(BagTabType.item);
        if (itemsItems.Count > 0)
        {
            foreach (var item in itemsItems)
            {
                ConfigItemVo vo = Singleton<StaticDataPool>.Instance.configItemPool.GetConfigItemVo(item.itemId);
                if (vo.use_type == 0)
                {
                    continue;
                }
                else if (vo.type == 9 || vo.type == 10 || vo.type == 11)
                {
                    if (vo.value1 == 0)
                    {
                        return true;
                    }
                    else
                    {
                        ConfigItemVo vo_fragment = Singleton<StaticDataPool>.Instance.configItemPool.GetConfigItemVo(vo.value1);
                        CacheItem cacheItem = null;
                        foreach (var cacheitem in GameMain.Instance.dataPool.itemsDic.Values)
                        {
                            if (cacheitem.itemId == vo_fragment.id)
                            {
                                cacheItem = cacheitem;
                            }
                        }
                        if (cacheItem != null)
                        {
                            return true;
                        }
                    }
                }
                else
                {
                    return true;
                }
            }
            return false;
        }
        return false;
    }
    #endregion

    #region 母船装备红点逻辑处理


    public static bool ShipZhuangBeiRuby()
    {

        // Walks ships by index and each currently open equip slot; a slot needs the dot when it is
        // unlocked, holds no equip and backList offers at least one candidate.
        for (int i = 0; i < Singleton<ShipMgr>.Instance.ships.Count; i++)
        {
            Ship ship = Singleton<ShipMgr>.Instance.GetByShipIndex(i);
            if (ship == null)
            {
                Debugger.LogError("-- silent -- ships is error , RubyManager.MotherShipEquipSlotAllUnit.needSet --->> line: 371");
            }
            for (int j = 0; j < SystemDataContant.curMotherShipEquipSlotNum; j++)
            {
                ShipEquipSlot shipEquipSlot = ship.equip_slots[j];
                List<ShipEquip> bags = shipEquipSlot.backList;
                if (shipEquipSlot.isLock == false && bags.Count > 0 && shipEquipSlot.shipEquip == null)
                {
                    return true;
                }
            }
        }

        return false;
    }
    #endregion

    #region 造船页面红点逻辑处理
    public static bool ShipZhiZaoRuby()
    {
        // Gated by the role level reaching the SHIP_START_LEVEL constant; past that, any of the
        // three power classes with a combinable equip shows the dot.
        CfgConstVo vo = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.SHIP_START_LEVEL);
        bool isOpendLevel = Singleton<DataPool>.Instance.roleInfo.level >= vo.value;
        return isOpendLevel && (ShowOneTitleRuby(ShipEquipType.lowerPower) ||
               ShowOneTitleRuby(ShipEquipType.middlePower) ||
               ShowOneTitleRuby(ShipEquipType.highPower));
    }
    public static bool ShowOneTitleRuby(ShipEquipType shipEquipType)
    {
        // Checks the five second-level tabs in order and stops at the first hit.
        return IsShowRubyByShipEquipTwoTitle(shipEquipType, ShipEquipTwoTitleType.ShipEquipTwoTab1) ||
               IsShowRubyByShipEquipTwoTitle(shipEquipType, ShipEquipTwoTitleType.ShipEquipTwoTab2) ||
               IsShowRubyByShipEquipTwoTitle(shipEquipType, ShipEquipTwoTitleType.ShipEquipTwoTab3) ||
               IsShowRubyByShipEquipTwoTitle(shipEquipType, ShipEquipTwoTitleType.ShipEquipTwoTab4) ||
               IsShowRubyByShipEquipTwoTitle(shipEquipType, ShipEquipTwoTitleType.ShipEquipTwoTab5);
    }
    public static bool IsShowRubyByShipEquipTwoTitle(ShipEquipType shipEquipType, ShipEquipTwoTitleType twoTitleType)
    {
        // Filters all ship equip configs by use_type equal to the power class and type equal to
        // the tab, then asks ShipModel whether any of them can be combined.
        CfgShipEquipVo[] vos = Singleton<StaticDataPool>.Instance.configShipEquipPool._datapool.Values.Where(t => t.use_type == (int)shipEquipType && t.type == (int)twoTitleType).ToArray();
        foreach (var item in vos)
        {
            if (Singleton<ShipModel>.Instance.CanHeCheng(item.id))
            {
                return true;
            }
        }
        return false;
    }
    #endregion



}
