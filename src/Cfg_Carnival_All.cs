using System;
using com.torlebex.xxjn.proto;

/*
	Id	int	64位,预留
	condition1	int	达成需求：档位
	condition2	int	达成需求：人数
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
	item_5	int	物品
	item_5_num	int	个数
	score	int	狂欢积分
*/
public class Cfg_Carnival_All
{
		 public int	id		;
		 public int	condition1		;
    	 public int condition2;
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
		 public int	item_5		;
		 public int	item_5_num		;
		 public int	score		;
	
		/// <summary>
		/// One constructor serves two table layouts. Table 14 has no condition2 column, so the
		/// later columns sit one place to the left.
		/// </summary>
		public Cfg_Carnival_All (String[] arr,int tableNum)
		{
			int subtractI = 1;
			id = int.Parse(arr[0]);
			condition1=int.Parse(arr[1]);
			// Any tableNum other than 14 or 15 keeps the shift of 1 but leaves condition2 at 0.
			if (tableNum == 14)
			{
				 subtractI = 0;
				condition2 = -1;
			}
			else if (tableNum == 15)
			{
				subtractI = 1;
				condition2 = int.Parse(arr[2]);
			}
			// For example, gold is at arr[2] in table 14 and at arr[3] in table 15.
			gold=int.Parse(arr[2 + subtractI]);
			diamond=int.Parse(arr[3 + subtractI]);
			
			item_1=int.Parse(arr[4 + subtractI]);
			item_1_num=int.Parse(arr[5 + subtractI]);
			item_2=int.Parse(arr[6 + subtractI]);
			item_2_num=int.Parse(arr[7 + subtractI]);
			item_3=int.Parse(arr[8 + subtractI]);
			item_3_num=int.Parse(arr[9 + subtractI]);
			item_4=int.Parse(arr[10 + subtractI]);
			item_4_num=int.Parse(arr[11 + subtractI]);
			item_5=int.Parse(arr[12 + subtractI]);
			item_5_num = int.Parse(arr[13 + subtractI]);
            // Table 15 rows need 16 columns and table 14 rows need 15; shorter rows throw.
            score = int.Parse(arr[14 + subtractI]);
	
		}
	
	}
