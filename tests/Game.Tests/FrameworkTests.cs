/*
 * Exercises the client framework's shared pieces: the EventManager and static Messenger event
 * tables, the FsmMgr state machine, SceneMgr scene switching, the mAnimation end callback and
 * IllegalWordDetection. The scene and animation tests reset the EngineLoop and then step it frame
 * by frame, so deferred work such as destroying the old scene happens between the checks.
 * Messenger's table is static, so the messenger test uses its own keys and checks that removing
 * the last listener drops the key.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class FrameworkTests
{
    [Fact]
    public void EventManagerAndMessengerDeliverToListenersUntilRemoved()
    {
        var evt = new EventManager();
        var got = new List<object>();
        // The listener registers under EventID_Info.CACHE_SYNC but is fired and removed through
        // Opcodes.RESPONSE_CACHE, so the single "cache" entry appears only if both ids name the
        // same event; the RESPONSE_ROLE_INFO call must reach no one.
        CallBackFunctionWithObject onCache = o => got.Add(o);
        evt.AddListener(EventID_Info.CACHE_SYNC, onCache);
        evt.CallEvent(Opcodes.RESPONSE_CACHE, "cache");
        evt.CallEvent(Opcodes.RESPONSE_ROLE_INFO, "other id");
        // Removing by the opcode has to unregister this same delegate, which is why the call after
        // removal adds nothing.
        evt.RemoveListener(Opcodes.RESPONSE_CACHE, onCache);
        evt.CallEvent(Opcodes.RESPONSE_CACHE, "after removal");
        Assert.Equal(new object[] { "cache" }, got);

        // An int id and its decimal text are one event; the entry goes with its last listener.
        var heard = new List<int>();
        Callback<int> onFight = n => heard.Add(n);
        Messenger.AddListener<int>("heroStartFight_test", onFight);
        Messenger.Broadcast("heroStartFight_test", 7);
        Callback onSignal = () => heard.Add(-1);
        // Registered under the int 3999999, fired by the string "3999999", later removed by its
        // text and broadcast by the int, so both key forms are tried each way.
        Messenger.AddListener(3999999, onSignal);
        Messenger.Broadcast("3999999");
        Messenger.RemoveListener<int>("heroStartFight_test", onFight);
        Messenger.RemoveListener(3999999.ToString(), onSignal);
        Messenger.Broadcast("heroStartFight_test", 8);
        Messenger.Broadcast(3999999);
        Assert.Equal(new[] { 7, -1 }, heard);
        // The table is static and shared by the whole run, so this checks that the removal left no
        // empty entry for the id.
        Assert.False(Messenger.eventTable.ContainsKey("3999999"));
    }

    /// <summary>
    /// The names match the stateName strings, so SwitchState(Step.fight) has to find the state
    /// registered as "fight".
    /// </summary>
    enum Step { none, ready, fight }

    /// <summary>
    /// Each hook appends "&lt;hook&gt; &lt;stateName&gt;" to the shared log, so the log records the
    /// exact order in which FsmMgr calls them across states.
    /// </summary>
    class LoggedState : FsmState
    {
        public List<string> log;
        public override void DoBeforeEntering() { log.Add("enter " + stateName); }
        public override void DoBeforeLeaving() { log.Add("leave " + stateName); }
        public override void Reason() { log.Add("reason " + stateName); }
        public override void Act() { log.Add("act " + stateName); }
    }

    [Fact]
    public void FsmMgrLeavesTheCurrentStateBeforeEnteringTheNext()
    {
        var log = new List<string>();
        var fsm = new FsmMgr();
        // AddInitState enters its state at once, which is where "enter none" comes from; AddState
        // only registers.
        fsm.AddInitState(new LoggedState { stateName = "none", log = log });
        fsm.AddState(new LoggedState { stateName = "ready", log = log });
        fsm.AddState(new LoggedState { stateName = "fight", log = log });
        fsm.SwitchState("ready");
        // One Update calls Reason and then Act on the current state only.
        fsm.Update();
        fsm.SwitchState(Step.fight);
        // An unknown name adds nothing to the log and leaves curStateName at "fight".
        fsm.SwitchState("no such state");
        Assert.Equal(new[] { "enter none", "leave none", "enter ready", "reason ready", "act ready",
            "leave ready", "enter fight" }, log);
        Assert.Equal("fight", fsm.curStateName);
    }

    [Fact]
    public void SceneMgrSwitchesScenesAndKeepsAPlaceholderBetweenThem()
    {
        EngineLoop.Reset();
        var mgr = new SceneMgr();
        Assert.Equal(SceneId.LOGO, mgr.current.sceneId);

        // The login scene registers its panels, whose Init subscribes them to the UI events.
        mgr.SwitchingScene(SceneId.ReadyLinkPtScene);
        BaseScene login = mgr.current;
        Assert.IsType<ReadyLinkPtScene>(login);
        Assert.Equal(SceneId.ReadyLinkPtScene, login.sceneId);
        Assert.Same(login, BaseScene.baseInstance);
        Assert.True(login.panels.ContainsKey(PANEL_ID.ServerListUI));
        Assert.True(Messenger.eventTable.ContainsKey(UIEvent.PANEL_LOAD_COMPLETE.ToString()));

        // Switching releases the old scene's panels and destroys it.
        mgr.SwitchingScene(SceneId.LoadingScene);
        // Destroying a Unity object takes effect at the end of the frame, so a frame must run
        // before the old scene reads as null.
        EngineLoop.RunFrame();
        Assert.Equal(SceneId.LoadingScene, mgr.current.sceneId);
        Assert.Empty(login.panels);
        Assert.False(Messenger.eventTable.ContainsKey(UIEvent.PANEL_LOAD_COMPLETE.ToString()));
        // Unity's overloaded == reports a destroyed object as null although the reference is still
        // held.
        Assert.True(login == null);

        // Hiding puts a LOGO placeholder in as current; hiding again while the placeholder is
        // current keeps the same object.
        mgr.HideCurrentScene();
        Assert.Equal(SceneId.LOGO, mgr.current.sceneId);
        BaseScene placeholder = mgr.current;
        mgr.HideCurrentScene();
        Assert.Same(placeholder, mgr.current);
    }

    [Fact]
    public void AnAnimationThatStaysReportsItsEndOncePerEnable()
    {
        EngineLoop.Reset();
        var go = new GameObject("animation");
        var animator = go.AddComponent<Animator>();
        // Playing at normalized time 1 puts the state at its end, so the only wait left is
        // timeDelay.
        animator.Play("over", 0, 1f);
        var anim = go.AddComponent<mAnimation>();
        anim.animat = animator;
        anim.timeDelay = 0.05f;
        int ends = 0;
        anim.animationEnd += () => ends++;
        // Ten frames past the end fire animationEnd once, not once per frame.
        EngineLoop.RunFrames(10);
        Assert.Equal(1, ends);
        // Disabling and enabling again re-arms the report, so the next ten frames give a second
        // end.
        go.SetActive(false);
        go.SetActive(true);
        EngineLoop.RunFrames(10);
        Assert.Equal(2, ends);
    }

    [Fact]
    public void IllegalWordDetectionMasksTheLongestWordIgnoringCase()
    {
        IllegalWordDetection.Init(new[] { "bad", "badword", "" });
        // Each matched character becomes one mask string: "BadWord" matches "badword" despite its
        // case and gets seven stars rather than the three of its "bad" prefix.
        Assert.Equal("a ******* and ***!", IllegalWordDetection.Filter("a BadWord and bad!", "*"));
        // Keys are start indexes and values are lengths: "BadWord" starts at 2 with length 7, and
        // "bad" starts at 14 with length 3.
        Assert.Equal(new Dictionary<int, int> { { 2, 7 }, { 14, 3 } }, IllegalWordDetection.DetectIllegalWords("a BadWord and bad!"));
        Assert.Equal("all good", IllegalWordDetection.Filter("all good", "*"));
    }
}
