using System;
using com.torlebex.xxjn.proto;

/*
	Id	int	64位,预留
	part1Id	int	第一个部件id
	part2Id	int	第二个部件id
	part3Id	int	第三个部件id
	part4Id	int	第四个部件id
	part5Id	int	第五个部件id
	part6Id	int	第六个部件id
*/
public class Cfg_Suit_Equip
{
		 public int	id		;
		 public int	part1Id		;
		 public int	part2Id		;
		 public int	part3Id		;
		 public int	part4Id		;
		 public int	part5Id		;
		 public int	part6Id		;
	
		/// <summary>
		/// Reads seven int columns: the set id followed by the six part ids, in order.
		/// </summary>
		public Cfg_Suit_Equip (String[] arr)
		{
			id=int.Parse(arr[0]);
			part1Id=int.Parse(arr[1]);
			part2Id=int.Parse(arr[2]);
			part3Id=int.Parse(arr[3]);
			part4Id=int.Parse(arr[4]);
			part5Id=int.Parse(arr[5]);
			part6Id=int.Parse(arr[6]);
	
		}
	
	}
