using System.Linq;
using com.lorlatra.battlemodule;
using com.torlebex.xxjn.proto;
using Xunit;

public class MorraTests
{
    [Fact]
    public void MorraButtonOpensTheGameOnlyWhileItIsOpen()
    {
        using var game = new GameSession().Start().LogIn();
        game.EnterMainCity();
        var server = game.server;
        bool open = false;
        // Closed: today's opening times (hour, minute, second), in no order.
        server.Answer<GetFistOpenStateRequest>(Opcodes.REQUEST_GET_FIST_OPEN_STATE, req =>
            ServerAnswer.Reply(new GetFistOpenStateResponse { open = open, interval = "[[23,59,59],[23,59,58]]" }));
        var panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MORRAPANEL];

        // The main screen's morra button while the game is closed: the times are kept in order and the next one is shown.
        Core.GGameMsgProcess.GetInstance().SendGetFistOpenState();
        GameSession.RunFramesUntil(() => game.tips.Any(), "the opening time's tip");
        var times = Singleton<CurMorraManager>.Instance.morraDateTime;
        Assert.Equal(new[] { 58, 59 }, times.Select(t => t.Second));
        Assert.Equal(GameTools.GetDateTimeFromServerTime().Date, times[0].Date);
        Assert.Equal(GameTools.GetErrCodeText((int)EtShow.Morra_Time, "23:59:58"), game.tips.Single());
        Assert.False(panel.isVisable);

        // Once open, the button opens the morra screen.
        open = true;
        Core.GGameMsgProcess.GetInstance().SendGetFistOpenState();
        GameSession.RunFramesUntil(() => panel.isVisable, "the morra screen");
        Assert.Equal(2, server.received.Count(r => r.code == Opcodes.REQUEST_GET_FIST_OPEN_STATE));
        Assert.Single(game.tips);
    }

    [Fact]
    public void MorraHandsOpeningsAndTries()
    {
        using var game = new GameSession().Start().LogIn();
        game.EnterMainCity();
        var server = game.server;
        // Both opening times already past today: the first of them is the next.
        server.Answer<GetFistOpenStateRequest>(Opcodes.REQUEST_GET_FIST_OPEN_STATE, req =>
            ServerAnswer.Reply(new GetFistOpenStateResponse { interval = "[[0,0,1],[0,0,0]]" }));
        var morra = Singleton<CurMorraManager>.Instance;

        // Fist beats scissors, scissors cloth, cloth fist; a draw counts for the left hand.
        int fist = (int)MORRA.Fist, cloth = (int)MORRA.Cloth, scissor = (int)MORRA.Scissor;
        Assert.Equal(new[] { true, true, true, false, false, false, true },
            new[] { morra.GetMorraResult(fist, scissor), morra.GetMorraResult(scissor, cloth), morra.GetMorraResult(cloth, fist),
                morra.GetMorraResult(scissor, fist), morra.GetMorraResult(cloth, scissor), morra.GetMorraResult(fist, cloth), morra.GetMorraResult(cloth, cloth) });

        Core.GGameMsgProcess.GetInstance().SendGetFistOpenState();
        GameSession.RunFramesUntil(() => game.tips.Any(), "the opening time's tip");

        // The morra screen's match button with no tries left today asks nothing.
        var screen = new UnityEngine.GameObject("morra");
        screen.SetActive(false);
        screen.AddComponent<MorraPanel>().OnMatch();
        Assert.Equal(new[] { GameTools.GetErrCodeText((int)EtShow.Morra_Time, "00:00:00"), GameTools.GetErrCodeText(175) }, game.tips);
        Assert.DoesNotContain(server.received, r => r.code == Opcodes.REQUEST_MATCH_FIST);
    }
}
