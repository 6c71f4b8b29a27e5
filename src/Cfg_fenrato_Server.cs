using System;
using com.torlebex.xxjn.proto;

/*
	game_server_id	int	64位,预留
	server_id_fenrato	int	服务器id
*/
public class Cfg_fenrato_Server
{
		 public int	game_server_id		;
		 public int	server_id_fenrato		;
	
		/// <summary>
		/// Two int columns: the game server id, then its mapped server_id_fenrato.
		/// </summary>
		public Cfg_fenrato_Server (String[] arr)
		{
			game_server_id=int.Parse(arr[0]);
			server_id_fenrato=int.Parse(arr[1]);
	
		}
	
	}
