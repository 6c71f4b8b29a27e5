/*
 * Exposes a list of cached items as bindable properties for one equipment cell. Icon, quality and
 * level come from the first item and its entry in the item config pool, and the count text comes
 * from the list size.
 */
using System.Collections.Generic;
using com.torlebex.xxjn.proto;
using UnityEngine;

/// <summary>
/// 直接实现Model
/// </summary>
public class EquipCellModel:PropertyMgr
{
    public List<CacheItem> model;

    /// <summary>
    /// model has to be assigned first, because every read of item indexes model[0]. Example: three
    /// stacked items that are not equipped pass "3" into text 8176, while an equipped cell uses
    /// text 8175 and ignores the count.
    /// </summary>
    public EquipCellModel(List<CacheItem> model, bool isEquip,bool isSelect)
    {
        this.model = model;
        //icon idQaliy  num lv 
        this.AddProp<int>("icon", item.itemId);
        ConfigItemVo configItemVo = GameMain.Instance.staticDataPool.configItemPool._datapool.Find(t => t.id == item.itemId);
        this.AddProp<string>("iconQuality",configItemVo.quality+string.Empty);
        this.AddProp<int>("lvNum", item.level);
        this.AddProp<string>("lv", item.level <= 0 ? string.Empty : item.level.ToString());
     
        this.AddProp<string>("num", !isEquip ? GameTools.GetErrCodeText(8176,this.model.Count.ToString()) : GameTools.GetErrCodeText(8175));
        this.AddProp<bool>("isSelect", isSelect);
    }

    /// <summary>
    /// Logs an error when the list is null or empty, before indexing the first element.
    /// </summary>
    public CacheItem item { get { if (model==null||model.Count==0) { Debug.LogError("this.model == null || this.model.Count == 0 !"); } return model[0];} }

    public bool isSelect { get { return this.GetProp<bool>("isSelect").Value; } set { this.GetProp<bool>("isSelect").Value = value; } }
}
