/*
 * Covers the daily task list, the mail list and a task's go-to button. Each test logs in, enters
 * the main city and registers answers that change the server role. It then calls a panel, row or
 * send method directly and runs frames until the reply or cache push arrives. Assertions read back
 * the latest request of each code with Received and compare the pool's models and the tips with
 * what the answers set. The mail tests also check the sort by time, which mails count as having
 * attachments, and the screen closing when the list comes back empty.
 */
using System.Linq;
using com.torlebex.xxjn.proto;
using UnityEngine;
using Xunit;

public class TaskAndMailTests
{
    static T Panel<T>(PANEL_ID id) where T : PanelUnit
    {
        // The cast throws if the panel under that id is not a T.
        return (T)Singleton<SceneMgr>.Instance.current.panels[id];
    }

    /// <summary>A daily task list's row (its script without its prefab's widgets) showing a task.</summary>
    static DailyTaskItem Row(taskVo task)
    {
        // The object is inactive when the script is added. The task is assigned directly, as the
        // list would assign it.
        var go = new GameObject("row");
        go.SetActive(false);
        var item = go.AddComponent<DailyTaskItem>();
        item._taskVo = task;
        return item;
    }

    [Fact]
    public void DailyTaskListPutsFinishedFirstAndClaimPaysItsRewardThroughTheCache()
    {
        using var game = new GameSession().Start().LogIn();
        game.EnterMainCity();
        var server = game.server;
        // The reply lists unfinished task 2 (1 of 3) before finished task 1 (5 of 5), so the
        // client's order must differ from the reply's. The list type is echoed.
        server.Answer<GetTaskListRequest>(Opcodes.REQUEST_GETTASKLIST, req => ServerAnswer.Reply(new GetTaskListResponse
        {
            type = req.type,
            unit = { new TaskUnit { id = 2, num = 1, max_num = 3 }, new TaskUnit { id = 1, num = 5, max_num = 5 } },
        }));
        server.Answer<RecTaskRequest>(Opcodes.REQUEST_RECTASK, req =>
        {
            // The claim pays the gold of the task's table reward to the server role and pushes the
            // new total.
            var reward = NGUITools.ParseReward(Singleton<StaticDataPool>.Instance.configDailyTaskPool.GetCfgDailyTaskVo(req.id).reward);
            server.role.gold += reward.gold;
            return ServerAnswer.Reply(new RecTaskResponse { reward = reward })
                .Cache(new CacheUnit { optType = 2, roler = new CacheRoler { gold = server.role.gold } });
        });

        // The task screen's daily tab asks for list type 0 when it opens.
        var panel = Panel<MainScene_DailyTaskPanel>(PANEL_ID.MainScene_DailyTaskPanel);
        panel.Show();
        // taskModel stays null until the list reply has been handled.
        GameSession.RunFramesUntil(() => panel.taskModel != null, "the task list");
        Assert.Equal(0, server.Received<GetTaskListRequest>(Opcodes.REQUEST_GETTASKLIST).type);
        // The finished task 1 is listed ahead of task 2.
        Assert.Equal(new[] { 1, 2 }, panel.taskModel.task.Select(t => t.taskUnit.id));

        // The finished row's claim button.
        int gold = game.pool.roleModel.gold;
        Row(panel.taskModel.task[0]).OnGetBtnClick(null);
        GameSession.RunFramesUntil(() => game.pool.roleModel.gold != gold, "the claim's cache push");
        var claim = server.Received<RecTaskRequest>(Opcodes.REQUEST_RECTASK);
        // The claim carries the list type 0 and the task id 1.
        Assert.Equal((0, 1), (claim.type, claim.id));
        Assert.Equal(server.role.gold, game.pool.roleModel.gold);
        // The push updates both the role model and the role info.
        Assert.Equal(server.role.gold, game.pool.roleInfo.gold);
    }

    [Fact]
    public void MailListReadTakeAttachmentsAndDelete()
    {
        using var game = new GameSession().Start().LogIn();
        game.EnterMainCity();
        var server = game.server;
        // The times 100, 300 and 200 make newest first 8, 9, 7. Mail 8 carries an item and 9 gold,
        // and 7 carries neither.
        var mails = new[]
        {
            new Mail { id = 7, tm = 100, subject = "old", content = "text" },
            new Mail { id = 8, tm = 300, subject = "new", items = { new MaterialNum { id = 2001, num = 3 } } },
            new Mail { id = 9, tm = 200, subject = "gold", gold = 50 },
        };
        server.Answer<GetMailListRequest>(Opcodes.REQUEST_GETMAILLIST, req =>
        {
            var list = new GetMailListResponse();
            list.unit.AddRange(mails);
            return ServerAnswer.Reply(list);
        });
        server.Answer<ReadMailRequest>(Opcodes.REQUEST_READMAIL, req => ServerAnswer.Reply(new ReadMailResponse()));
        server.Answer<RemoveNoRewardMailRequest>(Opcodes.REQUEST_REMOVENOREWARDMAIL, req => ServerAnswer.Reply(new RemoveNoRewardMailResponse()));
        server.Answer<RecMailRewardRequest>(Opcodes.REQUEST_RECMAILREWARD, req =>
        {
            var taken = mails.Where(m => req.ids.Contains(m.id)).ToList();
            server.role.gold += taken.Sum(m => m.gold);
            var answer = ServerAnswer.Reply(new RecMailRewardResponse());
            // The items are added with id 100 + item id, so item 2001 lands under 2101. The role's
            // new gold is pushed with them.
            return answer.Cache(taken.SelectMany(m => m.items).Select(i => new CacheUnit { optType = 1, item = new CacheItem { id = 100 + i.id, itemId = i.id, num = i.num } })
                .Append(new CacheUnit { optType = 2, roler = new CacheRoler { gold = server.role.gold } }).ToArray());
        });
        var mail = game.pool.mailModel;
        var msg = Core.GGameMsgProcess.GetInstance();

        // The main screen's mail button; the reply keeps the mail newest first and lists those with attachments.
        msg.SendGetMailList();
        GameSession.RunFramesUntil(() => mail.mailProto.Count == 3, "the mail list");
        Assert.Equal(new long[] { 8, 9, 7 }, mail.mailProto.Select(m => m.id));
        Assert.Equal(new long[] { 8, 9 }, mail.mailHasRewardProto.Select(m => m.id));
        // The list reply opens the mail screen.
        Assert.True(Panel<PanelUnit>(PANEL_ID.MainScene_MailPanel).isVisable);

        // What the mail screen sends: the first mail read, all attachments taken, a mail without any deleted.
        msg.SendReadMail(mail.mailProto[0].id);
        msg.SendRecMailReward(mail.mailHasRewardProto.Select(m => m.id).ToList());
        msg.SendRemoveNoRewardMail(mail.mailProto[2].id);
        // The wait covers both the attachment push and the delete request, which are sent
        // together.
        GameSession.RunFramesUntil(() => game.pool.itemsDic.ContainsKey(2101) && server.received.Any(r => r.code == Opcodes.REQUEST_REMOVENOREWARDMAIL), "the attachments and the delete");
        Assert.Equal(8, server.Received<ReadMailRequest>(Opcodes.REQUEST_READMAIL).id);
        Assert.Equal(new long[] { 8, 9 }, server.Received<RecMailRewardRequest>(Opcodes.REQUEST_RECMAILREWARD).ids);
        Assert.Equal(7, server.Received<RemoveNoRewardMailRequest>(Opcodes.REQUEST_REMOVENOREWARDMAIL).id);
        // The pool holds the mail's 3 of item 2001.
        Assert.Equal(3, game.pool.itemsDic[2101].num);
        Assert.Equal(server.role.gold, game.pool.roleModel.gold);
    }

    [Fact]
    public void TaskGoToButtonChecksGuildAndLevelBeforeOpening()
    {
        using var game = new GameSession().Start().LogIn();
        game.EnterMainCity();

        // Task 16 (guild offering) needs a guild; task 14 (military rank) the level of constant 40.
        Row(new taskVo { taskUnit = new TaskUnit { id = 16, max_num = 1 } }).goBtnClick(null);
        Row(new taskVo { taskUnit = new TaskUnit { id = 14, max_num = 1 } }).goBtnClick(null);
        // The tips come in the order of the taps: text 3223, then the constant's desc.
        Assert.Equal(new[] { GameTools.GetErrCodeText(3223), Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.MILITARY_OPEN_LEVEL).desc }, game.tips);
        Assert.False(Panel<PanelUnit>(PANEL_ID.GuildPanel).isVisable);
        // Neither refused button opens its screen.
        Assert.False(Panel<PanelUnit>(PANEL_ID.MilitarySelectPanel).isVisable);
    }

    [Fact]
    public void MailListCountsOnlyRealAttachmentsAndAnEmptyListShowsNoMail()
    {
        using var game = new GameSession().Start().LogIn();
        game.EnterMainCity();
        var list = new GetMailListResponse();
        // An item slot with id 0 is no attachment; guild crystals are.
        list.unit.Add(new Mail { id = 1, tm = 2, items = { new MaterialNum { id = 0, num = 4 } } });
        // Mail 2 has no item, only guild crystals.
        list.unit.Add(new Mail { id = 2, tm = 1, guild_crystal = 5 });
        game.server.Answer<GetMailListRequest>(Opcodes.REQUEST_GETMAILLIST, req => ServerAnswer.Reply(list));
        var mail = game.pool.mailModel;
        var panel = Panel<PanelUnit>(PANEL_ID.MainScene_MailPanel);

        Core.GGameMsgProcess.GetInstance().SendGetMailList();
        GameSession.RunFramesUntil(() => mail.mailProto.Count == 2, "the mail list");
        // Only mail 2 counts as having an attachment.
        Assert.Equal(new long[] { 2 }, mail.mailHasRewardProto.Select(m => m.id));
        Assert.True(panel.isVisable);

        // The mail all gone: the lists empty, the mail screen closes and the text says so.
        list.unit.Clear();
        Core.GGameMsgProcess.GetInstance().SendGetMailList();
        GameSession.RunFramesUntil(() => game.tips.Any(), "the no-mail tip");
        Assert.Empty(mail.mailProto);
        Assert.Empty(mail.mailHasRewardProto);
        Assert.False(panel.isVisable);
        // Only one tip is shown, so the first reply with mail raised none.
        Assert.Equal(GameTools.GetErrCodeText(1011), game.tips.Single());
    }
}
