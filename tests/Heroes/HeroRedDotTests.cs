using System.Linq;
using SLGGame;
using SLGGame.RefData;
using Xunit;

/// <summary>
/// The main window's hero red dot: on while a hero of a team has something to do (as the hero list's cards mark it:
/// a rune to put on, equipment or an artifact to wear, a star to take); a new player's first hero wearing its runes,
/// equipment and artifact leaves nothing to do, and the dot goes.
/// </summary>
public class HeroRedDotTests : HeroTestKit
{
    [Fact]
    public void TheHeroRedDotShowsWhileATeamHeroHasSomethingToDo()
    {
        GUIWndMain _main = Start("redlord").main;
        Assert.True(_main.wnd.goHeroRedIcon.activeSelf);

        GUIWndHeroInfoNEW _info = OpenHeroInfo(_main);
        GUIMonoRuneView _runes = _info.wnd.monoHeroRune.monoRuneView;
        for (int i = 0; i < 5; i++)
        {
            WindowTestKit.Press(_runes.runeItems[i].goSelect);
            int _worn = i + 1;
            WindowTestKit.RunUntil(() => _info.CurHeroData.RuneInfoList.Count == _worn);
        }
        Assert.True(_main.wnd.goHeroRedIcon.activeSelf);
        Tab(_info, HeroInfoTogType.Equipment);
        WindowTestKit.Press(_info.wnd.monoHeroEquip.btnAutoWear);
        WindowTestKit.RunUntil(() => HeroModule.BizHero.GetHeroEquipmentInfo(_info.CurHeroData.hero_id, EnumEquipSlot.Weapon) != null);
        Assert.True(_main.wnd.goHeroRedIcon.activeSelf);
        Tab(_info, HeroInfoTogType.Artifact);
        WindowTestKit.Press(_info.wnd.monoHeroArtifact.btnAutoWear);
        WindowTestKit.RunUntil(() => !_main.wnd.goHeroRedIcon.activeSelf);
        Assert.NotNull(HeroModule.BizHero.GetHeroArtifactInfo(_info.CurHeroData.hero_id));
        NoFaults();
    }
}
