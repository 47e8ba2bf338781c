using SLGGame;
using Xunit;

/// <summary>
/// The hero info window's tabs: each of its pages (runes, skills, star, equipment, artifact, fates) opens on the
/// hero shown, the others hidden.
/// </summary>
public class HeroPagesTests : HeroTestKit
{
    [Fact]
    public void EachTabOfTheHeroInfoOpensItsPage()
    {
        GUIWndHeroInfoNEW _info = OpenHeroInfo(Start("pagelord").main);
        GUIMonoHeroInfoNEW _w = _info.wnd;
        Assert.Equal(6, _w.togList.Count);
        (HeroInfoTogType type, UnityEngine.GameObject page)[] _pages =
        {
            (HeroInfoTogType.Rune, _w.monoHeroRune.gameObject), (HeroInfoTogType.Skill, _w.monoHeroSkillInfo.gameObject), (HeroInfoTogType.UpgradeStar, _w.monoHeroUpgradeStar.gameObject),
            (HeroInfoTogType.Equipment, _w.monoHeroEquip.gameObject), (HeroInfoTogType.Artifact, _w.monoHeroArtifact.gameObject),
            (HeroInfoTogType.Fate, _w.monoHeroFate.gameObject),
        };
        // the rune page first, as the window opens; then a tap on each other tab
        foreach (var (type, page) in _pages)
        {
            if (type != HeroInfoTogType.Rune)
                Tab(_info, type);
            Assert.Equal(type, _info.togType);
            foreach (var (_, other) in _pages)
                Assert.Equal(other == page, other.activeSelf);
        }
    }
}
