using System;
using com.torlebex.xxjn.proto;

/*
	Id	int	64位,预留
	attack_min	int	攻击下限
	attack_max	int	攻击上限
	health_min	int	生命下限
	health_max	int	生命上限
	defense_min	int	防御下限
	defense_max	int	防御上限
	light_def_min	int	光灭抗性下限
	light_def_max	int	光灭抗性上限
	gold	int	金币
	diamond	int	钻石
*/
public class Cfg_Refactoring_Attribute
{
		 public int	id		;
		 public int	attack_min		;
		 public int	attack_max		;
		 public int	health_min		;
		 public int	health_max		;
		 public int	defense_min		;
		 public int	defense_max		;
		 public int	light_def_min		;
		 public int	light_def_max		;
		 public int	gold		;
		 public int	diamond		;
	
		/// <summary>
		/// Eleven int columns: min and max pairs for four stats, then the gold and diamond prices.
		/// </summary>
		public Cfg_Refactoring_Attribute (String[] arr)
		{
			id=int.Parse(arr[0]);
			attack_min=int.Parse(arr[1]);
			attack_max=int.Parse(arr[2]);
			health_min=int.Parse(arr[3]);
			health_max=int.Parse(arr[4]);
			defense_min=int.Parse(arr[5]);
			defense_max=int.Parse(arr[6]);
			light_def_min=int.Parse(arr[7]);
			light_def_max=int.Parse(arr[8]);
			gold=int.Parse(arr[9]);
			diamond=int.Parse(arr[10]);
	
		}
	
	}
