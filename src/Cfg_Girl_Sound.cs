using System;
using com.torlebex.xxjn.proto;

/*
	Id	int	64位,预留
	girl_id	int	偶像
	pos	int	序号
	sound	string	音频id
*/
public class Cfg_Girl_Sound
{
		 public int	id		;
		 public int	girl_id		;
		 public int	pos		;
		 public String	sound		;
	
		/// <summary>
		/// The sound id is kept as raw text, not parsed.
		/// </summary>
		public Cfg_Girl_Sound (String[] arr)
		{
			id=int.Parse(arr[0]);
			girl_id=int.Parse(arr[1]);
			pos=int.Parse(arr[2]);
			sound=arr[3];
	
		}
	
	}
