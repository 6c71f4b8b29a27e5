using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class EngineStandInTests
{
    // The game's own behaviours on the engine stand-in's frame loop (a frame is 1/30 s):
    // SetInvokeWidget hides its target in Awake and shows it again through Invoke, CFx_DestroyByTimer
    // counts its timer in Update and destroys its effect (gone, and equal to null, at the end of that
    // frame), and a Task runs a coroutine on TaskManager, which the game uses to spawn list items a
    // frame at a time.
    [Fact]
    public void GameBehavioursRunThroughAwakeUpdateAndCoroutinesOnTheFrameLoop()
    {
        EngineLoop.Reset();
        var target = new GameObject("target");
        var host = new GameObject("host");
        host.SetActive(false);
        var widget = host.AddComponent<SetInvokeWidget>();
        widget.countDown = 0.1f;
        widget.go = target;
        host.SetActive(true);
        Assert.False(target.activeSelf);

        var fx = new GameObject("fx").AddComponent<CFx_DestroyByTimer>();
        fx.timer = 0.05f;

        var steps = new List<int>();
        var task = new Task(Steps(steps));
        bool? manual = null;
        task.Finished += m => manual = m;
        Assert.Equal(new[] { 1 }, steps);

        EngineLoop.RunFrames(2);
        Assert.True(fx == null);
        Assert.False(target.activeSelf);
        Assert.Equal(new[] { 1, 2 }, steps);

        EngineLoop.RunFrames(3);
        Assert.True(target.activeSelf);
        Assert.Equal(new[] { 1, 2, 3 }, steps);
        Assert.False(task.Running);
        Assert.False(manual);
    }

    static IEnumerator Steps(List<int> steps)
    {
        steps.Add(1);
        yield return null;
        steps.Add(2);
        yield return new WaitForSeconds(0.1f);
        steps.Add(3);
    }
}
