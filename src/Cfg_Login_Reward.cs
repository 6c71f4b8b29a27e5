using System;
using com.torlebex.xxjn.proto;

/*
	id	int	序号
	day	int	签到天数
	item1_type	int	物品1类型
	item1_id	int	物品1id
	item1_num	int	物品1数量
	item2_type	int	物品2类型
	item2_id	int	物品2id
	item2_num	int	物品2数量
	item3_type	int	物品3类型
	item3_id	int	物品3id
	item3_num	int	物品3数量
	item4_type	int	物品4类型
	item4_id	int	物品4id
	item4_num	int	物品4数量
	item5_type	int	物品5类型
	item5_id	int	物品5id
	item5_num	int	物品5数量
	item6_type	int	物品6类型
	item6_id	int	物品6id
	item6_num	int	物品6数量
	name	string	奖励名称
*/
public class Cfg_Login_Reward
{
		 public int	id		;
		 public int	day		;
		 public int	item1_type		;
		 public int	item1_id		;
		 public int	item1_num		;
		 public int	item2_type		;
		 public int	item2_id		;
		 public int	item2_num		;
		 public int	item3_type		;
		 public int	item3_id		;
		 public int	item3_num		;
		 public int	item4_type		;
		 public int	item4_id		;
		 public int	item4_num		;
		 public int	item5_type		;
		 public int	item5_id		;
		 public int	item5_num		;
		 public int	item6_type		;
		 public int	item6_id		;
		 public int	item6_num		;
		 public String	reward_name		;
	
		/// <summary>
		/// Needs 21 columns: id, day, six type-id-num triples, then a text id. For example,
		/// item3_type is at arr[8] because 2 + 2*3 = 8.
		/// </summary>
		public Cfg_Login_Reward (String[] arr)
		{
			id=int.Parse(arr[0]);
			day=int.Parse(arr[1]);
			item1_type=int.Parse(arr[2]);
			item1_id=int.Parse(arr[3]);
			item1_num=int.Parse(arr[4]);
			item2_type=int.Parse(arr[5]);
			item2_id=int.Parse(arr[6]);
			item2_num=int.Parse(arr[7]);
			item3_type=int.Parse(arr[8]);
			item3_id=int.Parse(arr[9]);
			item3_num=int.Parse(arr[10]);
			item4_type=int.Parse(arr[11]);
			item4_id=int.Parse(arr[12]);
			item4_num=int.Parse(arr[13]);
			item5_type=int.Parse(arr[14]);
			item5_id=int.Parse(arr[15]);
			item5_num=int.Parse(arr[16]);
			item6_type=int.Parse(arr[17]);
			item6_id=int.Parse(arr[18]);
			item6_num=int.Parse(arr[19]);
			// The last column is a text id; the reward name is the looked-up text, not the raw
			// column.
			reward_name=GameTools.GetErrCodeText(int.Parse(arr[20]));
	
		}
	
	}
