/*
 * Opens the city teaching window directly and pages it. At first only picture 0 is active and the
 * left arrow is hidden; two right presses show picture 2 and reveal the left arrow; a left press
 * goes back to 1. The close button hides the window and deactivates its object, and reopening
 * shows picture 0 again, so the page resets on every open.
 */
using System.Linq;
using SLGGame;
using UnityEngine;
using Xunit;

/// <summary>
/// The city area: the city teaching window pages through its pictures and closes on its button.
/// </summary>
public class CityWindowTests : System.IDisposable
{
    public CityWindowTests()
    {
        EngineHost.Reset();
    }

    public void Dispose()
    {
        GUIWndCityTeaching.instance.discard();
    }

    [Fact]
    public void CityTeachingShowsOnePictureAtATimeAndPagesWithItsArrows()
    {
        GUIWndCityTeaching.instance.OpenWnd();

        GUIMonoCityTeaching _mono = GUIWndCityTeaching.instance.wnd;
        Assert.True(GUIWndCityTeaching.instance.isShow);
        int _count = _mono.goTextureList.Count;
        // More than two pictures are needed so that two right presses land on an inner page, where
        // both arrows are visible.
        Assert.True(_count > 2);
        // Range collects the indices of active pictures; exactly one may be active at a time.
        Assert.Equal(new[] { 0 }, Enumerable.Range(0, _count).Where(i => _mono.goTextureList[i].activeSelf));
        Assert.False(_mono.btnLeft.activeSelf);
        Assert.True(_mono.btnRight.activeSelf);

        WindowTestKit.Press(_mono.btnRight);
        WindowTestKit.Press(_mono.btnRight);
        Assert.Equal(new[] { 2 }, Enumerable.Range(0, _count).Where(i => _mono.goTextureList[i].activeSelf));
        Assert.True(_mono.btnLeft.activeSelf);

        WindowTestKit.Press(_mono.btnLeft);
        Assert.Equal(new[] { 1 }, Enumerable.Range(0, _count).Where(i => _mono.goTextureList[i].activeSelf));

        WindowTestKit.Press(_mono.btnClose);
        Assert.False(GUIWndCityTeaching.instance.isShow);
        Assert.False(_mono.gameObject.activeSelf);

        // Opening again starts from the first picture.
        GUIWndCityTeaching.instance.OpenWnd();
        Assert.Equal(new[] { 0 }, Enumerable.Range(0, _count).Where(i => _mono.goTextureList[i].activeSelf));
    }
}
