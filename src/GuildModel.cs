/*
 * Keeps the client's guild and resource-war state in one singleton: guild lists and the player's
 * own guild, the defender's chosen soul lineup, and the per-battle souls, positions, kill counts
 * and crystal counts. Most mutators raise a Callback after changing a value, so views can
 * subscribe instead of polling. A battle is set up by assigning readyBattleInfo and then calling
 * initReadyModelData with the ready push, and is torn down with ClearResWarData. InitResWarData
 * must run before the four drag slots are used; slots are edited in tempPkDatas and copied into
 * the committed pkData array only by SavePkData.
 */
using System;
using System.Collections.Generic;
using com.torlebex.xxjn.proto;
using JNDebugger;
using com.lorlatra.battlemodule;
using DG.Tweening;
using UnityEngine;
public class GuildModel : Singleton<GuildModel>
{
    /// <summary>
    /// Number of formation slots; both pk slot arrays are sized by it, and valid slot indexes run 0
    /// to 3.
    /// </summary>
    public const int nPosMax = 4;
    public const int killNumFx = 10;   //击杀武魂特效

    public bool isAlreadyGetAllGuild = false;   //是否已经从服务器里面读过所有的公会列表

    public int currentPage = 0;
    public GetUnionInfoReponse mineGuildInfo;
    public List <UnionMemberUnit> memberList;

    public List<MessageUnit> messageList;
    public List<SimpleUnionUnit> guildRandomList;
    public SimpleUnionUnit searchedGuild;

    private float lastRandomGuildTime = 0;
    /// <summary>
    /// Throttle for random guild requests: a read returns true when no request is recorded or at
    /// least 3 seconds have passed, and that same read records the current time. Reading twice in a
    /// row gives true then false, so check it once per attempt; Init clears the timestamp so the
    /// next read is allowed.
    /// </summary>
    public bool isCanRandomGuild
    {
        get {
            bool result = false;
            if (lastRandomGuildTime == 0 || (RealTime.time - lastRandomGuildTime) >= 3f) {
                result = true;
                lastRandomGuildTime = RealTime.time;
            }

            return result;

        }
    }

    public Dictionary<int,List<SimpleUnionUnit>> guildDic = new  Dictionary<int,List<SimpleUnionUnit>>();

	public void Init(){
        lastRandomGuildTime = 0;
    }

    public List<DefenceSoul> resDefInfo;    //资源战防守武魂信息
    public int resDefIndex;

    /// <summary>
    /// Keyed by defence slot index. Writes through setResDefHeroList and removeResDefHero notify
    /// subscribers, but writes made through the resDefSoulDic getter do not.
    /// </summary>
    private Dictionary<int, DefenceSoul> _resDefSoulDic = new Dictionary<int, DefenceSoul>();  //防守方设置的武魂列表
    public Dictionary<int, DefenceSoul> resDefSoulDic
    {
        get
        {
            return _resDefSoulDic;
        }
    }
   
    public long curAddSoulDbId; //当前添加的武魂的dbid
    public Callback<int> onResDefHeroListChange;    //资源战防守武魂信息变化通知
    public void setResDefHeroList(int index, DefenceSoul value)
    {
        _resDefSoulDic[index] = value;
        if (null != onResDefHeroListChange)
        {
            onResDefHeroListChange(index);
        }
    }
    /// <summary>
    /// Notifies even when the slot was already empty, because the result of Remove is not checked.
    /// </summary>
    public void removeResDefHero(int index)
    {
        _resDefSoulDic.Remove(index);
        if(null != onResDefHeroListChange)
        {
            onResDefHeroListChange(index);
        }
    }

    /// <summary>
    /// Linear search by soul pid that returns -1 when no slot holds the soul; the loop never stops
    /// early, so if several slots hold it, the last match visited wins.
    /// </summary>
    public int getResDefHeroKey(long soulDbId)
    {
        int key = -1;
        foreach (KeyValuePair<int, DefenceSoul> item in _resDefSoulDic)
        {
            if (item.Value.pid == soulDbId)
            {
                key = item.Key;
            }
        }
        return key;
    }

    /// <summary>
    /// Empties the lineup without raising onResDefHeroListChange, so listeners must refresh on
    /// their own.
    /// </summary>
    public void clearResDefHeroList()
    {
        _resDefSoulDic.Clear();
    }


    public GetMainResponse mainResWarInfo;//资源战数据

    public WarGuild curSelectmodel;//点击打印好的资源战模型
	/// <summary>
	/// 点击防守方时获取的资源战武魂和阵形
	/// </summary>
	public ResWarInfo readyBattleInfo;//战前信息

	public UnionMemberUnit memberUnit;

    GameObject GameObjectLight;

    //原攻防的公会名字
    public string defGuildName;

    public bool isCaptain = false;

    public attakeRoleInfo curKillFxRole = null;//当前击杀特效的角色;

    #region 资源攻防特效处理
    public BingZhongType type;
    public float soulSpeed;//武魂的移动速度

    public PushWarReady readyModel;//战斗中的推送通知

    public int atkTotleNum = 0;   //进攻方击杀的人数
    public int defTotleNum = 0;   //防守方击杀的人数

    private int _leftTotalKill = 0;   //左边战队击杀的人数
    /// <summary>
    /// The setter raises onTotalKillChange on every assignment, even when the value is unchanged;
    /// the crystal counts below follow the same pattern with onCrystalNumChange.
    /// </summary>
    public int leftTotalKill
    {
        get
        {
            return _leftTotalKill;
        }

        set
        {
            _leftTotalKill = value;
            if (onTotalKillChange != null)
            {
                onTotalKillChange();
            }
        }
    }

    private int _rightTotalKill = 0;   //右边战队击杀的人数
    public int rightTotalKill
    {
        get
        {
            return _rightTotalKill;
        }

        set
        {
            _rightTotalKill = value;
            if (onTotalKillChange != null)
            {
                onTotalKillChange();
            }
        }
    }

    public int atkTotleCrystalNum = 0;   //进攻方总的水晶数量
    public int defTotleCrystalNum = 0;

    private int _atkCrystalNum = 0;      //进攻方当前水晶数量
    public int atkCrystalNum
    {
        get
        {
            return _atkCrystalNum;
        }
        set
        {
            
            _atkCrystalNum = value;
            if (onCrystalNumChange != null)
            {
                onCrystalNumChange();
            }
        }
    }
    private int _defCrystalNum = 0;      //防守方当前水晶数量
    public int defCrystalNum
    {
        get
        {
            return _defCrystalNum;
        }
        set
        {
            
            _defCrystalNum = value;
            if (onCrystalNumChange != null)
            {
                onCrystalNumChange();
            }
        }
    }


    public Callback onCrystalNumChange;            //水晶数值变化通知
    public Callback startCDsignal;//开始CD倒计时
    public Callback endCDsignal;//结束CD倒计时
    public Callback onTotalKillChange; //总的击杀人数更新通知
    public bool hasFirstBlood = true;//是否已产生"第一滴血"特效
   
#endregion



    public bool isClickOrDragHero = true;

    /// <summary>
    /// Committed slot choices, written by SavePkData and returned by GetPKData; the entries stay
    /// null until InitResWarData creates them.
    /// </summary>
    PkData[] pkData = new PkData[nPosMax];
    /// <summary>
    /// Staging copy edited while heroes are dragged; InitResWarData refills it from pkData, so
    /// unsaved edits are discarded each time it runs.
    /// </summary>
    public PkData[] tempPkDatas = new PkData[nPosMax];
    

    public Dictionary<long, attakeRoleInfo> attakeRoles = new Dictionary<long, attakeRoleInfo>();

    /// <summary>
    /// 该资源战带出的武魂
    /// </summary>
    Dictionary<long, WarSoul> _defWarSouls = new Dictionary<long, WarSoul>();
    Dictionary<long, WarSoul> _attakeWarSouls = new Dictionary<long, WarSoul>();

    /// <summary>
    /// 站位信息
    /// </summary>
    Dictionary<int, WarPos> _defWarpos = new Dictionary<int, WarPos>();
    Dictionary<int, WarPos> _atkWarpos = new Dictionary<int, WarPos>();

    /// <summary>
    /// 战斗中的的武魂3D模型与武魂ID映射数据
    /// </summary>
    public Dictionary<int, List<GuildFightHeroModel>> inBattleHeroModels = new Dictionary<int,List<GuildFightHeroModel>>();

    public Dictionary<long, WarSoul> defWarSouls
    {
        get
        {
            return _defWarSouls;
        }
    }

    public Dictionary<long, WarSoul> attakeWarSouls
    {
        get
        {
            return _attakeWarSouls;
        }
    }

    public Dictionary<int, WarPos> defWarpos
    {
        get
        {
            return _defWarpos;
        }
    }
    public Callback onDefWarPosChange;
    /// <summary>
    /// Replaces the defender's entry at pos_idx and notifies; atkWarpos has no matching setter or
    /// change callback.
    /// </summary>
    public void setDefWarPos(int pos_idx, WarPos warPos)
    {
        _defWarpos[pos_idx] = warPos;
        if (null != onDefWarPosChange)
        {
            onDefWarPosChange();
        }
    }
    public void removeDefWarPos(int pos_idx)
    {
        _defWarpos.Remove(pos_idx);
        if(null != onDefWarPosChange)
        {
            onDefWarPosChange();
        }
    }
    public Dictionary<int, WarPos> atkWarpos
    {
        get
        {
            return _atkWarpos;
        }
    }

    /// <summary>
    /// Resets one staging slot to the empty marker. There is no range check, and the slot must
    /// already exist.
    /// </summary>
    public void SetInitializePKData(int index)
    {
        tempPkDatas[index].dbID = -1;
        tempPkDatas[index].heroID = -1;
        tempPkDatas[index].heroName = null;
    }

    /// <summary>
    /// readyBattleInfo must be assigned before this call, because its attack_roles are read here.
    /// The dictionaries are filled by key without being cleared, so unless ClearResWarData runs
    /// first, entries from an earlier battle with other keys remain.
    /// </summary>
    public void initReadyModelData(PushWarReady res)
    {
        hasFirstBlood = true;
        defTotleNum = 0;
        atkTotleNum = 0;
        // These assignments go through the property setters, so kill and crystal subscribers are
        // notified during setup.
        leftTotalKill = 0;
        rightTotalKill = 0;

        atkTotleCrystalNum = res.atk_crystal;
        atkCrystalNum = res.atk_crystal;

        defTotleCrystalNum = res.def_crystal;
        defCrystalNum = res.def_crystal;
        // The server value is scaled by 10; for example, soul_speed 3 becomes 30.
        soulSpeed = res.soul_speed * 10f;
        curKillFxRole = null;
        foreach (AttackRole atkRole in readyBattleInfo.attack_roles)
        {
            // Each attacking role gets a fresh entry with zero attacks, replacing any entry with
            // the same role_id, and then its soul pids are appended.
            attakeRoles[atkRole.role_id] = new attakeRoleInfo();
            attakeRoles[atkRole.role_id].roleId = atkRole.role_id;
            attakeRoles[atkRole.role_id].roleName = atkRole.role_name;
            attakeRoles[atkRole.role_id].curAttakeNum = 0;

            foreach (AttackSoul atkSoul in atkRole.souls)
            {
                attakeRoles[atkRole.role_id].souls.Add(atkSoul.pid);
            }
        }

        foreach (WarSoul defwarSoul in res.def_souls)
        {
            _defWarSouls[defwarSoul.pid] = defwarSoul;
        }

        foreach (WarSoul attakewarSoul in res.atk_souls)
        {
            _attakeWarSouls[attakewarSoul.pid] = attakewarSoul;
        }

        foreach (WarPos defWarpos in res.def_pos)
        {
            _defWarpos[defWarpos.idx] = defWarpos;
        }

        foreach (WarPos atkWarpos in res.atk_pos)
        {
            _atkWarpos[atkWarpos.idx] = atkWarpos;
        }
    }

    /// <summary>
    /// The crystal setters notify subscribers here. The kill totals are reset by initReadyModelData
    /// instead, and tempPkDatas keeps its values until InitResWarData copies over it.
    /// </summary>
    public void ClearResWarData()
    {
        hasFirstBlood = true;
        isCaptain = false;
        defTotleNum = 0;
        atkTotleNum = 0;
        atkTotleCrystalNum = 0;
        atkCrystalNum = 0;
        defTotleCrystalNum = 0;
        defCrystalNum = 0;
        soulSpeed = 0f;
        curKillFxRole = null;
        _defWarSouls.Clear();
        _attakeWarSouls.Clear();
        _defWarpos.Clear();
        _atkWarpos.Clear();
        inBattleHeroModels.Clear();
        attakeRoles.Clear();
        clearPkData();
    }

    public void InitResWarData()
    {
        //是否已存在
        GameObject onlyLight = GameObject.Find("onlyLight");
        // The light is created only when no object with this name is found, so repeated calls
        // don't stack lights.
        if (null == onlyLight)
        {
            //直接创建光源
            GameObjectLight = new GameObject("onlyLight");

            Light light2 = GameObjectLight.AddComponent<Light>();
            light2.type = LightType.Directional;
            light2.intensity = 1f;
        }

        // Creates any missing committed slot as empty (ids -1) and any missing staging slot, then
        // copies the values field by field so the two arrays never share objects.
        for (int i = 0; i < nPosMax; ++i)
        {
            if (pkData[i] == null)
            {
                pkData[i] = new PkData();
                pkData[i].dbID = -1;
                pkData[i].heroID = -1;
                pkData[i].heroName = null;

            }
            if (tempPkDatas[i] == null)
            {
                tempPkDatas[i] = new PkData();
            }
            tempPkDatas[i].dbID = pkData[i].dbID;
            tempPkDatas[i].heroID = pkData[i].heroID;
            tempPkDatas[i].heroName = pkData[i].heroName;

        }
    }

	/// <summary>
	/// 清理物体下所有子对象
	/// </summary>
	/// <param name="obj">Object.</param>
	public void ClearAllChildren(GameObject obj){
		if(obj==null){return;}
		for(int i = 0; i < obj.transform.childCount ; ++i){
            NGUITools.Destroy(obj.transform.GetChild(i).gameObject);
		}
		// After the destroy requests, this unparents any children still under obj.
		obj.transform.DetachChildren();
	}
	/// <summary>
	/// 注册拖拽英雄时该方武魂的 dbid 和 英雄 id
	/// 注:这里预存左侧防守武魂的dbid 和英雄id 是为了知道拖拽到索引为 index 的位置时判断该WarModel的武魂信息
	/// </summary>
	/// <param name="index">WarModel模型在左侧会战点中的位置 0-3</param>
	/// <param name="data">武魂dbid和英雄id</param>
	public void SetPkLeftPlayerData(int index , PkData data)
	{
		// Out-of-range indexes are logged and leave everything unchanged. Only the staging slot is
		// written, and fields are copied, so the caller's data object is not kept.
		if (index < 0 || index >= nPosMax)
        {
            Debugger.Log("拖拽英雄的索引值超出0-3的范围 传入值为" + index);
            return;
        }
        tempPkDatas[index].dbID = data.dbID;

		string str = string.Format ("Set1111111111111111111111111111111111pkData[{0}].dbID = {1};", index, data.dbID);
		Debugger.Log (str);

        tempPkDatas[index].heroID = data.heroID;
        tempPkDatas[index].heroName =  data.heroName;
		
	}

	/// <summary>
	/// 获得拖拽某个位置上的武魂的信息 PkData
	/// </summary>
	/// <returns>The left player.</returns>
	/// <param name="index">获得左边强攻方战队索引处的拖拽上去的英雄DBID和ID</param>
	public PkData GetPkLeftPlayerData(int index)
	{
        if (index < 0 || index >= nPosMax)
        {
            Debugger.Log("拖拽英雄的索引值超出0-3的范围 传入值为" + index);
            return null;
        }
        // Returns the staging object itself, so changing it alters what SavePkData will commit.
        return tempPkDatas[index];

	}
	
	/// <summary>
	/// 点击确定则保存数据
	/// </summary>
	public void SavePkData()
	{
        // Copies all four staging slots into the committed array; both arrays must have been
        // filled by InitResWarData, or a null slot throws.
        for (int i = 0; i < nPosMax; i++ )
        {
            pkData[i].dbID = tempPkDatas[i].dbID;
            pkData[i].heroID = tempPkDatas[i].heroID;
            pkData[i].heroName = tempPkDatas[i].heroName;
        }

	}
    /// <summary>
    /// Returns the committed array itself, not a copy.
    /// </summary>
    public PkData[] GetPKData()
    {
        return pkData;
    }

    /// <summary>
    /// Tolerates a null array and null slots, which exist before InitResWarData first runs.
    /// </summary>
    public void clearPkData()
    {
        if (pkData != null)
        {
            for (int i = 0; i < pkData.Length; i++)
            {
                if (pkData[i] != null)
                {
                    pkData[i].dbID = -1;
                    pkData[i].heroID = -1;
                    pkData[i].heroName = null;
                }
            }
        }
    }
}
