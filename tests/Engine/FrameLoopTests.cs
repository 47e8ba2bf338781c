using System.Collections.Generic;
using SLGGame;
using UnityEngine;
using Xunit;

public class FrameLoopTests
{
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
        Assert.True(second == null);
        Assert.True(secondGo != null);
        Object.Destroy(first.gameObject);
        Assert.False(SoundSettings.IsValid());
    }

    [Fact]
    public void InstantiatedEffectHidesItsOwnCopies()
    {
        EngineHost.Reset();
        var fx = new GameObject("fx");
        var part = new GameObject("part");
        part.transform.SetParent(fx.transform);
        fx.AddComponent<WCGSfxSkillHideMono>().HideGoList = new List<GameObject> { part, null };

        var copy = Object.Instantiate(fx).GetComponent<WCGSfxSkillHideMono>();
        copy.SetGoShowOrHide(false);

        Assert.Equal("fx(Clone)", copy.name);
        Assert.Same(copy.transform.GetChild(0).gameObject, copy.HideGoList[0]);
        Assert.False(copy.HideGoList[0].activeSelf);
        Assert.True(part.activeSelf);
    }
}
