using System;
using com.torlebex.xxjn.proto;

/*
	Id	int	64位,预留
	item_id	int	物品ID
	soul_id	int	魄ID
	per_num	int	每发放份数
	cost	int	战功花费
	num	int	物品数量
	unLockLevel	int	解锁等级
*/
public class Cfg_Guild_Store
{
		 public int	id		;
		 public int	item_id		;
		 public int	soul_id		;
		 public int	per_num		;
		 public int	cost		;
		 public int	num		;
		 public int	unLockLevel		;
	
		/// <summary>
		/// Needs seven int columns in the header order; extra columns are ignored.
		/// </summary>
		public Cfg_Guild_Store (String[] arr)
		{
			id=int.Parse(arr[0]);
			item_id=int.Parse(arr[1]);
			soul_id=int.Parse(arr[2]);
			per_num=int.Parse(arr[3]);
			cost=int.Parse(arr[4]);
			num=int.Parse(arr[5]);
			unLockLevel=int.Parse(arr[6]);
	
		}
	
	}
