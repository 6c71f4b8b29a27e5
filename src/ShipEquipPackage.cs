/*
 * Keeps ship equipment in a dictionary keyed by each item's database id, created by Init, and
 * answers lookups by that id, by owning ship id, and by equipment id or use type among unequipped
 * items, where an ownerId of 0 marks an item that no ship has equipped.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;
public class ShipEquipPackage : Singleton<ShipEquipPackage>
{
    Dictionary<long, ShipEquip> items;     
    public ShipEquipPackage()
    {
        Init();
    }
    public void AddItem(ShipEquip item)
    {
            // Dictionary.Add throws if an item with the same database id is already stored.
            items.Add(item.shipEquipDbId, item);
    }

    /// <summary>
    /// 通过装备的BD_id来删除背包物品
    /// </summary>
    /// <param name="shipEquipDbid"></param>
    public void DeleteByDbID(Int64 shipEquipDbid)
    {
        items.Remove(shipEquipDbid);        
    }


    public void Init()
    {
        // Replacing the dictionary drops every stored item; the constructor relies on this call to
        // create it.
        items = new Dictionary<long, ShipEquip>();
    }

	public List<ShipEquip> GroupByShipDbId(long shipDbId)
	{
		return  items.Values.Where( t => t.ownerId == shipDbId ).ToList();
	}

    public ShipEquip GetByDBID(long dbId)
    {
        ShipEquip item = null;
        if (items.ContainsKey(dbId))
        {
            item = items[dbId];
        }
        return item;
    }

	/// <summary>
	/// 没有被装备的
	/// </summary>
    public List<ShipEquip> getCountByShipEquipId(int shipEquipId) 
	{
       // Returns the matching list itself, not a number; the ownerId == 0 test leaves out equipped
       // items.
       return items.Values.Where( t => t.shipEquipId == shipEquipId && t.ownerId == 0).ToList(); 
	}

    /// <summary>
    /// 没有被装备的
    /// </summary>
    public List<ShipEquip> getCountByShipEquipType(ShipEquipType shipEquipType)
    {
        return items.Values.Where(t => t.vo.use_type == (int)shipEquipType && t.ownerId == 0).ToList();
    }



}
