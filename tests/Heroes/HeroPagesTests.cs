using System.Linq;
using SLGGame;
using Xunit;

/// <summary>
/// The hero info window's tabs: each of its pages (runes, skills, star, equipment, artifact, fates) opens on the
/// hero shown, the others hidden. The skill page shows the hero's active skill at its star and its passives, the
/// second locked until the rune stage General names; the fate page the hero's fates (FateDoc), the one of heroes all
/// had marked active, the first's effect; the view attribute button the hero's attribute details.
/// </summary>
public class HeroPagesTests : HeroTestKit
{
    [Fact]
    public void TheHeroListShowsTheHeroesEachTimeItOpens()
    {
        GUIWndMain _main = Start("listlord").main;
        GUIWndHeroListNew _list = SLGBasicUIWnd<GUIWndHeroListNew, GUIMonoHeroListNew>.instance;
        int _heroes = HeroModule.BizHero.GetDataHeroList().Count;
        Assert.True(_heroes > 0);
        for (int i = 0; i < 3; i++)
        {
            WindowTestKit.Press(_main.wnd.btnHeroInfo);
            Assert.Equal(_heroes, WindowTestKit.ShownCopies(_list.wnd.monoHeroGrid.itemTemplate).Count);
            // each hero's power, weighed from its attributes (PowerCalculateWeightDoc)
            Assert.All(WindowTestKit.ShownCopies(_list.wnd.monoHeroGrid.itemTemplate), r => Assert.True(int.Parse(r.txtPower.text) > 0));
            WindowTestKit.Press(_list.wnd.btnClose);
            Assert.False(_list.isShow);
        }
        NoFaults();
    }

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
        NoFaults();

        // what the skill and fate pages showed
        string _l(string _key) => SLGLanguageSqlite.instance.GetLanguage(_key);
        GUIMonoSubHeroSkillInfo _skills = _w.monoHeroSkillInfo;
        Assert.Equal(_l("SkillName_9132"), _skills.monoActiveSkill.txtSkillName.text);
        Assert.Equal(new[] { _l("StratocracySkill_9191"), _l("StratocracySkill_9192") },
            _skills.monoPassiveSkill.Where(p => p.gameObject.activeSelf).Select(p => p.txtSkillName.text));
        Assert.False(_skills.monoPassiveSkill[0].goUnlock.activeSelf);
        Assert.True(_skills.monoPassiveSkill[1].goUnlock.activeSelf);

        GUIMonoSubWndHeroFate _fates = _w.monoHeroFate;
        Assert.Equal(_l("Fate_1"), _fates.txtListFate[0].text);
        Assert.True(_fates.goActivationSign[0].activeSelf);
        if (_info.CurHeroData.hero_id == 9101)
        {
            Assert.Equal(_l("Fate_2"), _fates.txtListFate[1].text);
            Assert.True(_fates.goInactivatedSign[1].activeSelf);
        }
        // the first fate's details: its effect, the heroes' attack +5%
        GUIMonoSubHeroFate _fate = _fates.goParent.GetComponentsInChildren<GUIMonoSubHeroFate>().Single(f => f.gameObject.activeSelf);
        Assert.Equal(_l("HeroPhyAtk") + "+" + 0.05f.ToString("P"), _fate.txtFateBuff.text);

        // the view attribute button: the hero's attribute details, its strength, intellect, physique and charm
        WindowTestKit.Press(_w.btnViewAttribute);
        GUIMonoHeroAttributeDetai _details = SLGBasicUIWnd<GUIWndHeroAttributeDetai, GUIMonoHeroAttributeDetai>.instance.wnd;
        Assert.All(new[] { _details.txtStrength, _details.txtPolitics, _details.txtPhysique, _details.txtCharm }, t => Assert.True(int.Parse(t.text) > 0));
        NoFaults();
    }

    [Fact]
    public void ASkillsDetailsShowAgainAfterTheyCloseAndAPassivesShowEachLevel()
    {
        GUIWndHeroInfoNEW _info = OpenHeroInfo(Start("skilllord").main);
        Tab(_info, HeroInfoTogType.Skill);
        GUIMonoSubHeroSkillInfo _skills = _info.wnd.monoHeroSkillInfo;
        GUIMonoSubHeroSkillDetail _detail = _skills.monoSkilldetail;
        // the active skill tapped: its details, a row for each star's level; closed, tapped again: its details again
        WindowTestKit.Press(_skills.monoActiveSkill.btnGo);
        WindowTestKit.Press(_detail.btnClose);
        Assert.False(_detail.gameObject.activeSelf);
        WindowTestKit.Press(_skills.monoActiveSkill.btnGo);
        Assert.True(_detail.gameObject.activeSelf);
        Assert.Contains(_detail.monoSkillDescList, r => !r.gameObject.activeSelf);
        // a passive skill tapped: a row for each of its levels
        WindowTestKit.Press(_skills.monoPassiveSkill[0].btnGo);
        Assert.All(_detail.monoSkillDescList, r => Assert.True(r.gameObject.activeSelf));
        NoFaults();
    }

    [Fact]
    public void TheStarGrowthsStepUpToTheLastStarOfTheTable()
    {
        GUIWndHeroInfoNEW _info = OpenHeroInfo(Start("growlord").main);
        Tab(_info, HeroInfoTogType.UpgradeStar);
        WindowTestKit.Press(_info.wnd.monoHeroUpgradeStar.btnStarGrows);
        GUIMonoSubHeroPerStarGrows _grows = _info.wnd.monoHeroUpgradeStar.monoStarGrows;
        // the right button while it shows: up to star 2, the table's last (HeroStar)
        for (int i = 0; i < 8 && _grows.btnRight.activeSelf; i++)
            WindowTestKit.Press(_grows.btnRight);
        Assert.Equal("2", _grows.txtCurIndex.text);
        NoFaults();
    }

    public override void Dispose()
    {
        SLGBasicUIWnd<GUIWndHeroAttributeDetai, GUIMonoHeroAttributeDetai>.instance.discard();
        base.Dispose();
    }
}
