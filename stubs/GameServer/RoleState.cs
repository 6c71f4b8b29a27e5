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

    /// <summary>Buys of gold and of energy left today: cfg_vip's gold_buy_num and energy_buy_num at VIP 0.</summary>
    public int goldBuyNum = 3, energyBuyNum = 3;

    /// <summary>Renames done; SetNamePanel counts a rename free while it is 2 or less.</summary>
    public int changeNames = 0;

    /// <summary>The diamonds a rename costs once it is not free: cfg_const_client id 85, the sum SetNamePanel checks.</summary>
    public int renameCost = 100;

    /// <summary>The login reward: the rows of Data/cfg_login_reward.txt received, and the login days.</summary>
    public readonly List<int> loginRewardReceived = new List<int>();

    public int loginDays = 1;

    /// <summary>When the role was made, in the server's seconds (a new role: now).</summary>
    public int createTime = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();

    public readonly List<CacheItem> items = new List<CacheItem>
    {
        new CacheItem { id = 1, itemId = 1001, num = 1, level = 1 },
        new CacheItem { id = 2, itemId = 2001, num = 5, level = 1 },
        new CacheItem { id = 3, itemId = 3001, num = 10, level = 1 },
    };

    public readonly List<CacheSoul> souls = new List<CacheSoul>
    {
        new CacheSoul { id = 101, soulId = 101, level = 1, quality = 2, equips = "0,0,0,0,0,0" },
        new CacheSoul { id = 102, soulId = 102, level = 1, quality = 2, equips = "0,0,0,0,0,0" },
    };

    /// <summary>
    /// The role's mothership, a row of Data/cfg_ship.txt, with empty slots: 8 equipment slots and 4
    /// skill slots (cfg_ship_const), of which level 1 unlocks the first (cfg_ship_unlock).
    /// </summary>
    public readonly CacheShip ship = new CacheShip { id = 1, shipId = 1, level = 1, durable = 100, onBattle = 1 };

    public RoleState()
    {
        ship.equipId.AddRange(new long[8]);
        ship.skillFieldUnlock.AddRange(new[] { 1, 0, 0, 0 });
        ship.skillId.AddRange(new long[4]);
    }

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
        return new Roler { rolerId = id, guideStep = 1, chapterStarRec = "[]", createTime = createTime };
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
                roler = new CacheRoler
                {
                    nickname = name, level = level, exp = exp, gold = gold, diamond = diamond, energy = energy,
                    goldBuyNum = goldBuyNum, energyBuyNum = energyBuyNum, change_names = changeNames,
                    exchange_code_is_open = new ExchangeCodeState { exchange_code_state = true },
                    login_reward_can_receive_id = loginRewardReceived.Count + 1,
                },
            });
            items.ForEach(item => response.cache.Add(new CacheUnit { optType = 1, item = item }));
            souls.ForEach(soul => response.cache.Add(new CacheUnit { optType = 1, soul = soul }));
            response.cache.Add(new CacheUnit { optType = 1, ship = ship });
        }
        return response;
    }

    /// <summary>
    /// A rename (17): an empty name is refused; the renames SetNamePanel counts free (change_names
    /// 2 or less) cost nothing, the others cost renameCost diamonds and are refused when the role
    /// has fewer. Gives the error, or 0 and the cache change (optType 2) of name, count and diamonds.
    /// </summary>
    public Errcode Rename(string nickname, out CacheResponse change)
    {
        change = null;
        int cost = changeNames > 2 ? renameCost : 0;
        if (string.IsNullOrWhiteSpace(nickname))
        {
            return Errcode.ROLE_NICKNAME_ILLEGAL;
        }
        if (diamond < cost)
        {
            return Errcode.ROLE_DIAMOND_NOT_ENOUGH;
        }
        name = nickname;
        changeNames++;
        diamond -= cost;
        change = new CacheResponse { tm = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds() };
        change.cache.Add(new CacheUnit { optType = 2, roler = new CacheRoler { nickname = name, change_names = changeNames, diamond = diamond } });
        return 0;
    }

    /// <summary>Adds to the role's gold (a negative sum spends it): the cache change (optType 2) that tells the client.</summary>
    public CacheUnit GoldChange(int add)
    {
        gold += add;
        return new CacheUnit { optType = 2, roler = new CacheRoler { gold = gold } };
    }

    /// <summary>The login reward's state (reply 2359): the ids received, as the JSON array the client parses.</summary>
    public GetLoginRewardInfoResponse LoginRewardInfo()
    {
        return new GetLoginRewardInfoResponse { received_ids = "[" + string.Join(",", loginRewardReceived) + "]", state = 1, login_day = loginDays };
    }

    /// <summary>The role as a chat message names it: name, server and id.</summary>
    public ChatRole ChatRole()
    {
        return new ChatRole { name = name, region = serverId, rid = id };
    }
}
