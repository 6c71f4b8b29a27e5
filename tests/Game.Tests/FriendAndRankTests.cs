/*
 * Tests the main city's friend and ranking screens against the scripted server. Each test logs in
 * through GameSession and registers a reply per request opcode. It then calls the screens' own
 * button handlers, passing a GameObject whose name picks the button, and checks the requests the
 * server received and the tips the game logged. The checks on received requests count from an
 * empty list, because LogIn clears it once gamsStart is reached.
 */
using System.Linq;
using com.torlebex.xxjn.proto;
using UnityEngine;
using Xunit;

public class FriendAndRankTests
{
    /// <summary>
    /// Builds a friend row with a model of the given row type, player id and name. The object is
    /// made inactive before AddComponent, so Unity runs no Awake or Start on the row, and the model
    /// is set by hand instead.
    /// </summary>
    static FriendBar Bar(int type, long id, string name)
    {
        var go = new GameObject("bar");
        go.SetActive(false);
        var bar = go.AddComponent<FriendBar>();
        bar.model = new FriendVo { type = type, unit = new FriendInfoUnit { id = id, name = name } };
        return bar;
    }

    [Fact]
    public void FriendsApplyPassDeleteAndSearch()
    {
        using var game = new GameSession().Start().LogIn();
        game.EnterMainCity();
        var server = game.server;
        // These three replies echo the request's id as friendId, so each button's reply names the
        // same player it asked about.
        server.Answer<AddFriendRequest>(Opcodes.REQUEST_FRIEND_ADD_FRIEND, req => ServerAnswer.Reply(new AddFriendResponse { friendId = req.id }));
        server.Answer<PassApplyForFriendRequest>(Opcodes.REQUEST_FRIEND_PASS_APPLY_FOR_FRIEND, req => ServerAnswer.Reply(new PassApplyForFriendResponse { friendId = req.id }));
        server.Answer<DelFriendRequest>(Opcodes.REQUEST_FRIEND_DEL_FRIEND, req => ServerAnswer.Reply(new DelFriendResponse { friendId = req.id }));
        // Eve is on the friend list already.
        server.Answer<SearchFriendRequest>(Opcodes.REQUEST_FRIEND_SEARCH_FRIEND, req => ServerAnswer.Reply(new SearchFriendResponse { friendState = req.nameOrRoleId == "Eve" ? 1 : 0 }));
        var scene = Singleton<SceneMgr>.Instance.current;

        // A suggested player's apply button, a request's pass button, a friend's delete button.
        GameSession.Call(Bar(3, 31, "Bob"), "BtnClick", new GameObject("apply"));
        GameSession.Call(Bar(2, 32, "Cid"), "BtnClick", new GameObject("pass"));
        var list = (FriendPanel_FriendListPanel)scene.panels[PANEL_ID.FriendPanel_FriendListPanel];
        var friend = Bar(1, 33, "Ann");
        // The delete row needs the list panel in its model, because the delete path records the
        // deleted name there in strNameDeleteChildFriendBar.
        friend.model.friendPanel = list;
        GameSession.Call(friend, "BtnClick", new GameObject("delete"));
        Assert.Equal("Ann", list.strNameDeleteChildFriendBar);

        // The search dialog sends the typed name; its reply shows the state's text.
        var search = (FriendPanel_SearchFriendPanel)scene.panels[PANEL_ID.FriendPanel_SearchFriendPanel];
        GameSession.Call(search, "OnAddListener");
        // The label is set after OnAddListener, so the confirm click reads "Eve" from this label.
        search.contentLabel = new GameObject("input").AddComponent<UILabel>();
        search.contentLabel.text = "Eve";
        GameSession.Call(search, "BtnClick", new GameObject("confirm"));
        // Waiting for the search's tip also covers the other three replies, since all four
        // requests were sent before it.
        GameSession.RunFramesUntil(() => game.tips.Any(), "the search's tip");
        Assert.Equal(31, server.Received<AddFriendRequest>(Opcodes.REQUEST_FRIEND_ADD_FRIEND).id);
        Assert.Equal(32, server.Received<PassApplyForFriendRequest>(Opcodes.REQUEST_FRIEND_PASS_APPLY_FOR_FRIEND).id);
        Assert.Equal(33, server.Received<DelFriendRequest>(Opcodes.REQUEST_FRIEND_DEL_FRIEND).id);
        Assert.Equal("Eve", server.Received<SearchFriendRequest>(Opcodes.REQUEST_FRIEND_SEARCH_FRIEND).nameOrRoleId);
        Assert.Equal(GameTools.GetErrCodeText((int)KXSGErrorCode.ERROR_FRIEND_IN_THE_LIST), game.tips.Single());
    }

    [Fact]
    public void EachRankingTabAsksForItsBoard()
    {
        using var game = new GameSession().Start().LogIn();
        game.EnterMainCity();
        var server = game.server;
        server.Answer<GetTopnRequest>(Opcodes.REQUEST_RANKLIST, req => ServerAnswer.Reply(new GetTopnResponse()));
        server.Answer<UnionLevelRankRequest>(Opcodes.REQUEST_RANKLISTGUILDLEVEL, req => ServerAnswer.Reply(new UnionLevelRankResponse()));
        // The guild crystal board is answered with a UnionLevelRankResponse, the same reply type
        // as the guild level board.
        server.Answer<UnionStealCrystalRankRequest>(Opcodes.REQUEST_RANKLISTGUILDCRYSTAL, req => ServerAnswer.Reply(new UnionLevelRankResponse()));
        var panels = Singleton<SceneMgr>.Instance.current.panels;
        var tabs = new[] { PANEL_ID.RankPanel_ZongZhanLi, PANEL_ID.RankPanel_JiNiangZongXingShu, PANEL_ID.RankPanel_RealTimePanel,
            PANEL_ID.RankPanel_MeiRiPanel, PANEL_ID.RankPanel_GuildLevel, PANEL_ID.RankPanel_GuildCrystal };

        // What a tab does when it opens.
        foreach (var tab in tabs) panels[tab].OnEnable();
        // The crystal request comes from the last tab in the array, so this wait gives the earlier
        // tabs' requests time to arrive.
        GameSession.RunFramesUntil(() => server.received.Count(r => r.code == Opcodes.REQUEST_RANKLISTGUILDCRYSTAL) == 1, "the guild crystal board");
        // The four personal boards share one opcode and differ only by type, one per tab, in the
        // order the tabs were opened.
        Assert.Equal(new[] { "2", "6", "3", "1" }, server.received.Where(r => r.code == Opcodes.REQUEST_RANKLIST).Select(r => ((GetTopnRequest)r.request).type));
        Assert.Single(server.received, r => r.code == Opcodes.REQUEST_RANKLISTGUILDLEVEL);
    }

    [Fact]
    public void FriendButtonsHoldBackWhileARunIsOnOrTheInputIsThePrompt()
    {
        using var game = new GameSession().Start().LogIn();
        game.EnterMainCity();
        var server = game.server;
        server.Answer<GetAddFriendListRequest>(Opcodes.REQUEST_FRIEND_GET_ADD_FRIEND_LIST, req => ServerAnswer.Reply(new GetAddFriendListResponse()));
        server.Answer<PassApplyForFriendRequest>(Opcodes.REQUEST_FRIEND_PASS_APPLY_FOR_FRIEND, req => ServerAnswer.Reply(new PassApplyForFriendResponse()));
        server.Answer<AddFriendRequest>(Opcodes.REQUEST_FRIEND_ADD_FRIEND, req => ServerAnswer.Reply(new AddFriendResponse()));
        server.Answer<SearchFriendRequest>(Opcodes.REQUEST_FRIEND_SEARCH_FRIEND, req => ServerAnswer.Reply(new SearchFriendResponse()));
        var panels = Singleton<SceneMgr>.Instance.current.panels;
        var friends = Singleton<FriendModel>.Instance;

        // While a one-key pass or apply runs, the rows' own buttons send nothing; nor does the search with its prompt text.
        friends.isOneKeyPass = friends.isOneKeyApply = true;
        GameSession.Call(Bar(2, 32, "Cid"), "BtnClick", new GameObject("pass"));
        GameSession.Call(Bar(3, 31, "Bob"), "BtnClick", new GameObject("apply"));
        friends.isOneKeyPass = friends.isOneKeyApply = false;
        var search = (FriendPanel_SearchFriendPanel)panels[PANEL_ID.FriendPanel_SearchFriendPanel];
        search.contentLabel = new GameObject("input").AddComponent<UILabel>();
        // The search label holds the prompt text itself, which counts as no input.
        search.contentLabel.text = GameTools.GetErrCodeText((int)KXSGErrorCode.ERROR_FRIEND_PLEASE_INPUT);
        GameSession.Call(search, "BtnClick", new GameObject("confirm"));

        // The suggestions reload at most every 3 seconds.
        var add = (FriendPanel_AddFriendPanel)panels[PANEL_ID.FriendPanel_AddFriendPanel];
        GameSession.Call(add, "BtnClick", new GameObject("reload"));
        // The second reload comes within 3 seconds of the first, so only the first sends a request
        // and the second shows the refresh-time tip.
        GameSession.Call(add, "BtnClick", new GameObject("reload"));
        GameSession.RunFramesUntil(() => server.received.Any(r => r.code == Opcodes.REQUEST_FRIEND_GET_ADD_FRIEND_LIST), "the reload");
        // The whole received list is this single code, which proves the pass, apply and search
        // above sent nothing.
        Assert.Equal(new[] { Opcodes.REQUEST_FRIEND_GET_ADD_FRIEND_LIST }, server.received.Select(r => r.code));
        Assert.Equal(GameTools.GetErrCodeText((int)KXSGErrorCode.ERROR_FRIEND_REFRESH_ADD_FRIEND_TIME), game.tips.Single());
    }

    [Fact]
    public void RankingFromTheArenaNeedsTheLevelOfConstant5()
    {
        using var game = new GameSession();
        // Below the arena's ranking button's level (constant 5).
        game.server.role.level = 1;
        game.Start().LogIn();
        game.EnterMainCity();
        var panels = Singleton<SceneMgr>.Instance.current.panels;

        ((MainScene_ArenaInitShowPanel)panels[PANEL_ID.MainScene_ArenaPanel]).OnBtnClick(new GameObject("paihangbangB"));
        Assert.Equal(Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.RANK_IN).desc, game.tips.Single());
        // Below the level, the handler shows the constant's desc as a tip and the ranking panel
        // stays hidden.
        Assert.False(panels[PANEL_ID.RankPanel].isVisable);
    }
}
