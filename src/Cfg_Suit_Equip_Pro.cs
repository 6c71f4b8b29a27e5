using System;
using System.Globalization;
using com.torlebex.xxjn.proto;

/*
	Id	int	64位,预留
	suit_id	int	套装id
	parts_num	int	部件数量
	hp	float	生命值
	atk	float	攻击
	def	float	防御
	light_resist	float	光灭抗性
	crit	float	暴击
	dodge	float	闪避
	fire_range	float	射程
	move_speed	float	移速
	atk_speed	float	攻速
	crit_multi	float	暴击伤害
*/
public class Cfg_Suit_Equip_Pro
{
		 public int	id		;
		 public int	suit_id		;
		 public int	parts_num		;
		 public float	hp		;
		 public float	atk		;
		 public float	def		;
		 public float	light_resist		;
		 public float	crit		;
		 public float	dodge		;
		 public float	fire_range		;
		 public float	move_speed		;
		 public float	atk_speed		;
		 public float	crit_multi		;
	
		/// <summary>
		/// Three int columns come first, then ten floats. float.Parse uses the invariant culture, so
		/// values like 0.5 read the same in every locale.
		/// </summary>
		public Cfg_Suit_Equip_Pro (String[] arr)
		{
			id=int.Parse(arr[0]);
			suit_id=int.Parse(arr[1]);
			parts_num=int.Parse(arr[2]);
			hp=float.Parse(arr[3], CultureInfo.InvariantCulture);
			atk=float.Parse(arr[4], CultureInfo.InvariantCulture);
			def=float.Parse(arr[5], CultureInfo.InvariantCulture);
			light_resist=float.Parse(arr[6], CultureInfo.InvariantCulture);
			crit=float.Parse(arr[7], CultureInfo.InvariantCulture);
			dodge=float.Parse(arr[8], CultureInfo.InvariantCulture);
			fire_range=float.Parse(arr[9], CultureInfo.InvariantCulture);
			move_speed=float.Parse(arr[10], CultureInfo.InvariantCulture);
			atk_speed=float.Parse(arr[11], CultureInfo.InvariantCulture);
			crit_multi=float.Parse(arr[12], CultureInfo.InvariantCulture);
	
		}
	
	}
