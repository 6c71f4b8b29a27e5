/*
 * Keeps the list of cheering friends and the chosen friend's id, and resolves one of that friend's
 * souls by database id; Init clears both.
 */
using com.lorlatra.battlemodule;
using com.torlebex.xxjn.proto;
using System.Collections.Generic;
using UnityEngine;

public class FightModel : Singleton<FightModel>
{
    public List<CheerFriendInfoUnit> zhuzheng_friends = null;
    public long curZhuZheng_friendbId = 0;

    public FightModel()
    {
    }

    public void Init()
    {
        zhuzheng_friends = null;
        curZhuZheng_friendbId = 0;
    }

    public SimpleSoulUnit GetFriendSoulId(long dbId)
    {
        // zhuzheng_friends must be set and contain the chosen friend. The method returns null when
        // no soul has the given id.
        var friend = zhuzheng_friends.Find(t => t.rid == curZhuZheng_friendbId);
        var find = friend.soulUnit.Find(t => t.soulDbId == dbId);
        return find;
    }
}
