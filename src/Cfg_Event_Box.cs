using System;
using com.torlebex.xxjn.proto;

/*
	Id	int	64位,预留
	event_id	int	活动ID
	box_id	int	宝箱ID
	open_condition	int	开启条件
	item_type_1	int	物品类型
	item_id_1	int	物品id
	item_num_1	int	物品数量
	item_type_2	int	物品类型
	item_id_2	int	物品id
	item_num_2	int	物品数量
	item_type_3	int	物品类型
	item_id_3	int	物品id
	item_num_3	int	物品数量
	item_type_4	int	物品类型
	item_id_4	int	物品id
	item_num_4	int	物品数量
*/
public class Cfg_Event_Box
{
		 public int	id		;
		 public int	event_id		;
		 public int	box_id		;
		 public int	open_condition		;
		 public int	item_type_1		;
		 public int	item_id_1		;
		 public int	item_num_1		;
		 public int	item_type_2		;
		 public int	item_id_2		;
		 public int	item_num_2		;
		 public int	item_type_3		;
		 public int	item_id_3		;
		 public int	item_num_3		;
		 public int	item_type_4		;
		 public int	item_id_4		;
		 public int	item_num_4		;
	
		/// <summary>
		/// Needs 16 int columns. After the four header values, each of the four rewards takes three
		/// columns: type, id, num.
		/// </summary>
		public Cfg_Event_Box (String[] arr)
		{
			id=int.Parse(arr[0]);
			event_id=int.Parse(arr[1]);
			box_id=int.Parse(arr[2]);
			open_condition=int.Parse(arr[3]);
			item_type_1=int.Parse(arr[4]);
			item_id_1=int.Parse(arr[5]);
			item_num_1=int.Parse(arr[6]);
			item_type_2=int.Parse(arr[7]);
			item_id_2=int.Parse(arr[8]);
			item_num_2=int.Parse(arr[9]);
			item_type_3=int.Parse(arr[10]);
			item_id_3=int.Parse(arr[11]);
			item_num_3=int.Parse(arr[12]);
			item_type_4=int.Parse(arr[13]);
			item_id_4=int.Parse(arr[14]);
			item_num_4=int.Parse(arr[15]);
	
		}
	
	}
