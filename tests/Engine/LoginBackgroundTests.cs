using System.Collections.Generic;
using SLGGame;
using Spine.Unity;
using UnityEngine;
using Xunit;

public class LoginBackgroundTests
{
    [Fact]
    public void TappedHeroPlaysRandomIdleOnceThenLoopsIdleAgain()
    {
        EngineHost.Reset();
        // The login background prefab is not here: it comes back blank, carrying the script and its skeleton.
        var background = Object.Instantiate(Resources.Load<GameObject>("ui/login_bg"));
        var hero = background.GetComponent<LoginBgHeroClick>();
        Assert.NotNull(hero.graphic);

        var data = ScriptableObject.CreateInstance<SkeletonDataAsset>();
        data.animationNames = new List<string> { "Idle", "RandomIdle" };
        data.animationDurations = new List<float> { 1f, 0.5f };
        hero.graphic.skeletonDataAsset = data;
        hero.graphic.startingAnimation = "Idle";
        hero.graphic.startingLoop = true;
        hero.graphic.Initialize(true);
        EngineHost.RunFrame();

        hero.OnPointerClick(null);
        Assert.Equal("RandomIdle", hero.graphic.AnimationState.GetCurrent(0).Animation.Name);
        for (int i = 0; i < 5; i++) EngineHost.RunFrame();
        hero.OnPointerClick(null);                           // a tap while it plays does not restart it
        Assert.True(hero.graphic.AnimationState.GetCurrent(0).TrackTime > 0.1f);

        for (int i = 0; i < 15; i++) EngineHost.RunFrame();  // past its half second
        Assert.Equal("Idle", hero.graphic.AnimationState.GetCurrent(0).Animation.Name);
        Assert.True(hero.graphic.startingLoop);
    }
}
