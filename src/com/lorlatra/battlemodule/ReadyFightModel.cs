/*
 * Singleton that holds the pre-battle setup: the battle type and per-mode ids, the enemy
 * formation, and the candidate hero and mothership dbId lists with callbacks fired on single adds
 * and removes. SetSelectHeroList and SetSelectMotherShipList rebuild those lists from the player's
 * heroes and ships and fire no callbacks.
 */
using System.Collections.Generic;
using UnityEngine;
using JNDebugger;
using com.torlebex.xxjn.proto;
using System;

namespace com.lorlatra.battlemodule
{
public class ReadyFightModel : Singleton<ReadyFightModel>
{
	/// <summary>
	/// PersistentModel reads this flag: when it is true, getPersistInstance builds unsaved blank
	/// formations and SaveItSelf writes nothing.
	/// </summary>
	public bool isDriverByLocal = false;
	/// <summary>
	/// 大乱斗敌人名称和战力
	/// </summary>
    public string enemyName;
    public int enemyPower = 0;
    /// <summary>
    /// 竞技场保存防守阵型
    /// </summary>
    public bool isToSaveJJCMatrix = false;
    /// <summary>
    /// 当前防守阵型
    /// </summary>
    public SaveDefMatrixRequest curDefendMatrix = null;
    public long arena_atkId = -1L;
    public int arena_rankNo = -1;
	public int ectype_ectypeId = -1;
	public BattleType battleType;
	/// <summary>
	/// 触发点击还是拖动英雄 
	/// </summary>
	public bool isClickOrDragHero = true;

	public bool isTowerMode{
		get{
			return battleType == BattleType.BATTLE_TOWER;
		}
	}

	/// <summary>
	/// 地图序列  (现有两个地图互相切换)
	/// </summary>
	public int mapIndex =1;


	public List<MatrixUnit> enemyMatrix;//敌人的阵型
	public class MatrixUnit{
		public int soulId;
		public int pos;
	}

	public mlevel ectype_diff;//选择副本的难度
	public int event_id = 0;//活动id
	public int event_diff = 0;//活动难度id
	public int event_reward_point = 0;//本次通关获得的积分

	public string pos_lock;//每次副本战斗时的锁格信息
	/// <summary>
	/// Splits pos_lock again on every read; a null pos_lock throws NullReferenceException.
	/// </summary>
	public string[] pos_lock_array{
		get{return pos_lock.Split(',');							
		}
	}

	public List<long> _curSelectHeroList = new List<long>();
	public Dictionary<long,HeroInfo> _curSelectHeroInfosList = new Dictionary<long,HeroInfo>();
	/// <summary>
	/// PersistentModel uses element 0 as the default mothership of a new formation.
	/// </summary>
	public List<long> _curSelectMotherShipList = new List<long>();


	public Callback<long> removeHeroDataSignal;//更新删除英雄数据信号
	public Callback<long> addHeroDataSignal;//更新添加英雄数据信号
	public Callback<long> removeMotherShipSignal;//更新删除母舰数据信号
	public Callback<long> addMotherShipSignal;//更新添加母舰数据信号

	public List<int> allowedSoulTypes = null;//允许出现的魂类型

	public class HeroInfo
	{
		public long dbId;
		public int heroId;
		public int quality = 0;

		public ConfigHeroVo vo{
			get{ 
			   // Linear Find on every access; an unknown heroId gives null, and then name and type
			   // throw.
			   return GameMain.Instance.staticDataPool.configHeroPool._datapool.Find(t=>t.id==heroId);
			}
		}

		public CacheSoul soul{
			get{
			    return GameMain.Instance.dataPool.herosDic[dbId];
			}
		}

		public string name{
			get{
				return vo.name;
			}
		}

		public int type{
			get {
				return vo.type;
			}
		}
	}

	/// <summary>
	/// 初始能量
	/// </summary>
	public int initEnergy;

	public void RemoveOneHero(long dbId)
	{
		// Removes the first match only; the signal fires even when dbId was absent.
		_curSelectHeroList.Remove(dbId);
		if(removeHeroDataSignal!=null){removeHeroDataSignal(dbId);}
	}
	public void AddOneHero(long dbId)
	{
		_curSelectHeroList.Add(dbId);
		if(addHeroDataSignal!=null){addHeroDataSignal(dbId);}
	}
	public void RemoveOneMotherShip(long dbId)
	{
		_curSelectMotherShipList.Remove(dbId);
		if(removeMotherShipSignal!=null){removeMotherShipSignal(dbId);}
	}
	public void AddOneMotherShip(long dbId)
	{
		_curSelectMotherShipList.Add(dbId);
		if(addMotherShipSignal!=null){addMotherShipSignal(dbId);}
	}

    /// <summary>
    /// Keeps heroes whose config type is in filterTypes and replaces both collections with new
    /// objects. A soulId missing from the config makes Find return null, and soul.type then throws.
    /// </summary>
    public void SetSelectHeroList(List<int> filterTypes)
    {
        Dictionary<long, CacheSoul> heroDics = GameMain.Instance.dataPool.herosDic;
        List<long> newList = new List<long>();
        Dictionary<long, HeroInfo> selectHeroList = new Dictionary<long, HeroInfo>();
        foreach (var entry in heroDics)
        {
            //从配置表中查找数据:
            ConfigHeroVo soul = GameMain.Instance.staticDataPool.configHeroPool._datapool.Find(t => t.id == entry.Value.soulId);
            //过滤掉非战斗英雄
            if (filterTypes.Contains(soul.type))
            {
                newList.Add(entry.Key);
                HeroInfo tempInfo = new HeroInfo();
                tempInfo.dbId = entry.Key;
                tempInfo.heroId = entry.Value.soulId;

                selectHeroList.Add(entry.Key, tempInfo);
            }
        }
        _curSelectHeroList = newList;
        _curSelectHeroInfosList = selectHeroList;
    }

    public void SetSelectMotherShipList()
    {
        List<long> newList = new List<long>();
        // Order follows the ShipMgr ships dictionary, which decides which ship becomes a new
        // formation's default.
        foreach (var item in Singleton<ShipMgr>.Instance.ships.Values )
        {
            JNDebugger.Debugger.Log(" 缓存母舰的dbId " + item.dbId);
            newList.Add(item.dbId);
        }
        _curSelectMotherShipList = newList;
    }

    /// <summary>
    /// 地下城类型 难度
    /// </summary>
    public BingZhongType type;
}
}
