using System.Linq;
using SLGGame;
using Xunit;

/// <summary>
/// The lord's talents: the main window's portrait opens the player's details, whose talent button opens the talent
/// trees; each tree's cells show their talents (MasterSkillTypeDoc) at the player's levels.
/// </summary>
public class TalentTests : HeroTestKit
{
    public override void Dispose()
    {
        GUIWndPlayerSKill.instance.discard();
        SLGBasicUIWnd<GUIWndPlayerInfoDetail, GUIMonoPlayerInfoDetail>.instance.discard();
        base.Dispose();
    }

    [Fact]
    public void TheTalentTreesShowTheirTalents()
    {
        GUIWndMain _main = Start("talentlord").main;
        WindowTestKit.Press(_main.wnd.headBtn);
        WindowTestKit.Press(SLGBasicUIWnd<GUIWndPlayerInfoDetail, GUIMonoPlayerInfoDetail>.instance.wnd.talentBtn);
        GUIMonoPlayerSKill _tree = GUIWndPlayerSKill.instance.wnd;
        Assert.True(_tree.economicsSKill.gameObject.activeSelf);
        string _name(int _id) => SLGLanguageSqlite.instance.GetLanguage("Talent_" + _id);
        Assert.Equal(new[] { _name(101), _name(102) }, _tree.economicsSKill.monoItemlist.Select(c => c.icon.itemNameTxt.text));
        Assert.All(_tree.economicsSKill.monoItemlist, c => Assert.Equal("0/3", c.icon.progressTxt.text));

        _tree.strategySKillTog.isOn = true;
        Assert.True(_tree.strategySKill.gameObject.activeSelf);
        Assert.False(_tree.economicsSKill.gameObject.activeSelf);
        Assert.Equal(new[] { _name(201), _name(202) }, _tree.strategySKill.monoItemlist.Select(c => c.icon.itemNameTxt.text));
    }
}
