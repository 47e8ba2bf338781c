/*
 * Checks the frame-loop task manager, the step counter and the byte array pool. Next-frame tasks
 * run on the following frame and delayed tasks run after their delay. The step counter fires its
 * done delegate once per reset. The byte array cache gives a pushed array back only for a request
 * of that array's length.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using Xunit;

public class TaskAndCounterTests
{
    class RepeatTask : _IALBaseMonoTask
    {
        public int count;
        public void deal()
        {
            count++;
            // The task stops re-adding itself after its tenth run, which is more runs than the
            // test's frames allow.
            if (count < 10)
                ALMonoTaskMgr.instance.addNextFrameTask(this);
        }
    }

    [Fact]
    public void TaskManagerRunsNextFrameAndDelayedTasksInTheFrameLoop()
    {
        EngineHost.Reset();
        new GameObject("main").AddComponent<TestMainMono>();
        EngineHost.RunFrame();

        var log = new List<string>();
        ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(() => log.Add("delayed")), 0.1f);
        ALMonoTaskMgr.instance.addNextFrameTask(new ALCommonActionMonoTask(() => log.Add("next")));
        var repeat = new RepeatTask();
        ALMonoTaskMgr.instance.addNextFrameTask(repeat);

        EngineHost.RunFrame();
        Assert.Equal(new[] { "next" }, log);
        // The first frame runs the repeat task once and each of these five frames runs it once
        // more, giving 1 + 5 = 6; the 0.1-second delayed task comes due somewhere within them.
        for (int i = 0; i < 5; i++)
            EngineHost.RunFrame();

        Assert.Equal(new[] { "next", "delayed" }, log);
        // A task that re-adds itself while being dealt waits for the following frame.
        Assert.Equal(6, repeat.count);
    }

    [Fact]
    public void StepCounterFiresItsDoneDelegateOnce()
    {
        var counter = new ALStepCounter();
        int done = 0;
        counter.resetStepInfo();
        counter.chgTotalStepCount(2);
        counter.regAllDoneDelegate(() => done++);

        counter.addDoneStepCount();
        Assert.Equal(0, done);
        counter.addDoneStepCount();
        // This third call goes past the total of two but does not fire the delegate a second time.
        counter.addDoneStepCount();
        Assert.Equal(1, done);

        // After a reset the same counter runs again, and a zero-step count is done at once.
        counter.resetStepInfo();
        counter.chgTotalStepCount(0);
        Assert.Equal(2, done);
    }

    [Fact]
    public void ByteArrayCachePoolsArraysByLength()
    {
        ByteArrayCache.Instance.Reset();
        byte[] a = ByteArrayCache.Instance.Get(16);
        Assert.Equal(16, a.Length);
        ByteArrayCache.Instance.Push(a);

        Assert.NotSame(a, ByteArrayCache.Instance.Get(32));
        Assert.Same(a, ByteArrayCache.Instance.Get(16));
        // The pool held just one array of length 16, so this second request for 16 gets a new
        // array.
        Assert.NotSame(a, ByteArrayCache.Instance.Get(16));
        Assert.Null(ByteArrayCache.Instance.Get(0));
    }
}
