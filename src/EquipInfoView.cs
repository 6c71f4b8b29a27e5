/*
 * Drives the hero equipment panel: six slot buttons bound to the hero model's equipDetails, a
 * detail pane for the selected slot, a list of bag items to install or swap in, set-bonus labels
 * and several one-tap actions. Picking a slot stores it as curSelectItemModel and calls InitView,
 * which refreshes the plus-sign pulses, the total-stat list, the detail pane or install list, and
 * the upgrade gems. Clicks go through BtnClick, which opens panels, shows tips or sends one-tap
 * packets; one-tap install picks items by sorting and greedy filling that favour set pieces. Slot
 * index i ties equips, equipRuby, equipsBtn and equipDetails together, so all must keep the same
 * order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using com.torlebex.xxjn.proto;
using UnityEngine;

/// <summary>
///     英雄装备信息
/// </summary>
public class EquipInfoView : MonoBehaviour
{
    /// <summary>
    /// Passed unchanged into every spawned list entry by showCanInstallEquipView, so each entry
    /// knows whether it fills an empty slot or swaps out the item already worn.
    /// </summary>
    public enum EquipOperateType
    {
        EquipInstall = 1,
        EquipReplace = 2
    }

    public GameObject installBtn;
    public GameObject replaceBtn;
    public GameObject strengthBtn;
    public GameObject oneKeyStrengthBtn;
    public GameObject oneKeyInstallBtn;
    public GameObject oneKeyRemoveEquipBtn;
    public GameObject hideReplaceEquipViewBtn;
    public UILabel cname;
    public UILabel ctype;
    public UILabel allEquipProLab;
    public UILabel oneKeyStrenthenProLab;

    /// <summary>
    /// Slot objects, one per equipment position; index i must match heroModel.equipDetails[i], and
    /// each needs an mSoulEquipItem component and a "jiahao" child.
    /// </summary>
    public GameObject[] equips;
    /// <summary>
    /// Set-piece cells in showSuitGrid; entry i shows part i+1 of the current set, so there must be
    /// no more of them than equipDetails entries.
    /// </summary>
    public GameObject[] suitEquips;
    /// <summary>
    /// Set-bonus labels; label i describes the bonus for i+2 worn pieces.
    /// </summary>
    public UILabel[] suitProLabs;

    public BoxItemGrid equipGrid;
    public GameObject curEquipView;
    public GameObject installEquipView;
    public GameObject replaceEquipView;
    public GameObject costTipView;
    public GameObject resultTipsView;

    /// <summary>
    /// Reusable stat lines for the selected item; showCurSelectEquipInfo fills up to four of them,
    /// so at least four are needed.
    /// </summary>
    public UILabel[] equipProps;
    public GameObject addProp;
    public UILabel _addProp;

    public UIGrid equipProGrid;
    public UIGrid allEquipProGrid;
    public UITable suitGrid;

    public UIGrid installGrid;
    public UIGrid replaceGrid;

    [Header("从1-6的有顺序的哦")]
    public GameObject[] equipRuby;//装备提升符号

    public GameObject strengthBtnAnim;//强化按钮亮光动画
    public GameObject replaceBtnAnim;//接上按钮亮光动画

    /// <summary>
    /// Looked up from the facade's model map on every access; the "as" cast yields null if the
    /// stored object is not a HeroDetailModel.
    /// </summary>
    public HeroDetailModel heroModel =>
        AppFacade.Instance.m_modelMap["HeroDetailModel"] as HeroDetailModel;

    /// <summary>
    /// Rebuilt from the equips array on each access by fetching the mSoulEquipItem component of
    /// every slot, so loops that read it in their condition repeat this work each pass.
    /// </summary>
    public List<mSoulEquipItem> equipsBtn
    {
        get
        {
            var items = new List<GameObject>(equips).Select<GameObject, mSoulEquipItem>(t => t.GetComponent<mSoulEquipItem>());
            return (from t in items select t).ToList<mSoulEquipItem>();
        }
    }

    /// <summary>
    /// Subscribes to slot clicks and selection changes; OnDisable removes exactly the same
    /// handlers, so the two must stay in step or a handler runs twice after re-enabling. The fixed
    /// count 6 requires equips to hold at least six slots.
    /// </summary>
    private void OnEnable()
    {
        for (int index = 0; index < 6; ++index)
            equipsBtn[index].chooseEquip += ChoseCurEquipItem;
        heroModel.curSelectItemModelChangeSignal += OncurSelectItemModelChange;
    }

    /// <summary>
    /// Button listeners are added once here rather than in OnEnable, so toggling the object does
    /// not stack click handlers.
    /// </summary>
    private void Start()
    {
        UIEventListener.Get(installBtn).onClick += BtnClick;
        UIEventListener.Get(replaceBtn).onClick += BtnClick;
        UIEventListener.Get(strengthBtn).onClick += BtnClick;
        UIEventListener.Get(oneKeyStrengthBtn).onClick += BtnClick;
        UIEventListener.Get(oneKeyInstallBtn).onClick += BtnClick;
        UIEventListener.Get(oneKeyRemoveEquipBtn).onClick += BtnClick;
        UIEventListener.Get(hideReplaceEquipViewBtn).onClick += BtnClick;
    }

    /// <summary>
    /// 初始化装备栏+号动画
    /// </summary>
    void InitAnimateJiaHao()
    {
        // Becomes true as soon as any slot holds an item; with no item worn at all, no plus-sign
        // pulses play.
        bool state = false;    //六个装备都未装上，true表示有一个已经装备    
        for (int i = 0; i < equips.Length; i++)
        {
            if (heroModel.equipDetails[i].hasEquip)
            {
                state = true;
                break;
            }
        }
        ShowOrHideAnimateJiaHao(state);
    }

    /// <summary>
    /// For each slot it stops the tween and resets the sprite alpha so a half-finished fade does
    /// not linger, then restarts the tween only when stateAnimate is true and the slot is empty.
    /// Result: once one slot is filled, only the empty ones pulse.
    /// </summary>
    void ShowOrHideAnimateJiaHao(bool stateAnimate)
    {
        for (int i = 0; i < equips.Length; i++)
        {
            var t=equips[i].transform;
            var obj=t.FindChild("jiahao").gameObject;
             var twPosition=obj.GetComponent<TweenAlpha>();
            twPosition.enabled = false;
            //强制完成tween动画
            var oldAnim= obj.GetComponent<UI2DSprite>();
            oldAnim.alpha = 255;
            var oldAnimate = obj.GetComponent<UI2DSprite>();
            oldAnimate.alpha = 255;
            twPosition.enabled = stateAnimate;
            // A filled slot never keeps its tween, whatever stateAnimate says.
            if (heroModel.equipDetails[i].hasEquip)
            {
                twPosition.enabled = false;
            }
            //重新播放
            if (stateAnimate && !heroModel.equipDetails[i].hasEquip)
            {
                twPosition.PlayForward();
            }
        }
    }

    public void OnDisable()
    {
        for (int index = 0; index < 6; ++index)
            equipsBtn[index].chooseEquip -= ChoseCurEquipItem;
        heroModel.curSelectItemModelChangeSignal -= OncurSelectItemModelChange;
    }

    /// <summary>
    /// Dispatches on the clicked GameObject's name, not on which field it is, so renaming a button
    /// object in the scene silently stops its case from matching.
    /// </summary>
    private void BtnClick(GameObject goObj)
    {
        string name = goObj.name;
        switch (name)
        {
            case "strengthBtn":
            {
                // The cap check uses the shared level limit only; at or above it a tip is shown
                // and the upgrade panel is not opened. This branch reads curSelectItemModel.item,
                // so it expects an equipped slot to be selected.
                if (heroModel.curSelectItemModel.item.level >= SystemDataContant.curEquipLevelLimit)
                {
                    SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(1045));
                }
                else
                {
                    // The callback runs once the panel exists and passes it the database id of the
                    // selected item to upgrade.
                    GameTools.OpenPanelID(PANEL_ID.MainScene_UpgradeEquipPanel,
                        panelUnit => { (panelUnit as MainScene_UpgradeEquipPanel).itemdbId = heroModel.curSelectItemModel.item.id; });
                }
            }
                break;
            case "replaceBtn":
            {
                showCanInstallEquipView(replaceGrid, EquipOperateType.EquipReplace);
            }
                break;
            // Hides the replace list for the object named "fanghuiB".
            case "fanghuiB":
            {
                replaceEquipView.SetActive(false);
            }
                break;
            case "OneKeyStrengthBtn":
            {
                // haveEquip records whether any slot is filled; isUnLimit stays true only while
                // every filled slot is capped by either the configured max level or the current
                // limit.
                bool haveEquip = false;
                bool isUnLimit = true;
                foreach (var type in heroModel.equipDetails)
                {
                    if (type.hasEquip)
                    {
                        haveEquip = true;
                        int level = type.item.level;
                        var cfgConstVo = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.EQUIP_MAX_LEVEL);
                        // Capped slots are skipped without clearing isUnLimit, so they never block
                        // the final "all capped" tip.
                        if (level >= cfgConstVo.value || level >= SystemDataContant.curEquipLevelLimit)
                            continue;
                        isUnLimit = false;
                        var configItemVo = GameMain.Instance.staticDataPool.configItemPool.GetConfigItemVo(type.item.itemId);
                        // The cost is for the next level (level + 1) of this quality and type;
                        // e.g. a level 4 item looks up the level 5 row and compares its costNum of
                        // costId items and its singleCost gold with what the player holds.
                        var equipStrenthVo = GameMain.Instance.staticDataPool.configEquipStrenthPool.GetEquipStrenthVo(configItemVo.quality, configItemVo.type, level + 1);
                        var itemByItemId = GameMain.Instance.dataPool.packageModel.GetItemByItemId(equipStrenthVo.costId);
                        int num = itemByItemId != null ? itemByItemId.num : 0;
                        if (num >= equipStrenthVo.costNum && DataPool.Instance.roleInfo.gold >= equipStrenthVo.singleCost)
                        {
                            // The first affordable slot is enough to open the cost confirmation
                            // view; the rest of the loop is not checked.
                            costTipView.SetActive(true);
                            return;
                        }
                    }
                }
                // Reached only when no slot was affordable. Example: two filled slots, one capped
                // and one needing 5 stones while 3 are held, gives haveEquip true, isUnLimit false
                // and tip 2097; if both were capped, tip 2098.
                if (!haveEquip)
                {
                    SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(2096));
                    return;
                }
                if (!isUnLimit)
                    SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(2097));
                else
                    SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(2098));
            }
                break;
            case "OneKeyInstallBtn":
            {
                // isEmpty stays true only if every slot is already filled; it picks tip 2099 over
                // 2100 at the end.
                bool isEmpty = true;
                foreach (mSoulEquipItemModel type in heroModel.equipDetails)
                {
                    if (!type.hasEquip)
                    {
                        isEmpty = false;
                        // The first empty slot with candidate items in the bag triggers a full
                        // pick for all six types, not just for that slot, and the method returns
                        // either way.
                        if (type.hasBack)
                        {
                            List<long> list = GetListEquipDbIdByOneKeyInstall(heroModel.soul.id);
                            if (list.Count <= 0)
                            {
                                SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(2100));
                                return;
                            }
                            else
                            {
                                // Sends the hero's id with the chosen item database ids; the panel
                                // is refreshed by whatever handles the server reply, not here.
                                Core.GGameMsgProcess.GetInstance().SendOneKeyEquipPacket(heroModel.soul.id, list);
                                return;
                            }
                        }
                    }
                }
                // Reached when no empty slot has bag candidates: 2099 if all slots were filled,
                // 2100 otherwise.
                SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(isEmpty ? 2099 : 2100));
                break;
            }
            case "OneKeyRemoveBtn":
            {
                // One remove-all packet is sent if at least one slot is filled; the break keeps it
                // to a single packet, and nothing is sent when every slot is empty.
                foreach (mSoulEquipItemModel type in heroModel.equipDetails)
                {
                    if (type.hasEquip)
                    {
                        Core.GGameMsgProcess.GetInstance().SendOneKeyRemovePacket(heroModel.soul.id);
                        break;
                    }
                }
            }
                break;
        }
    }

    /// <summary>
    /// Picks one item per equipment type for the one-tap install. Bag equipment is sorted by itemId
    /// then level descending and filtered; for each set config, the owned pieces are gathered, and
    /// sets with two or more owned pieces are ranked. The ids come from MySuitEquipNoEmpty when
    /// such a set exists, otherwise from MySuitEquipEmpty.
    /// </summary>
    private List<long> GetListEquipDbIdByOneKeyInstall(long soulDbId)
    {
        CacheSoul cacheSoul = GameMain.Instance.dataPool.herosDic[soulDbId];
        int level = cacheSoul.level;
        List<long> listEquipId = new List<long>();
        List<CacheItem> listMyEquipCacheItem = GameMain.Instance.dataPool.packageModel.groupByTablType(BagTabType.equip);     //我拥有的所有装备
        // Sorting by itemId then level descending means that when several copies share an itemId,
        // GetCacheItemFromMyEquipBySuitEquip returns the highest-level copy because it takes the
        // first match.
        listMyEquipCacheItem.Sort(SortMyEquip);    //对我拥有的装备进行排序 按照物品id、装备等级从大到小
        // The same list object is filtered in place, dropping items the hero's level cannot wear
        // and items worn by another hero.
        listMyEquipCacheItem = RemoveMyEquipCacheItemByCondition(listMyEquipCacheItem, level, soulDbId);    //移除不符合条件的装备
        List<List<CacheItem>> listMySuitEquipCacheItem = new List<List<CacheItem>>();      //我拥有的所有套装装备
        List<Cfg_Suit_Equip> allCfgSuitEquipList = GameMain.Instance.staticDataPool.configSuitEquipPool._datapool;
        // Sorts the config pool's own list in place, so its order stays changed for any other code
        // that reads _datapool.
        allCfgSuitEquipList.Sort(SortSuitEquipVo);  //对所有的cfg_suit_equip进行排序  按id从大到小排序
        for (int i = 0; i < allCfgSuitEquipList.Count; i++)
        {
            Cfg_Suit_Equip cfgSuitEquipTemp = allCfgSuitEquipList[i];
            List<CacheItem> listOneSuitEquipCacheItem = GetOneSuitEquipCacheItem(cfgSuitEquipTemp, listMyEquipCacheItem);     //我拥有的单个套装装备转换
            // A set with only one owned piece grants no set bonus here and is not treated as a
            // set.
            if (listOneSuitEquipCacheItem.Count > 1)
                listMySuitEquipCacheItem.Add(listOneSuitEquipCacheItem);
        }
        listMySuitEquipCacheItem.Sort(SortMySuitEquip);     //对我拥有的所有套装装备进行排序
        // Re-sorted by quality then level only after set grouping, so the single-item fill takes
        // the best remaining piece of each type.
        listMyEquipCacheItem.Sort(SortMuEquipSurPlus);      //对剩余的位置进行品质，等级排序
        if (listMySuitEquipCacheItem.Count <= 0)    //如果没有我拥有的所有套装装备
            listEquipId = MySuitEquipEmpty(listMyEquipCacheItem);
        else listEquipId = MySuitEquipNoEmpty(listMySuitEquipCacheItem, listMyEquipCacheItem);
        return listEquipId;
    }

    /// <summary>
    /// 拥有套装装备时
    /// </summary>
    /// <param name="listMySuitEquipCacheItem"></param>
    /// <param name="listMyEquipCacheItem"></param>
    /// <returns></returns>
    private List<long> MySuitEquipNoEmpty(List<List<CacheItem>> listMySuitEquipCacheItem, List<CacheItem> listMyEquipCacheItem)
    {
        List<long> listEquipId = new List<long>();
        List<CacheItem> listCacheItemMax = new List<CacheItem>();
        listCacheItemMax = listMySuitEquipCacheItem[0];
        for (int j = 0; j < listMySuitEquipCacheItem[0].Count; j++)
        {
            listEquipId.Add(listMySuitEquipCacheItem[0][j].id);
        }
        // If the top set already supplies maxSoulEquipNum pieces, the fill steps are skipped.
        if (listEquipId.Count < SystemDataContant.maxSoulEquipNum)
        {
            int[] allEquipType = { 1, 2, 3, 4, 5, 6 };
            List<int> removeAllEquipTypeList = allEquipType.ToList();
            for (int i = 0; i < listCacheItemMax.Count; i++)
            {
                ConfigItemVo configItemVo = GameMain.Instance.staticDataPool.configItemPool.GetConfigItemVo(listCacheItemMax[i].itemId);
                if (removeAllEquipTypeList.Contains(configItemVo.type))
                    removeAllEquipTypeList.Remove(configItemVo.type);
            }
            // Index 0 is the top set again, but its types are already removed, so it contributes
            // nothing on this pass.
            for (int i = 0; i < listMySuitEquipCacheItem.Count; i++)
            {
                List<CacheItem> listCacheItem = new List<CacheItem>();
                for (int j = 0; j < listMySuitEquipCacheItem[i].Count; j++)
                {
                    ConfigItemVo configItemVo = GameMain.Instance.staticDataPool.configItemPool.GetConfigItemVo(listMySuitEquipCacheItem[i][j].itemId);
                    if (removeAllEquipTypeList.Contains(configItemVo.type))
                    {
                        listCacheItem.Add(listMySuitEquipCacheItem[i][j]);
                    }
                }
                // A set must still cover two open types to be used; one leftover piece is left to
                // the single-item fill, which may pick a better item.
                if (listCacheItem.Count > 1)
                {
                    for (int j = 0; j < listCacheItem.Count; j++)
                    {
                        listEquipId.Add(listCacheItem[j].id);
                        ConfigItemVo configItemVo = GameMain.Instance.staticDataPool.configItemPool.GetConfigItemVo(listCacheItem[j].itemId);
                        removeAllEquipTypeList.Remove(configItemVo.type);
                    }
                    if (removeAllEquipTypeList.Count <= 0)
                        break;
                }
            }
            // Items already chosen through a set cannot be chosen again here because their types
            // were removed from the open list.
            if (removeAllEquipTypeList.Count > 0)
            {
                for (int i = 0; i < listMyEquipCacheItem.Count; i++)
                {
                    ConfigItemVo configItemVo = GameMain.Instance.staticDataPool.configItemPool.GetConfigItemVo(listMyEquipCacheItem[i].itemId);
                    if (removeAllEquipTypeList.Contains(configItemVo.type))
                    {
                        listEquipId.Add(listMyEquipCacheItem[i].id);
                        removeAllEquipTypeList.Remove(configItemVo.type);
                    }
                    if (removeAllEquipTypeList.Count <= 0)
                        break;
                }
            }
        }
        return listEquipId;
    }

    /// <summary>
    /// 未拥有套装装备时
    /// </summary>
    /// <param name="listMyEquipCacheItem"></param>
    /// <returns></returns>
    private List<long> MySuitEquipEmpty(List<CacheItem> listMyEquipCacheItem)
    {
        List<long> listEquipId = new List<long>();
        int[] allEquipType = { 1, 2, 3, 4, 5, 6 };
        List<int> removeAllEquipTypeList = allEquipType.ToList();
        for (int i = 0; i < listMyEquipCacheItem.Count; i++)
        {
            ConfigItemVo configItemVo = GameMain.Instance.staticDataPool.configItemPool.GetConfigItemVo(listMyEquipCacheItem[i].itemId);
            if (removeAllEquipTypeList.Contains(configItemVo.type))
            {
                listEquipId.Add(listMyEquipCacheItem[i].id);
                removeAllEquipTypeList.Remove(configItemVo.type);
            }
            if (removeAllEquipTypeList.Count <= 0)
                break;
        }
        return listEquipId;
    }

    /// <summary>
    /// 移除不符合条件的装备
    /// </summary>
    /// <param name="listMyEquipCacheItemTemp"></param>
    /// <returns></returns>
    private List<CacheItem> RemoveMyEquipCacheItemByCondition(List<CacheItem> listMyEquipCacheItemTemp, int soulLevel, long soulDbId)
    {
        List<CacheItem> listMyEquipCacheItemResult = listMyEquipCacheItemTemp;
        for (int i = listMyEquipCacheItemResult.Count - 1; i >= 0; i--)
        {
            ConfigItemVo configItemVo = GameMain.Instance.staticDataPool.configItemPool.GetConfigItemVo(listMyEquipCacheItemResult[i].itemId);
            if (soulLevel < configItemVo.value1 || (listMyEquipCacheItemResult[i].ownerId != 0 && listMyEquipCacheItemResult[i].ownerId != soulDbId))
                listMyEquipCacheItemResult.Remove(listMyEquipCacheItemResult[i]);
        }
        return listMyEquipCacheItemResult;
    }

    /// <summary>
    /// 获得单套套装对应我的装备物品
    /// </summary>
    /// <param name="cfgSuitEquipTemp"></param>
    /// <param name="listMyEquipCacheItem"></param>
    /// <returns></returns>
    private List<CacheItem> GetOneSuitEquipCacheItem(Cfg_Suit_Equip cfgSuitEquipTemp, List<CacheItem> listMyEquipCacheItem)
    {
        List<CacheItem> listCacheItem = new List<CacheItem>();
        CacheItem cacheItem1 = GetCacheItemFromMyEquipBySuitEquip(cfgSuitEquipTemp.part1Id, listMyEquipCacheItem);
        CacheItem cacheItem2 = GetCacheItemFromMyEquipBySuitEquip(cfgSuitEquipTemp.part2Id, listMyEquipCacheItem);
        CacheItem cacheItem3 = GetCacheItemFromMyEquipBySuitEquip(cfgSuitEquipTemp.part3Id, listMyEquipCacheItem);
        CacheItem cacheItem4 = GetCacheItemFromMyEquipBySuitEquip(cfgSuitEquipTemp.part4Id, listMyEquipCacheItem);
        CacheItem cacheItem5 = GetCacheItemFromMyEquipBySuitEquip(cfgSuitEquipTemp.part5Id, listMyEquipCacheItem);
        CacheItem cacheItem6 = GetCacheItemFromMyEquipBySuitEquip(cfgSuitEquipTemp.part6Id, listMyEquipCacheItem);
        if (cacheItem1 != null)
            listCacheItem.Add(cacheItem1);
        if (cacheItem2 != null)
            listCacheItem.Add(cacheItem2);
        if (cacheItem3 != null)
            listCacheItem.Add(cacheItem3);
        if (cacheItem4 != null)
            listCacheItem.Add(cacheItem4);
        if (cacheItem5 != null)
            listCacheItem.Add(cacheItem5);
        if (cacheItem6 != null)
            listCacheItem.Add(cacheItem6);
        return listCacheItem;
    }

    /// <summary>
    /// 通过itemId获得我拥有的装备物品
    /// </summary>
    /// <param name="itemId"></param>
    /// <param name="listMyEquipCacheItem"></param>
    /// <returns></returns>
    private CacheItem GetCacheItemFromMyEquipBySuitEquip(int itemId, List<CacheItem> listMyEquipCacheItem)
    {
        for (int i = 0; i < listMyEquipCacheItem.Count; i++)
        {
            if (listMyEquipCacheItem[i].itemId == itemId)
                return listMyEquipCacheItem[i];
        }
        return null;
    }

    /// <summary>
    /// 按照配置表中的品质进行排序
    /// </summary>
    private int SortMySuitEquip(List<CacheItem> listCacheItemL, List<CacheItem> listCacheItemR)
    {
        ConfigItemVo configItemVoL = GameMain.Instance.staticDataPool.configItemPool.GetConfigItemVo(listCacheItemL[0].itemId);
        ConfigItemVo configItemVoR = GameMain.Instance.staticDataPool.configItemPool.GetConfigItemVo(listCacheItemR[0].itemId);
        if (configItemVoL.quality < configItemVoR.quality)     //降序
            return 1;
        else if (configItemVoL.quality == configItemVoR.quality)
        {
            if (listCacheItemL.Count < listCacheItemR.Count)
                return 1;
            else if (listCacheItemL.Count == listCacheItemR.Count)
            {
                int typeL = listCacheItemL[0].itemId % 1000;
                int typeR = listCacheItemR[0].itemId % 1000;
                if (typeL < typeR)
                    return 1;
                else if (typeL == typeR)
                    return 0;
                else return -1;
            }
            else return -1;
        }
        else return -1;
    }

    /// <summary>
    /// 对剩余的我拥有的非套装装备根据品质，等级排序
    /// </summary>
    private int SortMuEquipSurPlus(CacheItem cL, CacheItem cR)
    {
        ConfigItemVo configItemL = GameMain.Instance.staticDataPool.configItemPool.GetConfigItemVo(cL.itemId);
        ConfigItemVo configItemR = GameMain.Instance.staticDataPool.configItemPool.GetConfigItemVo(cR.itemId);
        if (configItemL.quality < configItemR.quality)      //降序
            return 1;
        else if (configItemL.quality == configItemR.quality)
        {
            if (cL.level < cR.level)
                return 1;
            else if (cL.level == cR.level)
                return 0;
            else return -1;
        }
        else return -1;
    }

    /// <summary>
    /// 根据物品id和等级排序，由大到小
    /// </summary>
    /// <param name="cL"></param>
    /// <param name="cR"></param>
    /// <returns></returns>
    private int SortMyEquip(CacheItem cL, CacheItem cR)
    {
        if (cL.itemId < cR.itemId)
            return 1;
        else if (cL.itemId == cR.itemId)
        {
            if (cL.level < cR.level)
                return 1;
            else if (cL.level == cR.level)
                return 0;
            else return -1;
        }
        else return -1;
    }

    /// <summary>
    /// Descending by set config id.
    /// </summary>
    private int SortSuitEquipVo(Cfg_Suit_Equip sL, Cfg_Suit_Equip sR)
    {
        if (sL.id < sR.id)
            return 1;
        else if (sL.id == sR.id)
            return 0;
        else return -1;
    }

    /// <summary>
    /// Order matters: pulses and the total-stat list update even with nothing selected, while the
    /// detail pane or install list and the gems are refreshed only after the null check. The
    /// coroutine runs on GameMain, so it is not stopped when this object is disabled.
    /// </summary>
    public void InitView()
    {
        InitAnimateJiaHao();
        installEquipView.SetActive(false);
        GameMain.Instance.StartCoroutine(showAllEquipProp());
        if (heroModel.curSelectItemModel == null)
            return;
        // A filled slot shows its details; an empty slot with bag candidates shows the install
        // list instead; an empty slot without candidates leaves both panes as they were.
        if (heroModel.curSelectItemModel.hasEquip)
        {
            if (!curEquipView.activeSelf)
                curEquipView.SetActive(true);
            showCurSelectEquipInfo();
            //移除当前立绘
            Singleton<UILiHuiManager>.Instance.RemoveCurShowUnit();
        }
        else if (heroModel.curSelectItemModel.hasBack)
        {
            installEquipView.SetActive(true);
            showCanInstallEquipView(installGrid, EquipOperateType.EquipInstall);
            //移除当前立绘
            Singleton<UILiHuiManager>.Instance.RemoveCurShowUnit();
            curEquipView.SetActive(false);
        }
        ShowRubyByEquip();
    }

    /// <summary>
    /// 显示装备组珠子图标
    /// </summary>
    private void ShowRubyByEquip()
    {
        // Gem i lights up when the bag holds an unworn item for slot i that would be an upgrade:
        // any such item for an empty slot, or one of strictly higher quality than the worn item.
        for (int i = 0; i < equipRuby.Length; i++)
        {
            var equipState = false;   //默认装备不提升
            mSoulEquipItemModel equip = heroModel.equipDetails[i];
            if (equip.hasBack)      //背包里有
            {
                if (equip.item == null && equip.curBackItems.Count > 0)     //身上无装备，背包有
                {
                    for (int j = 0; j < equip.curBackItems.Count; j++)
                    {
                        // Items worn by any hero (ownerId not 0) never light the gem.
                        if (equip.curBackItems[j].item.ownerId == 0)
                        {
                            equipState = true;     //装备提升
                        }
                    }
                }
                else         //身上有装备
                {
                    int id = equip.item.itemId;
                    ConfigItemVo curEquipVo = GameMain.Instance.staticDataPool.configItemPool.GetConfigItemVo(id);
                    for (int j = 0; j < equip.curBackItems.Count; j++)
                    {
                        ConfigItemVo backEquipVo = GameMain.Instance.staticDataPool.configItemPool.GetConfigItemVo(equip.curBackItems[j].item.itemId);
                        if (equip.curBackItems[j].item.ownerId == 0 && backEquipVo.quality > curEquipVo.quality)
                        {
                            equipState = true;     //装备提升
                            break;
                        }
                    }
                }
            }

            equipRuby[i].SetActive(equipState);
        }
    }

    /// <summary>
    /// Rebuilds the list of the hero's total equipment stats. Old rows are destroyed first, and
    /// Destroy only takes effect at the end of the frame, so the wait lets them disappear before
    /// new rows are added and the grid is laid out.
    /// </summary>
    public IEnumerator showAllEquipProp()
    {
        List<string> allEquipPro = GameTools.getEquipProString(GameMain.Instance.dataPool.getHeroEquipExternAttribute(heroModel.soul.id, false));
        foreach (Transform itemgfdg in allEquipProGrid.transform)
        {
            Destroy(itemgfdg.gameObject);
        }
        yield return new WaitForEndOfFrame();
        for (int i = 0; i < allEquipPro.Count; i++)
        {
            // Each row is a clone of the allEquipProLab template, made visible after its text is
            // set.
            GameObject strenthEffectsClone = NGUITools.AddChild(allEquipProGrid.gameObject, allEquipProLab.gameObject);
            strenthEffectsClone.GetComponent<UILabel>().text = allEquipPro[i];
            strenthEffectsClone.SetActive(true);
        }
        allEquipProGrid.Reposition();
        allEquipProGrid.repositionNow = true;
    }

    /// <summary>
    /// Rebinds all six slot buttons to their models, marks the selected one, clears every
    /// "xuanzhong" mark (-1 matches no index) and then redraws the panel through InitView.
    /// </summary>
    public void FreshEquipsInfo()
    {
        for (int i = 0; i < 6; ++i)
            equipsBtn[i].InitModel(new object[] { heroModel.equipDetails[i] });
        OncurSelectItemModelChange(null, heroModel.curSelectItemModel);
        ChoseEquipSprite(-1);
        InitView();
    }

    /// <summary>
    /// Moves the isSelect flag from the old model's button to the new one's. First() throws if no
    /// button holds the given model, so both values must be entries of equipDetails or null.
    /// </summary>
    public void OncurSelectItemModelChange(mSoulEquipItemModel old, mSoulEquipItemModel newValue)
    {
        if (old != null)
            equipsBtn.Where(t => t.model == old).First().equipModel.isSelect = false;
        if (newValue != null)
            equipsBtn.Where(t => t.model == newValue).First().equipModel.isSelect = true;
    }

    /// <summary>
    /// Shows the "xuanzhong" child only on the button at pos; buttons without that child are
    /// skipped.
    /// </summary>
    private void ChoseEquipSprite(int pos)
    {
        for (int i = 0; i < equipsBtn.Count; ++i)
        {
            var t = equipsBtn[i].transform;
            var selectedMark = t.Find("xuanzhong");
            if (selectedMark)
                selectedMark.gameObject.SetActive(i == pos);
        }
    }

    /// <summary>
    /// pos indexes both equipsBtn and equipDetails. The selection is stored before InitView, so the
    /// refresh and both button glows read the new slot.
    /// </summary>
    public void ChoseCurEquipItem(int pos)
    {
        ChoseEquipSprite(pos);
        heroModel.curSelectItemModel = heroModel.equipDetails[pos];
        InitView();
        ShowAnimForStrengthBtn(heroModel.curSelectItemModel);
        ShowAnimForReplaceBtn(heroModel.curSelectItemModel);
    }

    /// <summary>
    /// 接上按钮动画
    /// </summary>
    /// <param name="mSoulEquipItemModel"></param>
    private void ShowAnimForReplaceBtn(mSoulEquipItemModel mSoulEquipItemModel)
    {
        if (mSoulEquipItemModel != null && mSoulEquipItemModel.item != null && mSoulEquipItemModel.hasBack)
        {
            bool state = false;
            int id = mSoulEquipItemModel.item.itemId;
            ConfigItemVo curEquipVo = GameMain.Instance.staticDataPool.configItemPool.GetConfigItemVo(id);
            for (int j = 0; j < mSoulEquipItemModel.curBackItems.Count; j++)
            {
                ConfigItemVo nextEquipVo = GameMain.Instance.staticDataPool.configItemPool.GetConfigItemVo(mSoulEquipItemModel.curBackItems[j].item.itemId);
                if (mSoulEquipItemModel.curBackItems[j].item.ownerId == 0 && nextEquipVo.quality > curEquipVo.quality)
                {
                    state = true;     //装备提升
                    break;
                }
            }
            replaceBtnAnim.SetActive(state);
        }
        else
        {
            replaceBtnAnim.SetActive(false);
        }
    }

    /// <summary>
    /// 强化按钮动画
    /// </summary>
    /// <param name="mSoulEquipItemModel"></param>
    private void ShowAnimForStrengthBtn(mSoulEquipItemModel mSoulEquipItemModel)
    {
        if (mSoulEquipItemModel == null || mSoulEquipItemModel.item == null)
        {
            strengthBtnAnim.SetActive(false);
            return;
        }
        if (mSoulEquipItemModel.item.level >= SystemDataContant.curEquipLevelLimit)
        {
            strengthBtnAnim.SetActive(false);
            return;
        }
        // Both totals start at zero and take only one level's cost, so they equal that row's
        // costNum and singleCost.
        int moneyCost = 0;
        int goodsCost = 0;
        ConfigItemVo configItemVo = GameMain.Instance.staticDataPool.configItemPool.GetConfigItemVo(mSoulEquipItemModel.item.itemId);
        CfgEquipStrenthVo cfgEquipStrenthVo = GameMain.Instance.staticDataPool.configEquipStrenthPool.
            GetEquipStrenthVo(configItemVo.quality, configItemVo.type, mSoulEquipItemModel.item.level + 1);
        moneyCost += cfgEquipStrenthVo.singleCost;
        goodsCost += cfgEquipStrenthVo.costNum;
        CacheItem myEquipStrengthStone = GameMain.Instance.dataPool.packageModel.GetItemByItemId(cfgEquipStrenthVo.costId);
        if (myEquipStrengthStone == null || goodsCost > myEquipStrengthStone.num)
        {
            strengthBtnAnim.SetActive(false);
            return;
        }
        if (GameMain.Instance.dataPool.roleInfo.gold < moneyCost)
        {
            strengthBtnAnim.SetActive(false);
            return;
        }
        strengthBtnAnim.SetActive(true);
    }

    /// <summary>
    /// Fills the detail pane for a filled slot; curSelectItemModel.item must be set. The replace
    /// button shows only when the bag has candidates for the slot.
    /// </summary>
    private void showCurSelectEquipInfo()
    {
        if (heroModel.curSelectItemModel.hasBack)
        {
            replaceBtn.SetActive(true);
        }
        else { replaceBtn.SetActive(false); }
        ConfigItemVo info = Singleton<StaticDataPool>.Instance.configItemPool.GetConfigItemVo(heroModel.curSelectItemModel.item.itemId);
        cname.text = info.name;
        ctype.text = GameMain.Instance.dataPool.getTypeName((ItemType)info.type).ToString();
        string curUseSoulsId = string.Empty;
        // value2 must be a comma-separated list of integers, because each part goes through
        // int.Parse, which throws on anything else.
        string[] tempCurUseSoulIds = info.value2.Split(',');
        for (int i = 0; i < tempCurUseSoulIds.Length; i++)
        {
            curUseSoulsId = GameTools.GetArrStringToString(curUseSoulsId, GameMain.Instance.dataPool.getBingZhongName(int.Parse(tempCurUseSoulIds[i])), ",");
        }
        // The item cell receives the item's level in the num field, and the "Level" child is
        // hidden at level 0.
        equipGrid.InitModel(new object[]
        {
            BoxRewardType.item,
            new ItemDrop()
            {
                type = 0,
                itemId = heroModel.curSelectItemModel.item.itemId,
                num = heroModel.curSelectItemModel.item.level
            }
        });
        equipGrid.transform.Find("Level").gameObject.SetActive(heroModel.curSelectItemModel.item.level > 0 ? true : false);
        equipGrid.transform.Find("Level").GetComponent<UILabel>().text = heroModel.curSelectItemModel.item.level.ToString();
        List<string> tempLabs = new List<string>();
        // Each stat with a positive base value adds one line: the base value and, above level 0, a
        // bonus of level times the per-level gain. Example: hp 100, hp_up_lv 20, level 3 gives 100
        // and "+60". At most four lines are produced, in hp, atk, def, light_resist order.
        if (info.hp > 0) { if (heroModel.curSelectItemModel.item.level > 0) { tempLabs.Add(GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2078), new string[] { info.hp.ToString(), GameTools.GetArrStringToString(new string[] { "+", (heroModel.curSelectItemModel.item.level * info.hp_up_lv).ToString() }) })); } else { tempLabs.Add(GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2078), new string[] { info.hp.ToString(), string.Empty })); } }
        if (info.atk > 0) { if (heroModel.curSelectItemModel.item.level > 0) { tempLabs.Add(GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2079), new string[] { info.atk.ToString(), GameTools.GetArrStringToString(new string[] { "+", (heroModel.curSelectItemModel.item.level * info.atk_up_lv).ToString() }) })); } else { tempLabs.Add(GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2079), new string[] { info.atk.ToString(), string.Empty })); } }
        if (info.def > 0) { if (heroModel.curSelectItemModel.item.level > 0) { tempLabs.Add(GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2080), new string[] { info.def.ToString(), GameTools.GetArrStringToString(new string[] { "+", (heroModel.curSelectItemModel.item.level * info.def_up_lv).ToString() }) })); } else { tempLabs.Add(GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2080), new string[] { info.def.ToString(), string.Empty })); } }
        if (info.light_resist > 0) { if (heroModel.curSelectItemModel.item.level > 0) { tempLabs.Add(GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2081), new string[] { info.light_resist.ToString(), GameTools.GetArrStringToString(new string[] { "+", (heroModel.curSelectItemModel.item.level * info.light_resist_up_lv).ToString() }) })); } else { tempLabs.Add(GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2081), new string[] { info.light_resist.ToString(), string.Empty })); } }
        // All stat labels are hidden first so lines from a previously shown item do not remain
        // when the new one has fewer stats.
        for (int i = 0; i < equipProps.Length; i++)
        {
            equipProps[i].gameObject.SetActive(false);
        }
        for (int i = 0; i < tempLabs.Count; i++)
        {
            equipProps[i].text = tempLabs[i];
            equipProps[i].gameObject.SetActive(true);
        }
        equipProGrid.Reposition();
        equipProGrid.repositionNow = true;
        addProp.gameObject.SetActive(info.skill_id != 0);
        // The extra-skill row appears only when skill_id is nonzero; the id is then used directly
        // as a key into _datapoolv2.
        if (info.skill_id != 0)
        {
            var configSkill =
                Singleton<StaticDataPool>.Instance.configSkillPoolV2._datapoolv2[info.skill_id];
            _addProp.text = configSkill.skillDescription;
        }
        showSuitGrid();
    }

    /// <summary>
    /// 显示套装装备
    /// </summary>
    private void showSuitGrid()
    {
        int suitGridCount = 0;
        Cfg_Suit_Equip cfgSuitEquipTemp = GameMain.Instance.staticDataPool.configSuitEquipPool.GetStateDataVoById(heroModel.curSelectItemModel.item.itemId);
        List<ConfigItemVo> cfgItemVoList = new List<ConfigItemVo>();
        ArrayList list = new ArrayList();
        cfgItemVoList.Add(GameMain.Instance.staticDataPool.configItemPool.GetConfigItemVo(cfgSuitEquipTemp.part1Id));
        cfgItemVoList.Add(GameMain.Instance.staticDataPool.configItemPool.GetConfigItemVo(cfgSuitEquipTemp.part2Id));
        cfgItemVoList.Add(GameMain.Instance.staticDataPool.configItemPool.GetConfigItemVo(cfgSuitEquipTemp.part3Id));
        cfgItemVoList.Add(GameMain.Instance.staticDataPool.configItemPool.GetConfigItemVo(cfgSuitEquipTemp.part4Id));
        cfgItemVoList.Add(GameMain.Instance.staticDataPool.configItemPool.GetConfigItemVo(cfgSuitEquipTemp.part5Id));
        cfgItemVoList.Add(GameMain.Instance.staticDataPool.configItemPool.GetConfigItemVo(cfgSuitEquipTemp.part6Id));
        for (int i = 0; i < heroModel.equipDetails.Length; i++)
        {
            if (heroModel.equipDetails[i].hasEquip)
            {
                if (heroModel.equipDetails[i].item.itemId == cfgItemVoList[i].id)
                {
                    suitGridCount++;
                    list.Add(new object[] { cfgItemVoList[i], true });
                }
                else list.Add(new object[] { cfgItemVoList[i], false });
            }
            else list.Add(new object[] { cfgItemVoList[i], false });
        }
        // Each cell receives an object[] of the part's config and its worn flag.
        for (int i = 0; i < suitEquips.Length; i++)
        {
            suitEquips[i].GetComponent<mSelectPartEquipSelectListCell>().InitModel(list[i]);
        }
        // Label i describes the bonus for i+2 pieces. From three pieces on, it shows only the gain
        // over the previous tier; e.g. tier 2 atk 50 and tier 3 atk 120 give 70 on the tier 3
        // label. Rate stats are multiplied by their display coefficients first.
        for (int i = 0; i < suitProLabs.Length; i++)
        {
            int tempCount = i + 2;
            Cfg_Suit_Equip_Pro cfgSuitEquipPro = GameMain.Instance.staticDataPool.configSuitEquipProPool.GetStateDataVoById(cfgSuitEquipTemp.id, tempCount);
            List<string> listProStr = new List<string>();
            if (tempCount > 2)
            {
                Cfg_Suit_Equip_Pro cfgSuitEquipProTemp = GameMain.Instance.staticDataPool.configSuitEquipProPool.GetStateDataVoById(cfgSuitEquipTemp.id, (tempCount - 1));
                double[] suitArr =
            { cfgSuitEquipPro.hp - cfgSuitEquipProTemp.hp,
              cfgSuitEquipPro.atk - cfgSuitEquipProTemp.atk,
              cfgSuitEquipPro.def - cfgSuitEquipProTemp.def,
              cfgSuitEquipPro.light_resist - cfgSuitEquipProTemp.light_resist,
              (cfgSuitEquipPro.crit - cfgSuitEquipProTemp.crit) * SystemDataContant.critCoefficient,//乘以系数显示
              (cfgSuitEquipPro.dodge - cfgSuitEquipProTemp.dodge) * SystemDataContant.dodgeCoefficient,
              (cfgSuitEquipPro.fire_range - cfgSuitEquipProTemp.fire_range) * SystemDataContant.fireRangeCoefficient,
              (cfgSuitEquipPro.move_speed - cfgSuitEquipProTemp.move_speed) * SystemDataContant.moveSpeedCoefficient,
              (cfgSuitEquipPro.atk_speed - cfgSuitEquipProTemp.atk_speed) * SystemDataContant.atkSpeedCoefficient,
              (cfgSuitEquipPro.crit_multi - cfgSuitEquipProTemp.crit_multi) * SystemDataContant.critMultiCoefficient
            };
                listProStr = GameTools.getEquipProString(suitArr);
            }
            else
            {
                double[] suitArr =
            { cfgSuitEquipPro.hp ,
              cfgSuitEquipPro.atk ,
              cfgSuitEquipPro.def ,
              cfgSuitEquipPro.light_resist ,
              cfgSuitEquipPro.crit * SystemDataContant.critCoefficient,//乘以系数显示
              cfgSuitEquipPro.dodge * SystemDataContant.dodgeCoefficient,
              cfgSuitEquipPro.fire_range * SystemDataContant.fireRangeCoefficient,
              cfgSuitEquipPro.move_speed * SystemDataContant.moveSpeedCoefficient,
              cfgSuitEquipPro.atk_speed * SystemDataContant.atkSpeedCoefficient,
              cfgSuitEquipPro.crit_multi * SystemDataContant.critMultiCoefficient
            };
                listProStr = GameTools.getEquipProString(suitArr);
            }
            string tempStr = string.Empty;
            // The header uses NGUI colour tags: highlighted when the worn count reaches this tier,
            // grey otherwise.
            if (suitGridCount >= tempCount)
            {
                tempStr = GameTools.GetArrStringToString("[ffff00]◆[-][00ff00]", GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2085), new string[] { tempCount.ToString() }));
            }
            else
            {
                tempStr = GameTools.GetArrStringToString("[969696]◆", GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2085), new string[] { tempCount.ToString() }));
            }
            // Each stat string is appended to the running text, so after the loop the label holds
            // the header followed by every stat string for this tier.
            for (int j = 0; j < listProStr.Count; j++)
            {
                string tempstring = GameTools.GetArrStringToString(tempStr, listProStr[j]);
                suitProLabs[i].text = tempstring;
                tempStr = GameTools.GetArrStringToString(tempStr, listProStr[j]);
                suitProLabs[i].text = tempStr;
            }
        }
        suitGrid.Reposition();
        suitGrid.repositionNow = true;
    }

    /// <summary>
    /// Lists bag items that can go into the selected slot and spawns one entry per item into grid.
    /// Items worn by this hero are left out, and so is any item with the same itemId and level as
    /// the worn one. The rest are ordered: unworn and wearable first, then worn by other heroes,
    /// then below the level requirement.
    /// </summary>
    private void showCanInstallEquipView(UIGrid grid, EquipOperateType equipOperateType)
    {
        //未上身的装备排在最前面
        ArrayList list = new ArrayList();
        //已装备在其他英雄身上
        ArrayList listOnSoul = new ArrayList();
        //等级不够
        ArrayList listNotLevel = new ArrayList();
        foreach (EquipCellModel backModel in heroModel.curSelectItemModel.curBackItems)
        {
            if (backModel.item.ownerId == heroModel.soul.id)
                continue;
            ConfigItemVo itemVo = Singleton<StaticDataPool>.Instance.configItemPool
                        .GetConfigItemVo(backModel.item.itemId);
            //等级不够
            if (itemVo.value1 > heroModel.curSelectItemModel.curSoul.level)
            {
                listNotLevel.Add(new object[] { heroModel, backModel, equipOperateType });
                continue;
            }
            //与当前装备相同id和等级的跳过
            if (heroModel.curSelectItemModel.hasEquip && backModel.item.itemId == heroModel.curSelectItemModel.item.itemId
                && backModel.item.level == heroModel.curSelectItemModel.item.level)
            {
                continue;
            }
            if (backModel.item.ownerId != 0)
                listOnSoul.Add(new object[] { heroModel, backModel, equipOperateType });
            else list.Add(new object[] { heroModel, backModel, equipOperateType });
        }

        for (int i = 0; i < listOnSoul.Count; i++)
        {
            list.Add(listOnSoul[i]);
        }
        for (int i = 0; i < listNotLevel.Count; i++)
        {
            list.Add(listNotLevel[i]);
        }
        // For a filled slot, an empty list shows tip 2116 and spawns nothing; an empty slot spawns
        // the list even when it is empty.
        if (heroModel.curSelectItemModel.hasEquip)
        {
            if (list.Count > 0)
                replaceEquipView.SetActive(true);
            else
            {
                SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(2116));
                return;
            }
        }
        string path = UI.DragItem.prePath + "/" + UI.DragItem.mSoulEquipReplaceItem;
        // Each entry gets the object[] of model, candidate and operation type, plus a reference to
        // replaceEquipView. After spawning, the scroll view on the grid's parent is reset to its
        // start.
        GameMain.Instance.StartCoroutine(NGUITools.SpawnDragItems(grid, list, path, 1, itemPanel =>
        {
            (itemPanel as EquipReplaceItem).replaceView = replaceEquipView;
        }, () => { grid.transform.parent.GetComponent<UIScrollView>().ResetPosition(); }, true));
    }

    /// <summary>
    /// 一键强化的结果
    /// </summary>
    public void showOneKeyStrenthenResult()
    {
        resultTipsView.GetComponent<TipsPanel>().isDestroy = false;
        resultTipsView.SetActive(true);
        double allHp = 0;
        double allAtk = 0;
        double allDef = 0;
        double allLightRes = 0;
        for (int i = 0; i < heroModel.equipDetails.Length; i++)
        {
            if (heroModel.equipDetails[i].hasEquip)
            {
                ConfigItemVo itemVo = GameMain.Instance.staticDataPool.configItemPool.GetConfigItemVo(heroModel.equipDetails[i].item.itemId);
                // Only positive differences count; e.g. hp_up_lv 20 and a level rise from 2 to 5
                // add 60 to the hp total.
                int diffLevel = heroModel.equipDetails[i].item.level - Singleton<SoulCtrl>.Instance.oldEquipDetails[i];
                if (diffLevel > 0)
                {
                    if (itemVo.hp > 0) { allHp += (itemVo.hp_up_lv * diffLevel); }    //生命
                    if (itemVo.atk > 0) { allAtk += (itemVo.atk_up_lv * diffLevel); }    //攻击
                    if (itemVo.def > 0) { allDef += (itemVo.def_up_lv * diffLevel); }    //防御
                    if (itemVo.light_resist > 0) { allLightRes += (itemVo.light_resist_up_lv * diffLevel); }    //光系抗性
                }
            }
        }
        string proStr = string.Empty;
        // Only stats with a positive total add a line, joined with newlines, so an upgrade that
        // changed nothing leaves the label empty.
        proStr = allHp > 0 ? GameTools.GetArrStringToString(proStr, GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2199), new string[] { allHp.ToString() }), "\n") : proStr;
        proStr = allAtk > 0 ? GameTools.GetArrStringToString(proStr, GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2200), new string[] { allAtk.ToString() }), "\n") : proStr;
        proStr = allDef > 0 ? GameTools.GetArrStringToString(proStr, GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2201), new string[] { allDef.ToString() }), "\n") : proStr;
        proStr = allLightRes > 0 ? GameTools.GetArrStringToString(proStr, GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2202), new string[] { allLightRes.ToString() }), "\n") : proStr;
        oneKeyStrenthenProLab.text = proStr;
    }
}
