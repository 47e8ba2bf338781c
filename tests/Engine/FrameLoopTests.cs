/*
 * Drives engine components through EngineHost frames. A second SingletonMonoBehaviour removes
 * itself and leaves the first as Instance. An instantiated effect's hide list points at the copy's
 * own children. HeartBeatScale pulses and then returns to its authored scale, also when it is
 * disabled in mid-pulse.
 */
using System.Collections.Generic;
using SLGGame;
using UnityEngine;
using Xunit;

public class FrameLoopTests
{
    /// <summary>
    /// This nested subclass gives the tests a singleton type that no other code uses.
    /// </summary>
    class SoundSettings : SingletonMonoBehaviour<SoundSettings> { }

    [Fact]
    public void SecondSingletonRemovesItselfAndTheFirstStays()
    {
        EngineHost.Reset();
        var first = new GameObject("first").AddComponent<SoundSettings>();
        var secondGo = new GameObject("second");
        EngineHost.RunFrame();
        var second = secondGo.AddComponent<SoundSettings>();   // its Awake destroys it again
        EngineHost.RunFrame();
        Assert.Same(first, SoundSettings.Instance);
        // Unity's overloaded equality makes a destroyed component compare equal to null, although
        // the reference remains; only the component is gone, and its GameObject stays.
        Assert.True(second == null);
        Assert.True(secondGo != null);
        Object.Destroy(first.gameObject);
        // IsValid turns false, with no frame run, once the instance's GameObject is destroyed.
        Assert.False(SoundSettings.IsValid());
    }

    [Fact]
    public void InstantiatedEffectHidesItsOwnCopies()
    {
        EngineHost.Reset();
        var fx = new GameObject("fx");
        var part = new GameObject("part");
        part.transform.SetParent(fx.transform);
        // The null entry stays in the list, and hiding passes over it without failing.
        fx.AddComponent<WCGSfxSkillHideMono>().HideGoList = new List<GameObject> { part, null };

        var copy = Object.Instantiate(fx).GetComponent<WCGSfxSkillHideMono>();
        copy.SetGoShowOrHide(false);

        Assert.Equal("fx(Clone)", copy.name);
        // The copy's list refers to the copy's own child, not to part.
        Assert.Same(copy.transform.GetChild(0).gameObject, copy.HideGoList[0]);
        Assert.False(copy.HideGoList[0].activeSelf);
        // Hiding on the copy leaves the original's part shown.
        Assert.True(part.activeSelf);
    }

    [Fact]
    public void HeartBeatPulsesOverFramesAndSettlesBack()
    {
        EngineHost.Reset();
        var icon = new GameObject("icon");
        icon.transform.localScale = new Vector3(2f, 2f, 2f);
        var beat = icon.AddComponent<HeartBeatScale>();
        // The frame before the trigger lets HeartBeatScale start with scale 2 in place.
        EngineHost.RunFrame();

        beat.Trigger(1.5f, 0.5f);
        for (int i = 0; i < 7; i++) EngineHost.RunFrame();   // about 0.23 s: near the peak
        Assert.True(icon.transform.localScale.x > 2.8f);

        for (int i = 0; i < 10; i++) EngineHost.RunFrame();  // past 0.5 s: back to the authored scale
        Assert.Equal(2f, icon.transform.localScale.x);

        beat.Trigger(1.5f, 0.5f);
        EngineHost.RunFrame();
        icon.SetActive(false);                               // OnDisable stops the pulse
        icon.SetActive(true);                                // OnEnable drops the enlargement
        EngineHost.RunFrame();
        // After the disable and enable the scale is back to 2 at once, with no settling over
        // frames.
        Assert.Equal(2f, icon.transform.localScale.x);
    }
}
