/*
 * Holds ships in a dictionary keyed by database id and gives each added ship a running index from
 * a counter that Init resets to 0. Lookups scan the dictionary by ship id, by enumeration position
 * or by that stored index, and return null when nothing matches.
 */
using System.Collections.Generic;

public class ShipMgr : Singleton<ShipMgr>
{
	public Dictionary<long,Ship> ships;
    public int index;
	public ShipMgr ()
	{
        Init();
	}

    public bool isHasFreeShip()
    {
        // Returns true at the first ship not on an expedition, and false when there are no ships
        // at all.
        foreach(var ship in Singleton<ShipMgr>.Instance.ships.Values)
        {
            if(!ship.onExpedition)
            {
                return true;
            }
         
        }
        return false;
    }

    public void Init()
    {
        ships = new Dictionary<long, Ship>() ;
        index = 0;
    }

    public Ship GetByShipId(int shipId)
    {
        foreach (var kv in ships)
        {
            if (kv.Value.shipId == shipId)
            {
                return kv.Value;
            }
        }

        return null;
    }

    public void Add(long dbId,Ship ship)
    {
        // The counter moves on before the dictionary insert, so a duplicate dbId, which makes Add
        // throw, still uses up an index.
        ship.index = index;
        index++;
        ships.Add(dbId,ship);
    }      

    /// <summary>
    /// 第几个的位置的母舰 按照战力排行
    /// </summary>
    /// <param name="_index"></param>
    /// <returns></returns>
    public Ship GetByIndex(int _index)
    {
        int count = 0;
        // Counts entries in the order the dictionary yields them, so index 0 is the first
        // enumerated ship; an index past the end returns null.
        foreach (var kv in ships)
        {
            if (count == _index)
            {
                return kv.Value;
            }
            count++;
        }
        return null;
    }

    /// <summary>
    /// ship 的自带属性
    /// </summary>
    /// <param name="_index"></param>
    /// <returns></returns>
    public Ship GetByShipIndex(int _index)
    {
        foreach (var kv in ships)
        {
            if (kv.Value.index == _index)
            {
                return kv.Value;
            }
        }
        return null;
    }
    public  Ship GetByDBID(long dbId)
    {
        Ship ship = null;
        if(ships.ContainsKey(dbId))
        {
            ship = ships[dbId];
        }
        if(ship == null)
        {
            JNDebugger.Debugger.Log("母舰dbid为" + dbId + "的母舰找不到");
        }
        return  ship;
    }

    public void Remove(long dbId)
    {
        ships.Remove(dbId);
    }
}
