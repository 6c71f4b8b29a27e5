/*
 * Singleton holding guild data for the UI: own guild info, member and message lists, random and
 * searched guilds, a page number and guild lists keyed by an int.
 */
using System.Xml.Serialization;
using System.Collections.Generic;
using UnityEngine;
using com.torlebex.xxjn.proto;

public class GuildMedol : Singleton<GuildMedol>
{
	//打开军团工会，货已经领取到了信息，并且没有打开过军团界面。true
	public bool isAlreadyGetAllGuild = false;
	public int currentPage;
	public GetUnionInfoReponse mineGuildInfo;
	public List<UnionMemberUnit> memberList;
	public List<MessageUnit> messageList;
	public List<SimpleUnionUnit> guildRandomList;
	public SimpleUnionUnit searchedGuild;
	public Dictionary<int, List<SimpleUnionUnit>> guildDic = new Dictionary<int, List<SimpleUnionUnit>>();
}
