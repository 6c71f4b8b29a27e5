/*
 * Parses a JSON server list into WsServerUnit records held by a singleton, copies them into
 * gameSever, and finds a server's position there. Init() clears all three fields. Init(string)
 * rebuilds wsServers, and rebuilds gameSever only when at least one entry was parsed.
 */
using System.Collections.Generic;
using SimpleJSON;
using UnityEngine;
using JNDebugger;
public class SelectServerData : Singleton<SelectServerData>
{
    public List<WsServerUnit> wsServers;
    public WsServerUnit curSelectServer;

    //微端版本服务器列表
    public List<WsServerUnit> gameSever;
    public SelectServerData()
    {

    }


    public void Init()
    {
		wsServers = null;
		curSelectServer =null;
		//微端版本服务器列表
		gameSever = null;
    }

	/// <summary>
	/// "server" : [ {"ip" : "192.168.2.205", "port": "2016", "sName" : "<c>#FF0000</c>内测服", "sId": "0", "state" : "1" }, {"ip" : "10.0.0.2","port": "3000","sName" : "外测服", "sId": "1","state" : "0" }]
	/// </summary>
	/// <param name="serverContent"></param>
    public void Init(string serverContent)
    {
		Debugger.Log(" serverContent " + serverContent);
		JSONNode N = JSONNode.Parse(serverContent);
		var servernodes = N["server"].AsArray;

		wsServers = new List<WsServerUnit>();

		 foreach (JSONNode node in servernodes) 
		 { 
		 		// Each numeric field is read as a string and passed to int.Parse, so a non-numeric
		 		// port, state, sId or activation_code throws and aborts the whole list. isNeedJHM
		 		// is true only when activation_code is 1.
		 		WsServerUnit unit = new WsServerUnit { 
				ip = (string)node["ip"],
				port = int.Parse((string)node["port"]), 
				sName = (string)node["sName"],
				state = int.Parse((string)node["state"]),
				sId = int.Parse((string)node["sId"]),
				isNeedJHM = (int.Parse((string)node["activation_code"]) == 1),
				ranking = (string)node["ranking"]
			};

		 		wsServers.Add (unit); 
		 }


		if(wsServers.Count>0)
		{
			gameSever = new List<WsServerUnit>();
		    for(int i=0;i<wsServers.Count;i++)
		    {
		    	gameSever.Add(wsServers[i]);
				Debugger.Log(" IP "+wsServers[i].ip+" Port "+wsServers[i].port);
		    }	
		}
    }
    public class WsServerUnit
    {
        public string ip;
        public int port;
        public string sName;
        public int state;
        public int sId;
        public bool isNeedJHM;
		public string ranking;

    }

	/// <summary>
	/// The comparison is by reference, so only unit objects taken from gameSever match. It returns
	/// -1 when the unit is absent.
	/// </summary>
	public int getGameIndex(WsServerUnit curGameServer)
	{
		for(int i=0;i<gameSever.Count;i++)
		{
			if(gameSever[i]==curGameServer)
			{
				return i;
			}
		}

	 	return -1;
	}

}
