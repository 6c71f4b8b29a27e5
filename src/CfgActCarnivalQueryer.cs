/// <summary>
/// Carnival configuration rows: each constructor takes one table row as a string array and parses
/// its cells by fixed position into public fields, with no checks beyond what int.Parse enforces.
/// Most types share one reward layout of gold, diamond and five item/count pairs, placed after one
/// or two condition columns, and each extra condition column shifts every later index by one. Text
/// cells hold integers that are passed to GameTools.GetErrCodeText, and the returned string is what
/// gets stored. A short row throws IndexOutOfRangeException and a non-numeric cell throws
/// FormatException, so the caller gets no object for that row.
/// </summary>
public class CfgActCarnivalVo_1  {
	public int id;
	public int type;
    public string name;
	public int time;

	/// <summary>
	/// Expects at least four columns: id, type, a text key for name, and time. Any columns past
	/// index 3 are ignored.
	/// </summary>
	public CfgActCarnivalVo_1 (string[] arr) {
		id = int.Parse (arr[0]);
		type = int.Parse (arr[1]);
        // The cell is an integer key, not display text; a non-numeric value throws FormatException
        // before GameTools.GetErrCodeText is reached.
        name = GameTools.GetErrCodeText(int.Parse(arr[2]));
        time = int.Parse (arr[3]);
	}
}

public class CfgActCarnivalVo_2  {
	public int id;
    public string name;
    public int carnival_1_id;

	/// <summary>
	/// Three columns: id, a text key, and carnival_1_id, which is parsed as a plain integer with no
	/// check that a matching row exists.
	/// </summary>
	public CfgActCarnivalVo_2 (string[] arr) {
		id = int.Parse (arr[0]);
        name = GameTools.GetErrCodeText(int.Parse(arr[1]));
        carnival_1_id = int.Parse (arr[2]);
	}
}

public class CfgActCarnivalVo_final  {
	public int id;
	public int spot;
	public int item_id;
	public int item_num;

	/// <summary>
	/// Four integer columns in order id, spot, item_id and item_num; the row {"3","40","1001","5"}
	/// gives spot 40, item_id 1001 and item_num 5.
	/// </summary>
	public CfgActCarnivalVo_final (string[] arr) {
		id = int.Parse (arr[0]);
		spot = int.Parse (arr[1]);
		item_id = int.Parse (arr[2]);
		item_num = int.Parse (arr[3]);
	}
}

//竞技场挑战次数奖励
public class Cfg_carnival_arena_atk_num_Vo  {
	public int id;
	public int num;
	public int gold;
	public int diamond;
	public int item_1;
	public int item_1_num;
	public int item_2;
	public int item_2_num;
	public int item_3;
	public int item_3_num;
	public int item_4;
	public int item_4_num;
	public int item_5;
	public int item_5_num;

	/// <summary>
	/// Fourteen columns: id, num, gold and diamond, then five item/count pairs at indices 4–13.
	/// item_k sits at index 2k+2 and its count at 2k+3, so for k = 5 that is indices 12 and 13.
	/// </summary>
	public Cfg_carnival_arena_atk_num_Vo (string[] arr) {
		id = int.Parse (arr[0]);
		num = int.Parse (arr[1]);
		gold = int.Parse (arr[2]);
		diamond = int.Parse (arr[3]);
		item_1 = int.Parse (arr[4]);
		item_1_num = int.Parse (arr[5]);
		item_2 = int.Parse (arr[6]);
		item_2_num = int.Parse (arr[7]);
		item_3 = int.Parse (arr[8]);
		item_3_num = int.Parse (arr[9]);
		item_4 = int.Parse (arr[10]);
		item_4_num = int.Parse (arr[11]);
		item_5 = int.Parse (arr[12]);
		item_5_num = int.Parse (arr[13]);
	}
}

//竞技场排名奖励
public class Cfg_carnival_arena_top_rank_Vo  {
	public int id;
	public int rank;
	public int gold;
	public int diamond;
	public int item_1;
	public int item_1_num;
	public int item_2;
	public int item_2_num;
	public int item_3;
	public int item_3_num;
	public int item_4;
	public int item_4_num;
	public int item_5;
	public int item_5_num;

	/// <summary>
	/// Same fourteen-column layout as Cfg_carnival_arena_atk_num_Vo, with rank in column 1 where
	/// that type has num.
	/// </summary>
	public Cfg_carnival_arena_top_rank_Vo (string[] arr) {
		id = int.Parse (arr[0]);
		rank = int.Parse (arr[1]);
		gold = int.Parse (arr[2]);
		diamond = int.Parse (arr[3]);
		item_1 = int.Parse (arr[4]);
		item_1_num = int.Parse (arr[5]);
		item_2 = int.Parse (arr[6]);
		item_2_num = int.Parse (arr[7]);
		item_3 = int.Parse (arr[8]);
		item_3_num = int.Parse (arr[9]);
		item_4 = int.Parse (arr[10]);
		item_4_num = int.Parse (arr[11]);
		item_5 = int.Parse (arr[12]);
		item_5_num = int.Parse (arr[13]);
	}
}


//竞技场胜利次数奖励
public class Cfg_carnival_arena_win_num_Vo  {
	public int id;
	public int num;
	public int gold;
	public int diamond;
	public int item_1;
	public int item_1_num;
	public int item_2;
	public int item_2_num;
	public int item_3;
	public int item_3_num;
	public int item_4;
	public int item_4_num;
	public int item_5;
	public int item_5_num;

	/// <summary>
	/// Fourteen columns, with num in column 1 and the rewards in columns 2–13.
	/// </summary>
	public Cfg_carnival_arena_win_num_Vo (string[] arr) {
		id = int.Parse (arr[0]);
		num = int.Parse (arr[1]);
		gold = int.Parse (arr[2]);
		diamond = int.Parse (arr[3]);
		item_1 = int.Parse (arr[4]);
		item_1_num = int.Parse (arr[5]);
		item_2 = int.Parse (arr[6]);
		item_2_num = int.Parse (arr[7]);
		item_3 = int.Parse (arr[8]);
		item_3_num = int.Parse (arr[9]);
		item_4 = int.Parse (arr[10]);
		item_4_num = int.Parse (arr[11]);
		item_5 = int.Parse (arr[12]);
		item_5_num = int.Parse (arr[13]);
	}
}

//困难副本_通关奖励
public class Cfg_carnival_ectype_hard_pass_Vo  {
	public int id;
	public int ectype_id;
	public int gold;
	public int diamond;
	public int item_1;
	public int item_1_num;
	public int item_2;
	public int item_2_num;
	public int item_3;
	public int item_3_num;
	public int item_4;
	public int item_4_num;
	public int item_5;
	public int item_5_num;

	/// <summary>
	/// Column 1 is ectype_id, parsed as an integer; the reward columns follow the 2–13 layout.
	/// </summary>
	public Cfg_carnival_ectype_hard_pass_Vo (string[] arr) {
		id = int.Parse (arr[0]);
		ectype_id = int.Parse (arr[1]);
		gold = int.Parse (arr[2]);
		diamond = int.Parse (arr[3]);
		item_1 = int.Parse (arr[4]);
		item_1_num = int.Parse (arr[5]);
		item_2 = int.Parse (arr[6]);
		item_2_num = int.Parse (arr[7]);
		item_3 = int.Parse (arr[8]);
		item_3_num = int.Parse (arr[9]);
		item_4 = int.Parse (arr[10]);
		item_4_num = int.Parse (arr[11]);
		item_5 = int.Parse (arr[12]);
		item_5_num = int.Parse (arr[13]);
	}
}


//副本_通关奖励
public class Cfg_carnival_ectype_pass_Vo  {
	public int id;
	public int ectype_id;
	public int gold;
	public int diamond;
	public int item_1;
	public int item_1_num;
	public int item_2;
	public int item_2_num;
	public int item_3;
	public int item_3_num;
	public int item_4;
	public int item_4_num;
	public int item_5;
	public int item_5_num;

	/// <summary>
	/// Same fourteen-column layout as the hard variant, with ectype_id in column 1.
	/// </summary>
	public Cfg_carnival_ectype_pass_Vo (string[] arr) {
		id = int.Parse (arr[0]);
		ectype_id = int.Parse (arr[1]);
		gold = int.Parse (arr[2]);
		diamond = int.Parse (arr[3]);
		item_1 = int.Parse (arr[4]);
		item_1_num = int.Parse (arr[5]);
		item_2 = int.Parse (arr[6]);
		item_2_num = int.Parse (arr[7]);
		item_3 = int.Parse (arr[8]);
		item_3_num = int.Parse (arr[9]);
		item_4 = int.Parse (arr[10]);
		item_4_num = int.Parse (arr[11]);
		item_5 = int.Parse (arr[12]);
		item_5_num = int.Parse (arr[13]);
	}
}


//达到n个指定品质的装备
public class Cfg_carnival_equip_quality_num_Vo  {
	public int id;
	public int num;
	public int quality;
	public int gold;
	public int diamond;
	public int item_1;
	public int item_1_num;
	public int item_2;
	public int item_2_num;
	public int item_3;
	public int item_3_num;
	public int item_4;
	public int item_4_num;
	public int item_5;
	public int item_5_num;

	/// <summary>
	/// Fifteen columns: the extra quality column at index 2 pushes gold to 3 and diamond to 4.
	/// item_k moves to 2k+3 and its count to 2k+4, so item_5_num is read from index 14, and a
	/// fourteen-column row throws IndexOutOfRangeException here.
	/// </summary>
	public Cfg_carnival_equip_quality_num_Vo (string[] arr) {
		id = int.Parse (arr[0]);
		num = int.Parse (arr[1]);
		quality = int.Parse (arr[2]);
		gold = int.Parse (arr[3]);
		diamond = int.Parse (arr[4]);
		item_1 = int.Parse (arr[5]);
		item_1_num = int.Parse (arr[6]);
		item_2 = int.Parse (arr[7]);
		item_2_num = int.Parse (arr[8]);
		item_3 = int.Parse (arr[9]);
		item_3_num = int.Parse (arr[10]);
		item_4 = int.Parse (arr[11]);
		item_4_num = int.Parse (arr[12]);
		item_5 = int.Parse (arr[13]);
		item_5_num = int.Parse (arr[14]);
	}
}

//达到n个指定品质，强化>=m级的装备
public class Cfg_carnival_equip_quality_strength_num_Vo  {
	public int id;
	public int num;
	public int quality;
	public int gold;
	public int diamond;
	public int item_1;
	public int item_1_num;
	public int item_2;
	public int item_2_num;
	public int item_3;
	public int item_3_num;
	public int item_4;
	public int item_4_num;
	public int item_5;
	public int item_5_num;

	/// <summary>
	/// Same fifteen-column layout as Cfg_carnival_equip_quality_num_Vo: num, then quality, then
	/// gold at index 3.
	/// </summary>
	public Cfg_carnival_equip_quality_strength_num_Vo (string[] arr) {
		id = int.Parse (arr[0]);
		num = int.Parse (arr[1]);
		quality = int.Parse (arr[2]);
		gold = int.Parse (arr[3]);
		diamond = int.Parse (arr[4]);
		item_1 = int.Parse (arr[5]);
		item_1_num = int.Parse (arr[6]);
		item_2 = int.Parse (arr[7]);
		item_2_num = int.Parse (arr[8]);
		item_3 = int.Parse (arr[9]);
		item_3_num = int.Parse (arr[10]);
		item_4 = int.Parse (arr[11]);
		item_4_num = int.Parse (arr[12]);
		item_5 = int.Parse (arr[13]);
		item_5_num = int.Parse (arr[14]);
	}
}


//远征战报 胜利奖励
public class Cfg_carnival_expedition_Vo  {
	public int id;
	public int num;
	public int gold;
	public int diamond;
	public int item_1;
	public int item_1_num;
	public int item_2;
	public int item_2_num;
	public int item_3;
	public int item_3_num;
	public int item_4;
	public int item_4_num;
	public int item_5;
	public int item_5_num;

	/// <summary>
	/// Fourteen-column layout, with num in column 1.
	/// </summary>
	public Cfg_carnival_expedition_Vo (string[] arr) {
		id = int.Parse (arr[0]);
		num = int.Parse (arr[1]);
		gold = int.Parse (arr[2]);
		diamond = int.Parse (arr[3]);
		item_1 = int.Parse (arr[4]);
		item_1_num = int.Parse (arr[5]);
		item_2 = int.Parse (arr[6]);
		item_2_num = int.Parse (arr[7]);
		item_3 = int.Parse (arr[8]);
		item_3_num = int.Parse (arr[9]);
		item_4 = int.Parse (arr[10]);
		item_4_num = int.Parse (arr[11]);
		item_5 = int.Parse (arr[12]);
		item_5_num = int.Parse (arr[13]);
	}
}

//远征军_胜利奖励
public class Cfg_carnival_forces_war_win_Vo  {
	public int id;
	public int num;
	public int gold;
	public int diamond;
	public int sdf;
	public int item_1;
	public int item_1_num;
	public int item_2;
	public int item_2_num;
	public int item_3;
	public int item_3_num;
	public int item_4;
	public int item_4_num;
	public int item_5;
	public int item_5_num;

	/// <summary>
	/// Parses fourteen columns: id, num, gold and diamond fill indices 0–3, and the item pairs fill
	/// 4–13.
	/// </summary>
	public Cfg_carnival_forces_war_win_Vo (string[] arr) {
		id = int.Parse (arr[0]);
		num = int.Parse (arr[1]);
		gold = int.Parse (arr[2]);
		diamond = int.Parse (arr[3]);
		item_1 = int.Parse (arr[4]);
		item_1_num = int.Parse (arr[5]);
		item_2 = int.Parse (arr[6]);
		item_2_num = int.Parse (arr[7]);
		item_3 = int.Parse (arr[8]);
		item_3_num = int.Parse (arr[9]);
		item_4 = int.Parse (arr[10]);
		item_4_num = int.Parse (arr[11]);
		item_5 = int.Parse (arr[12]);
		item_5_num = int.Parse (arr[13]);
	}
}


//获得强化材料N个
public class Cfg_carnival_get_strength_material_Vo  {
	public int id;
	public int item_id;
	public int num;
	public int gold;
	public int diamond;
	public int item_1;
	public int item_1_num;
	public int item_2;
	public int item_2_num;
	public int item_3;
	public int item_3_num;
	public int item_4;
	public int item_4_num;
	public int item_5;
	public int item_5_num;

	/// <summary>
	/// Fifteen columns: item_id at index 1 and num at index 2 come before gold, so the rewards
	/// start one column later than in the fourteen-column types.
	/// </summary>
	public Cfg_carnival_get_strength_material_Vo (string[] arr) {
		id = int.Parse (arr[0]);
		item_id = int.Parse (arr[1]);
		num = int.Parse (arr[2]);
		gold = int.Parse (arr[3]);
		diamond = int.Parse (arr[4]);
		item_1 = int.Parse (arr[5]);
		item_1_num = int.Parse (arr[6]);
		item_2 = int.Parse (arr[7]);
		item_2_num = int.Parse (arr[8]);
		item_3 = int.Parse (arr[9]);
		item_3_num = int.Parse (arr[10]);
		item_4 = int.Parse (arr[11]);
		item_4_num = int.Parse (arr[12]);
		item_5 = int.Parse (arr[13]);
		item_5_num = int.Parse (arr[14]);
	}
}


//角色等级
public class Cfg_carnival_role_level_Vo  {
	public int id;
	public int level;
	public int gold;
	public int diamond;
	public int item_1;
	public int item_1_num;
	public int item_2;
	public int item_2_num;
	public int item_3;
	public int item_3_num;
	public int item_4;
	public int item_4_num;
	public int item_5;
	public int item_5_num;

	/// <summary>
	/// level is in column 1, followed by the fourteen-column reward layout.
	/// </summary>
	public Cfg_carnival_role_level_Vo (string[] arr) {
		id = int.Parse (arr[0]);
		level = int.Parse (arr[1]);
		gold = int.Parse (arr[2]);
		diamond = int.Parse (arr[3]);
		item_1 = int.Parse (arr[4]);
		item_1_num = int.Parse (arr[5]);
		item_2 = int.Parse (arr[6]);
		item_2_num = int.Parse (arr[7]);
		item_3 = int.Parse (arr[8]);
		item_3_num = int.Parse (arr[9]);
		item_4 = int.Parse (arr[10]);
		item_4_num = int.Parse (arr[11]);
		item_5 = int.Parse (arr[12]);
		item_5_num = int.Parse (arr[13]);
	}
}


//上阵达到n个指定品质的魂魄
public class Cfg_carnival_soul_quality_num_Vo  {
	public int id;
	public int num;
	public int quality;
	public int gold;
	public int diamond;
	public int item_1;
	public int item_1_num;
	public int item_2;
	public int item_2_num;
	public int item_3;
	public int item_3_num;
	public int item_4;
	public int item_4_num;
	public int item_5;
	public int item_5_num;

	/// <summary>
	/// Fifteen-column layout: num, then quality, then the rewards from index 3.
	/// </summary>
	public Cfg_carnival_soul_quality_num_Vo (string[] arr) {
		id = int.Parse (arr[0]);
		num = int.Parse (arr[1]);
		quality = int.Parse (arr[2]);
		gold = int.Parse (arr[3]);
		diamond = int.Parse (arr[4]);
		item_1 = int.Parse (arr[5]);
		item_1_num = int.Parse (arr[6]);
		item_2 = int.Parse (arr[7]);
		item_2_num = int.Parse (arr[8]);
		item_3 = int.Parse (arr[9]);
		item_3_num = int.Parse (arr[10]);
		item_4 = int.Parse (arr[11]);
		item_4_num = int.Parse (arr[12]);
		item_5 = int.Parse (arr[13]);
		item_5_num = int.Parse (arr[14]);
	}
}


//魂魄_魂技能解锁
public class Cfg_carnival_soul_skill_unlock_Vo  {
	public int id;
	public int soul_num;
	public int soul_skill_num;
	public int gold;
	public int diamond;
	public int item_1;
	public int item_1_num;
	public int item_2;
	public int item_2_num;
	public int item_3;
	public int item_3_num;
	public int item_4;
	public int item_4_num;
	public int item_5;
	public int item_5_num;

	/// <summary>
	/// The two condition columns, soul_num and soul_skill_num, take indices 1 and 2, so this row
	/// needs fifteen columns.
	/// </summary>
	public Cfg_carnival_soul_skill_unlock_Vo (string[] arr) {
		id = int.Parse (arr[0]);
		soul_num = int.Parse (arr[1]);
		soul_skill_num = int.Parse (arr[2]);
		gold = int.Parse (arr[3]);
		diamond = int.Parse (arr[4]);
		item_1 = int.Parse (arr[5]);
		item_1_num = int.Parse (arr[6]);
		item_2 = int.Parse (arr[7]);
		item_2_num = int.Parse (arr[8]);
		item_3 = int.Parse (arr[9]);
		item_3_num = int.Parse (arr[10]);
		item_4 = int.Parse (arr[11]);
		item_4_num = int.Parse (arr[12]);
		item_5 = int.Parse (arr[13]);
		item_5_num = int.Parse (arr[14]);
	}
}


//魂角色_技能升级次数
public class Cfg_carnival_soul_skill_up_num_Vo  {
	public int id;
	public int skill_up_num;
	public int gold;
	public int diamond;
	public int item_1;
	public int item_1_num;
	public int item_2;
	public int item_2_num;
	public int item_3;
	public int item_3_num;
	public int item_4;
	public int item_4_num;
	public int item_5;
	public int item_5_num;

	/// <summary>
	/// skill_up_num is in column 1 and the rewards are in columns 2–13.
	/// </summary>
	public Cfg_carnival_soul_skill_up_num_Vo (string[] arr) {
		id = int.Parse (arr[0]);
		skill_up_num = int.Parse (arr[1]);
		gold = int.Parse (arr[2]);
		diamond = int.Parse (arr[3]);
		item_1 = int.Parse (arr[4]);
		item_1_num = int.Parse (arr[5]);
		item_2 = int.Parse (arr[6]);
		item_2_num = int.Parse (arr[7]);
		item_3 = int.Parse (arr[8]);
		item_3_num = int.Parse (arr[9]);
		item_4 = int.Parse (arr[10]);
		item_4_num = int.Parse (arr[11]);
		item_5 = int.Parse (arr[12]);
		item_5_num = int.Parse (arr[13]);
	}
}

//试炼塔 胜利奖励
public class Cfg_carnival_tower_win_Vo  {
	public int id;
	public int num;
	public int gold;
	public int diamond;
	public int item_1;
	public int item_1_num;
	public int item_2;
	public int item_2_num;
	public int item_3;
	public int item_3_num;
	public int item_4;
	public int item_4_num;
	public int item_5;
	public int item_5_num;

	/// <summary>
	/// Fourteen columns, with num in column 1.
	/// </summary>
	public Cfg_carnival_tower_win_Vo (string[] arr) {
		id = int.Parse (arr[0]);
		num = int.Parse (arr[1]);
		gold = int.Parse (arr[2]);
		diamond = int.Parse (arr[3]);
		item_1 = int.Parse (arr[4]);
		item_1_num = int.Parse (arr[5]);
		item_2 = int.Parse (arr[6]);
		item_2_num = int.Parse (arr[7]);
		item_3 = int.Parse (arr[8]);
		item_3_num = int.Parse (arr[9]);
		item_4 = int.Parse (arr[10]);
		item_4_num = int.Parse (arr[11]);
		item_5 = int.Parse (arr[12]);
		item_5_num = int.Parse (arr[13]);
	}
}


//最后一天 得分大于X时奖励 
public class Cfg_carnival_final  {
	public int id;
	public int score;
	public int gold;
	public int diamond;
	public int item_1;
	public int item_1_num;
	public int item_2;
	public int item_2_num;
	public int item_3;
	public int item_3_num;
	public int item_4;
	public int item_4_num;
	public int item_5;
	public int item_5_num;
    public string desc;

    /// <summary>
    /// Fifteen columns: score, the shared rewards in columns 2–13, then a text key at index 14 for
    /// desc. Unlike the other reward rows, building this one also calls GameTools.GetErrCodeText
    /// after all the integers are parsed.
    /// </summary>
    public Cfg_carnival_final(string[] arr) {
		id = int.Parse (arr[0]);
		score = int.Parse (arr[1]);
		gold = int.Parse (arr[2]);
		diamond = int.Parse (arr[3]);
		item_1 = int.Parse (arr[4]);
		item_1_num = int.Parse (arr[5]);
		item_2 = int.Parse (arr[6]);
		item_2_num = int.Parse (arr[7]);
		item_3 = int.Parse (arr[8]);
		item_3_num = int.Parse (arr[9]);
		item_4 = int.Parse (arr[10]);
		item_4_num = int.Parse (arr[11]);
		item_5 = int.Parse (arr[12]);
		item_5_num = int.Parse (arr[13]);

        desc = GameTools.GetErrCodeText(int.Parse(arr[14]));
	}
}
