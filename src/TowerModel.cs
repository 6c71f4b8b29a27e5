/*
 * Singleton tower state holding difficulty, reset count, node list and two JSON strings keyed by
 * hero dbId. battled maps a hero's id to a stored integer and marks whether that hero has fought.
 * downPropertyValue maps ids to another integer that downValue reads.
 */
using System.Collections.Generic;
using com.torlebex.xxjn.proto;
using SimpleJSON;
using UnityEngine;

public class TowerModel : Singleton<TowerModel> {

	public enum Cur_Difficulty
    {
		simple,
		nightmare
    }
    //剩余 重置层数
    public int leftResetNum;

	public Cur_Difficulty cur_Difficulty;
	//是否可以重置难度
	public bool canResetDiff;
    //霸者进行战斗
    public string battled;
    public string downPropertyValue;
	//九层塔数据
	public List<TowerNodeModel> nodes=new List<TowerNodeModel>();
    //初始化塔楼
    public int fight_tower_id=-1;
	public int cheerNum;

	/// <summary>
	/// Text ids 8075 and 8076 supply the labels for simple and nightmare; any other value gives an
	/// empty string.
	/// </summary>
	public string diff_Name {
		get
		{
			switch (cur_Difficulty) {
				case Cur_Difficulty.simple:return  GameTools.GetErrCodeText(8075);
				case Cur_Difficulty.nightmare:return  GameTools.GetErrCodeText(8076);
                default:return string.Empty;
			}
		}
	}

	public bool canReset { get { return leftResetNum > 0; } }

    public  void Init()
    {
       
    }
	
	//当前主角色 是否已经挑战
	public bool isJoinTower(long dbId)
	{
        // Key lookup in the battled JSON object, so only an exact hero dbId matches.
        if (string.IsNullOrEmpty(battled))
        {
            return false;
        }
        // A parse result that is not a JSON object becomes null here and counts as not joined.
        var jc = JSONClass.Parse(this.battled).AsObject;
        return jc != null && jc[dbId.ToString()] != null;
	}
	//当前主角色 是否挑战但是已经死亡
	public bool isJoinTower_ThenDead(long dbId)
	{
		JSONNode	nodes=JSONClass.Parse(this.battled);
		var jc=nodes.AsObject;
		if(jc[dbId.ToString()].AsInt<=0)
		{
			return true;
		}
		else
		{
			return false;
		}
	}
	/// <summary>
	/// Joined heroes return their stored battled value. Others get the sum of the first entries of
	/// the hero's attribute array and equipment extra attribute array, so 900 and 100 give 1000.
	/// </summary>
	public float tower_getCurHpFromJson(long dbId)
	{
		if(isJoinTower(dbId))
		{
			JSONNode	nodes=JSONClass.Parse(this.battled);
			var jc=nodes.AsObject;
			return jc[dbId.ToString()].AsInt;
		}
		else
		{
			return (float)GameMain.Instance.dataPool.getHeroAttribute(dbId, true)[0]+(float)GameMain.Instance.dataPool.getHeroEquipExternAttribute(dbId, true)[0];
		}
	}
    /// <summary>
    /// 当前下阵属性的值
    /// </summary>
    /// <param name="dbId"></param>
    /// <returns></returns>
    public int  downValue(long dbId)
    {
        JSONNode jsonNode = JSONClass.Parse(this.downPropertyValue);
        var o = jsonNode.AsObject;
        return o[dbId.ToString()].AsInt;
    }

}
