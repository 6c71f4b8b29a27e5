using com.torlebex.xxjn.proto;
using Xunit;

public class GuideTests
{
    static SystemGuideTaskMgr LogInToTheGuide(GameSession game)
    {
        game.Start().LogIn();
        game.server.Answer<SaveGuideStepRequest>(Opcodes.REQUEST_SaveGuideStepRequest, req => ServerAnswer.Reply(new SaveGuideStepResponse()));
        // The main city's MainUI starts the guide from the role's step (1).
        SystemGuideTaskMgr guide = GameMain.Instance.systemGuideMgr;
        guide.ExecuteNextGuide();
        return guide;
    }

    [Fact]
    public void TheFirstStepDoneSavesTheNextGroupWith19AndItsReplyStartsTheNamingStep()
    {
        using var game = new GameSession();
        SystemGuideTaskMgr guide = LogInToTheGuide(game);
        Assert.IsType<SystemGuide_None_Tip_Task>(guide.current);

        // The tip's click ends the step; the next step opens another group, saved first.
        guide.current.FinishTask();
        GameSession.RunFramesUntil(() => guide.current != null, "the save's reply");
        SaveGuideStepRequest save = game.server.Received<SaveGuideStepRequest>(Opcodes.REQUEST_SaveGuideStepRequest);
        Assert.Equal(2, save.guideStep);
        Assert.Equal(0, save.guideSkip);
        Assert.Equal(2, game.pool.acountInfo.guideStep);
        // The naming step (its tip and name panel are prefabs, not here).
        Assert.IsType<SystemGuide_None_Tip_WithChangeName>(guide.current);
    }

    [Fact]
    public void SkippingSavesWithTheSkipFlagAndGoesOnAtTheNextLevelsFirstStep()
    {
        using var game = new GameSession();
        SystemGuideTaskMgr guide = LogInToTheGuide(game);

        // The guide's skip button (GuideClickPanel).
        guide.StartSkipGuide = true;
        guide.current.FinishTask();
        GameSession.RunFramesUntil(() => !guide.StartSkipGuide, "the skip's reply");
        Assert.Equal(1, game.server.Received<SaveGuideStepRequest>(Opcodes.REQUEST_SaveGuideStepRequest).guideSkip);
        Assert.Null(guide.current);
        Assert.Equal(3, game.pool.acountInfo.guideStep);
        guide.ExecuteNextGuide();
        GameSession.RunFramesUntil(() => guide.current != null, "step 3's save");
        Assert.Equal(3, game.server.Received<SaveGuideStepRequest>(Opcodes.REQUEST_SaveGuideStepRequest).guideStep);
        Assert.Equal(3, guide.current.mTaskId);
    }

    [Fact]
    public void AFightClickStepWhoseTargetIsGoneByItsDelayLeavesTheFightRunning()
    {
        using var game = new GameSession();
        game.Start().LogIn();
        var task = new SystemGuide_None_Click_OnFight_Task(1);
        var target = new UnityEngine.GameObject("target");
        task.goChild = target.transform;
        UnityEngine.Object.DestroyImmediate(target);
        float timeScale = UnityEngine.Time.timeScale;
        try
        {
            task.SetTarget();
            Assert.Equal(timeScale, UnityEngine.Time.timeScale);
        }
        finally
        {
            UnityEngine.Time.timeScale = timeScale;
        }
    }
}
