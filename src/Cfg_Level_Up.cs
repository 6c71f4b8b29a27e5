using System;
using com.torlebex.xxjn.proto;

/*
	Id	int	档位
	level	int	等级
	gold	int	金币
	diamond	int	钻石
	item_1	int	物品
	item_1_num	int	个数
	item_2	int	物品
	item_2_num	int	个数
	item_3	int	物品
	item_3_num	int	个数
	item_4	int	物品
	item_4_num	int	个数
*/
public class Cfg_Level_Up
{
		 public int	id		;
		 public int	level		;
		 public int	gold		;
		 public int	diamond		;
		 public int	item_1		;
		 public int	item_1_num		;
		 public int	item_2		;
		 public int	item_2_num		;
		 public int	item_3		;
		 public int	item_3_num		;
		 public int	item_4		;
		 public int	item_4_num		;
	
		/// <summary>
		/// Takes 12 integer columns in header order; a short row throws IndexOutOfRangeException.
		/// </summary>
		public Cfg_Level_Up (String[] arr)
		{
			id=int.Parse(arr[0]);
			level=int.Parse(arr[1]);
			gold=int.Parse(arr[2]);
			diamond=int.Parse(arr[3]);
			item_1=int.Parse(arr[4]);
			item_1_num=int.Parse(arr[5]);
			item_2=int.Parse(arr[6]);
			item_2_num=int.Parse(arr[7]);
			item_3=int.Parse(arr[8]);
			item_3_num=int.Parse(arr[9]);
			item_4=int.Parse(arr[10]);
			item_4_num=int.Parse(arr[11]);
	
		}
	
	}
