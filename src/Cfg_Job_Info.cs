using System;
using com.torlebex.xxjn.proto;

/*
	Id	int	
	job	int	职业
	des	int	说明
*/
public class Cfg_Job_Info
{
		 public int	id		;
		 public String	job		;
		 public String	des		;
	
		/// <summary>
		/// The job and description columns hold text ids. Literal \n in the description becomes a
		/// line break.
		/// </summary>
		public Cfg_Job_Info (String[] arr)
		{
			id=int.Parse(arr[0]);
			job=GameTools.GetErrCodeText(int.Parse(arr[1]));
			des=GameTools.GetErrCodeText(int.Parse(arr[2])).Replace("\\n","\n");
	
		}
	
	}
