using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using GameServerStandIn;
using GC2GS;
using Google.FlatBuffers;
using GarvaFen;
using SLGGame;
using SLGGame.RefData;
using Tests.Protocol;
using UnityEngine;
using Xunit;

/// <summary>
/// The hero area: the hero info window, opened on an owned hero as a card of the hero list opens it, shows its
/// name in its quality's colour, its stars and (on the rune page) its level from HeroModule and the Actor table; its right arrow
/// goes to the next hero of the list, and its close button closes it.
/// </summary>
public class HeroInfoWindowTests : IDisposable
{
    private const int HERO_A = 101, HERO_B = 102, SOLDIER = 9001;
    private static readonly string[] s_tables = { "Actor.bytes", "ActorLvl.bytes", "HeroStar.bytes", "SoliderDoc.bytes", "HeroRuneStage.bytes" };

    public HeroInfoWindowTests()
    {
        EngineHost.Reset();
        FlatBufferBuilder _b = new FlatBufferBuilder(512);
        // no camp and no army kind: the General table the game ships has no camp or army icons
        Offset<Actor> _actor(int _id, string _name, EnumHeroQuality _quality)
        {
            StringOffset _n = _b.CreateString(_name);
            Actor.StartActor(_b);
            Actor.AddId(_b, _id);
            Actor.AddName(_b, _n);
            Actor.AddHeroQuality(_b, _quality);
            return Actor.EndActor(_b);
        }
        Offset<Actor>[] _actors =
        {
            _actor(HERO_A, "hero_a_name", EnumHeroQuality.blue),
            _actor(HERO_B, "hero_b_name", EnumHeroQuality.purple),
            _actor(SOLDIER, "soldier_name", EnumHeroQuality.green),
        };
        ActorRefData.FinishActorRefDataBuffer(_b, ActorRefData.CreateActorRefData(_b, ActorRefData.CreateActorsVector(_b, _actors)));
        _writeTable("Actor.bytes", _b.SizedByteArray());

        _b = new FlatBufferBuilder(512);
        Offset<ActorLvl> _lvl(int _id)
        {
            ActorLvl.StartActorLvl(_b);
            ActorLvl.AddId(_b, _id);
            ActorLvl.AddStrength(_b, 10);
            return ActorLvl.EndActorLvl(_b);
        }
        Offset<ActorLvl>[] _lvls = { _lvl(HERO_A), _lvl(HERO_B), _lvl(SOLDIER) };
        ActorLvlRefData.FinishActorLvlRefDataBuffer(_b, ActorLvlRefData.CreateActorLvlRefData(_b, ActorLvlRefData.CreateActorLvlsVector(_b, _lvls)));
        _writeTable("ActorLvl.bytes", _b.SizedByteArray());

        _b = new FlatBufferBuilder(512);
        List<Offset<HeroStar>> _stars = new List<Offset<HeroStar>>();
        for (int _star = 0; _star <= 5; _star++)
        {
            _stars.Add(HeroStar.CreateHeroStar(_b, id: TransitionUtil.GetHeroStarID(HERO_A, _star), starLv: _star));
            _stars.Add(HeroStar.CreateHeroStar(_b, id: TransitionUtil.GetHeroStarID(HERO_B, _star), starLv: _star));
        }
        HeroStarRefData.FinishHeroStarRefDataBuffer(_b, HeroStarRefData.CreateHeroStarRefData(_b, HeroStarRefData.CreateHeroStarsVector(_b, _stars.ToArray())));
        _writeTable("HeroStar.bytes", _b.SizedByteArray());

        _b = new FlatBufferBuilder(256);
        Offset<SoliderDoc>[] _soldiers = { SoliderDoc.CreateSoliderDoc(_b, id: SOLDIER) };
        SoliderDocRefData.FinishSoliderDocRefDataBuffer(_b, SoliderDocRefData.CreateSoliderDocRefData(_b, SoliderDocRefData.CreateSoliderDocsVector(_b, _soldiers)));
        _writeTable("SoliderDoc.bytes", _b.SizedByteArray());

        // the first rune stage of a hero without a role type: no runes to wear
        _b = new FlatBufferBuilder(128);
        Offset<HeroRuneStage>[] _runeStages = { HeroRuneStage.CreateHeroRuneStage(_b, id: 1, heroLevelLimit: 10) };
        HeroRuneStageRefData.FinishHeroRuneStageRefDataBuffer(_b, HeroRuneStageRefData.CreateHeroRuneStageRefData(_b, HeroRuneStageRefData.CreateHeroRuneStagesVector(_b, _runeStages)));
        _writeTable("HeroRuneStage.bytes", _b.SizedByteArray());

        EngineHost.Boot();
        CLRefDataModule.LoadRefData(() => CLRefDataModule.Init(null));
    }

    public void Dispose()
    {
        GUIWndHeroInfoNEW.instance.discard();
        HeroModule.BizHero.InitServerHero(new List<GC2GS_ActorInfo>());
        foreach (string _file in s_tables)
            File.Delete(_tablePath(_file));
        EngineHost.Reset();
    }

    private static string _tablePath(string _file)
    {
        return Path.Combine(Application.streamingAssetsPath, CLRefDataModule.RefDataFolder, _file);
    }

    private static void _writeTable(string _file, byte[] _bytes)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(_tablePath(_file)));
        File.WriteAllBytes(_tablePath(_file), _bytes);
    }

    private static GC2GS_ActorInfo _owned(int _id, int _level, int _star)
    {
        GC2GS_ActorInfo _info = new GC2GS_ActorInfo();
        _info.setRefId(_id);
        _info.setLevel(_level);
        _info.setStarLevel(_star);
        _info.setRuneList(new List<GC2GS_RuneInfo>());
        _info.setEquipSid(new List<long>());
        return _info;
    }

    private static int _litStars(GUIMonoSubHeroPreview _preview)
    {
        return _preview.goStars.FindAll(x => x.activeSelf).Count;
    }

    /// <summary>The preview shows the hero's name in its quality colour and its stars, the rune page (the first tab) its level.</summary>
    private static void _assertShows(GUIWndHeroInfoNEW _info, int _heroId)
    {
        GUIMonoSubHeroPreview _preview = _info.wnd.monoHeroPreview;
        if (_heroId == HERO_A)
        {
            Assert.Equal(DmConstant.DmColorStringBlue + SLGLanguageSqlite.instance.GetLanguage("hero_a_name") + DmConstant.DmColorEnd, _preview.txtName.text);
            Assert.Equal(3, _litStars(_preview));
            Assert.Equal(SLGLanguageSqlite.instance.GetLanguage("Level1") + "12", _info.wnd.monoHeroRune.txtLevel.text);
        }
        else
        {
            Assert.Equal(DmConstant.DmColorStringPurple + SLGLanguageSqlite.instance.GetLanguage("hero_b_name") + DmConstant.DmColorEnd, _preview.txtName.text);
            Assert.Equal(1, _litStars(_preview));
            Assert.Equal(SLGLanguageSqlite.instance.GetLanguage("Level1") + "5", _info.wnd.monoHeroRune.txtLevel.text);
        }
    }

    [Fact]
    public void HeroInfoOpenedFromTheListShowsTheOwnedHeroAndItsArrowGoesToTheNext()
    {
        HeroModule.BizHero.InitServerHero(new List<GC2GS_ActorInfo> { _owned(HERO_A, 12, 3), _owned(HERO_B, 5, 1) });

        // as a card of the hero list opens it: the card's hero, with the list to page through
        List<HeroModule.DataHero> _list = HeroModule.BizHero.GetDataHeroList();
        Assert.Equal(2, _list.Count);
        SLGBasicUIWnd<GUIWndHeroInfoNEW, GUIMonoHeroInfoNEW>.instance.OpenWnd(_list[0], _list);
        GUIWndHeroInfoNEW _info = GUIWndHeroInfoNEW.instance;
        Assert.True(_info.isShow);
        Assert.NotNull(_info.CurHeroData);
        int _first = _info.CurHeroData.hero_id, _second = _first == HERO_A ? HERO_B : HERO_A;
        Assert.Contains(_first, new[] { HERO_A, HERO_B });
        _assertShows(_info, _first);
        Assert.False(_info.wnd.btnLeft.activeSelf);
        Assert.True(_info.wnd.btnRight.activeSelf);

        WindowTestKit.Press(_info.wnd.btnRight);
        Assert.Equal(_second, _info.CurHeroData.hero_id);
        _assertShows(_info, _second);
        Assert.True(_info.wnd.btnLeft.activeSelf);
        Assert.False(_info.wnd.btnRight.activeSelf);

        WindowTestKit.Press(_info.wnd.btnClose);
        Assert.False(_info.isShow);
        Assert.False(_info.wnd.gameObject.activeSelf);
    }
}

/// <summary>
/// The guild area: the guild window's info page shows the guild the game server sent after login,
/// as GuildMgr holds it, and its leave button (after the confirm dialog) takes the player out of
/// the guild on the server and closes the window.
/// </summary>
public class GuildWindowTests : IDisposable
{
    private readonly GameServerHost _m_host;

    public GuildWindowTests()
    {
        EngineHost.Reset();
        _m_host = new GameServerHost("127.0.0.1", 0, 0);
        WCGGSClientListener.reloginKey = null;
    }

    public void Dispose()
    {
        GUIWndGuild.instance.discard();
        GUIWndGeneralConfirm.instance.discard();
        WCGGSClientListener.instance?.logout();
        _m_host.Dispose();
        EngineHost.Reset();
    }

    private static bool _runFramesUntil(Func<bool> _done)
    {
        Stopwatch _watch = Stopwatch.StartNew();
        while (_watch.ElapsedMilliseconds < 5000)
        {
            EngineHost.RunFrame();
            if (_done()) return true;
            System.Threading.Thread.Sleep(2);
        }
        return false;
    }

    [Fact]
    public void GuildInfoPageShowsTheServersGuildAndLeaveTakesThePlayerOut()
    {
        long _guildId, _memberUid;
        string _presidentName;
        lock (_m_host.world)
        {
            Account _president = _m_host.world.createAccount("chief", "pw");
            Account _member = _m_host.world.createAccount("grunt", "pw");
            Guild _guild = _m_host.world.createGuild(_president, "Ravens");
            _guild.code = "RVN";
            _guild.lang = "de";
            _guild.jobs[_president.uid] = (int)GuildJob.President;
            _guild.jobs[_member.uid] = (int)GuildJob.Member;
            _guild.joinTimes[_president.uid] = _guild.joinTimes[_member.uid] = 0;
            _member.guildId = _guild.id;
            _guildId = _guild.id;
            _memberUid = _member.uid;
            _presidentName = _president.name;
        }
        new LoginClient("127.0.0.1", _m_host.loginPort, "grunt", "pw").start();
        GuildMgr _mgr = Singleton<GuildMgr>.instance;
        Assert.True(_runFramesUntil(() => _mgr.guildInfo != null && _mgr.guildInfo.guildName == "Ravens"), "the guild did not reach GuildMgr after login");

        // opened as the main screen's shortcut opens it
        SLGBasicUIWnd<GUIWndGuild, GUIMonoGuild>.instance.OpenGuildWnd(GuildTogType.GuildInfo);
        GUIMonoGuild _mono = GUIWndGuild.instance.wnd;
        GUIWndSubGuildInfo _info = GUIWndGuild.instance.WndSubGuildInfo;
        Assert.True(GUIWndGuild.instance.isShow);
        Assert.True(_info.isShow);
        Assert.Equal("[RVN] Ravens", _info.wnd.txtGuildName.text);
        Assert.Equal(_presidentName, _info.wnd.txtPresidentName.text);
        Assert.Equal("2", _info.wnd.txtGuildMembers.text);
        Assert.Equal("de", _info.wnd.txtGuildLanguage.text);
        // a plain member may neither edit the announcement nor manage the guild
        Assert.False(_info.wnd.btnEdit.activeSelf);
        Assert.False(_info.wnd.btnGuildManage.activeSelf);

        // leave: the confirm dialog asks first, its confirm sends 010_014
        WindowTestKit.Press(_info.wnd.btnGuildExit);
        Assert.True(GUIWndGeneralConfirm.instance.isShow);
        WindowTestKit.Press(GUIWndGeneralConfirm.instance.wnd.btnConfirm);
        Assert.True(_runFramesUntil(() => !GUIWndGuild.instance.isShow), "leaving the guild did not close the guild window");
        Assert.False(_mgr.IsGuildMember());
        lock (_m_host.world)
        {
            Assert.False(_m_host.world.guilds[_guildId].jobs.ContainsKey(_memberUid));
            Assert.Equal(0, _m_host.world.accountsByUid[_memberUid].guildId);
        }
        Assert.False(_mono.gameObject.activeSelf);
    }
}
