// Stand-in for the game's server: the state it keeps, one role, and the messages built from it.
using System;
using System.Collections.Generic;
using com.torlebex.xxjn.proto;

/// <summary>
/// One role on one server. Item ids are rows of Data/cfg_item.txt, soul ids rows of Data/cfg_soul.txt.
/// </summary>
public class RoleState
{
    public int serverId = 1;

    public string serverName = "127.0.0.1";

    public long playerId = 1;

    public long id = 10001;

    public string name = "Tester";

    public int level = 5;

    public int exp = 120;

    public int gold = 15000;

    public int diamond = 300;

    public int energy = 60;

    public readonly List<CacheItem> items = new List<CacheItem>
    {
        new CacheItem { id = 1, itemId = 1001, num = 1, level = 1 },
        new CacheItem { id = 2, itemId = 2001, num = 5, level = 1 },
        new CacheItem { id = 3, itemId = 3001, num = 10, level = 1 },
    };

    public readonly List<CacheSoul> souls = new List<CacheSoul>
    {
        new CacheSoul { id = 101, soulId = 101, level = 1, quality = 2 },
        new CacheSoul { id = 102, soulId = 102, level = 1, quality = 2 },
    };

    /// <summary>The role's mothership, a row of Data/cfg_ship.txt.</summary>
    public readonly CacheShip ship = new CacheShip { id = 1, shipId = 1, level = 1, durable = 100, onBattle = 1 };

    /// <summary>The login reply (2001): the account and its role list.</summary>
    public LoginResponse LoginResponse(string token, string user)
    {
        LoginResponse response = new LoginResponse { token = token, player = new Player { playerId = playerId, user = user } };
        response.player.roler_lst.Add(new RoleUnit { role_id = id, role_name = name, server_name = serverName, level = level });
        return response;
    }

    /// <summary>The role info reply (2010).</summary>
    public Roler RoleInfo()
    {
        return new Roler { rolerId = id, guideStep = 1, chapterStarRec = "[]" };
    }

    /// <summary>
    /// The cache reply (2015) of one CacheDataType, all added (optType 1): ITEM carries the role
    /// (level, gold, diamonds), its items, its souls and its ship; the server keeps nothing of other types.
    /// </summary>
    public CacheResponse CacheResponse(int type)
    {
        CacheResponse response = new CacheResponse { type = type, tm = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds(), surplus_num = 0 };
        if (type == (int)CacheDataType.ITEM)
        {
            response.cache.Add(new CacheUnit
            {
                optType = 1,
                roler = new CacheRoler { nickname = name, level = level, exp = exp, gold = gold, diamond = diamond, energy = energy },
            });
            items.ForEach(item => response.cache.Add(new CacheUnit { optType = 1, item = item }));
            souls.ForEach(soul => response.cache.Add(new CacheUnit { optType = 1, soul = soul }));
            response.cache.Add(new CacheUnit { optType = 1, ship = ship });
        }
        return response;
    }

    /// <summary>The change of the role's name, pushed as a cache reply that patches it (optType 2).</summary>
    public CacheResponse NameChange()
    {
        CacheResponse response = new CacheResponse { tm = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds() };
        response.cache.Add(new CacheUnit { optType = 2, roler = new CacheRoler { nickname = name } });
        return response;
    }
}
