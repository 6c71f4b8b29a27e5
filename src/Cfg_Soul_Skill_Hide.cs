using System;
using com.torlebex.xxjn.proto;

/*
	soul_id	int	魄ID
	soul_name	String	魄名字
	skill_type	int	技能类型
	type	int	隐藏魄 0 魄殿存在 1魄殿不存在
*/
public class Cfg_Soul_Skill_Hide
{
		 public int	soul_id		;
		 public String	soul_name		;
		 public int	skill_type		;
		 public int	type		;
	
		/// <summary>
		/// The name column holds a text id that is resolved here, not a literal name.
		/// </summary>
		public Cfg_Soul_Skill_Hide (String[] arr)
		{
			soul_id=int.Parse(arr[0]);
			soul_name=GameTools.GetErrCodeText(int.Parse(arr[1]));
			skill_type=int.Parse(arr[2]);
			type=int.Parse(arr[3]);
	
		}
	
	}
