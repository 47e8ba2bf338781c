// The guild's cities as a player reaches them: a guild's president logs in, goes from the main window's world map button
// to the map and takes the last cell of world city 1 (its other cells and defending teams taken by the guild's members
// before) with team 0 from the city's attack button; the city is the guild's own, and the guild window's city tab lists
// it, with its city science's icon and bonus. There the president levels it up from the row's popup (refused while the guild's prosperity is short of the
// cost), abandons it and cancels the abandon.
using System;
using GameServerStandIn;
using GarvaFen;
using SLGGame;
using SLGGame.RefData;
using Tests.Protocol;
using UnityEngine;
using Xunit;

namespace Tests.Social
{
    public class GuildCityTests : IDisposable
    {
        readonly GameServerHost host;
        readonly Guild guild;
        readonly WorldCity city;

        public GuildCityTests()
        {
            EngineHost.Reset();
            StartChainTests._discardSceneWindows();
            foreach (Type t in new[] { typeof(Singleton<WorldMapMgr>), typeof(Singleton<WorldMapResource>), typeof(Singleton<MarchingPathCacheMgr>),
                typeof(Singleton<CharacterMgr>), typeof(Singleton<WCGInputListener>), typeof(Singleton<WorldMapCameraControl>), typeof(Singleton<WorldMapCityMgr>),
                typeof(Singleton<GuildMgr>), typeof(ALGameStageCore), typeof(WCGGStageMain) })
                StartChainTests._fresh(t);
            Tests.Map.WorldMapTests._buildMainScene();
            EngineHost.Boot();
            CLRefDataModule.LoadRefData(() => CLRefDataModule.Init(null));
            bool commonInfo = false, language = false;
            SLGGameCommonInfo.instance.init(() => commonInfo = true);
            SLGLanguageSqlite.instance.initDB(() => language = true);
            WindowTestKit.RunUntil(() => commonInfo && language);

            host = new GameServerHost("127.0.0.1", 0, 0);
            guild = GuildMembersTests.MakeGuild(host, "boss", "grunt");
            lock (host.world)
            {
                host.gameServer.marchSpeed = 10000;
                guild.prosperity = 40;
                // the members' attacks before: the city's defending teams beaten, all its cells but the corner (cell 1) taken
                city = host.gameServer.worldCityOf(1);
                city.npcBeaten = 2;
                for (int i = 2; i <= 9; i++)
                    city.gridGuilds[i] = guild.id;
            }
            BattleStageTests.FreshLogin(host, "boss");
            WCGGStageMain.instance.enterStage(SLGUIViewType.MAINCITY);
            WindowTestKit.RunUntil(() => GUIWndMain.instance.isShow && WCGGUISceneMain.instance.isInited);
            WindowTestKit.Press(GUIWndMain.instance.wnd.btnWorldMapBtn);
            WindowTestKit.RunUntil(() => WorldMapMgr.instance.isInit);
        }

        public void Dispose()
        {
            foreach (_AALUGUIBasicWnd w in new _AALUGUIBasicWnd[] { GUIWndTeamExpedition.instance, GUIWndGuild.instance, GUIWndGeneralConfirm.instance,
                SLGBasicUIWnd<GUIWndGuildCityUpgrade, GUIMonoGuildCityUpgrade>.instance, SLGBasicUIWnd<GUIWndMarchInformation, GUIMonoMarchInformation>.instance })
                w.discard();
            WorldMapMgr.instance.OnQuit();
            WCGGUISceneMain.instance.quitScene();
            StartChainTests._discardSceneWindows();
            StartChainTests._fresh(typeof(Singleton<TutorialMgr>));
            StartChainTests._fresh(typeof(Singleton<WCGOutCombatTutorialMgr>));
            StartChainTests._fresh(typeof(Singleton<WCGInputListener>));
            HeroModule.BizHero.InitServerHero(new System.Collections.Generic.List<GC2GS.GC2GS_ActorInfo>());
            foreach (Type t in new[] { typeof(Singleton<MailMgr>), typeof(Singleton<CurrencyMgr>), typeof(Singleton<BattleTeamMgr>), typeof(Singleton<WorldMapCityMgr>),
                typeof(Singleton<CharacterMgr>), typeof(Singleton<GuildMgr>), typeof(Singleton<LevelMgr>), typeof(Singleton<ItemMgr>), typeof(Singleton<PlayerInvadeMgr>),
                typeof(Singleton<InsightEyeMgr>), typeof(ALGameStageCore) })
                StartChainTests._fresh(t);
            Singleton<PlayAudioMgr>.instance.stopBackgroundMusic(false);
            SLGLanguageSqlite.instance.clear();
            WCGGSClientListener.instance?.logout();
            host.Dispose();
            EngineHost.Reset();
        }

        [Fact]
        public void ACityTakenByTheGuildIsListedLevelledUpAbandonedAndKept()
        {
            // the corner cell's attack button, the expedition's battle button: team 0 takes the last cell, the city is the guild's
            Vector2 corner = new Vector2(520, 480);
            WorldMapMgr.instance.GoToCoordinate(corner, false, true);
            WorldMapMgr.instance.SelectCoordinate(corner);
            WindowTestKit.RunUntil(() => GUIWndWorldMapSelect.instance.isShow);
            WindowTestKit.Press(GUIWndWorldMapSelect.instance.wnd.btnWorldCityAttack);
            WindowTestKit.RunUntil(() => GUIWndTeamExpedition.instance.isShow);
            WindowTestKit.Press(GUIWndTeamExpedition.instance.wnd.btnBattle);
            WindowTestKit.RunUntil(() => { lock (host.world) return city.ownGuildId == guild.id; });
            WindowTestKit.RunUntil(() => GuildMgr.instance.occupyNewCityList.Contains(1));
            WindowTestKit.RunUntil(() => { lock (host.world) return host.gameServer.marchesOf(host.world.accountsByUser["boss"]).Count == 0; });

            // the guild window's city tab lists it: its name, level and type, marked new
            WindowTestKit.Press(GUIWndMain.instance.wnd.btnGuild);
            GUIWndGuild _guild = GUIWndGuild.instance;
            WindowTestKit.RunUntil(() => _guild.isShow);
            _guild.wnd.togCity.isOn = true;
            GUIMonoSubGuildCity _page = _guild.wnd.monoGuildCity;
            WindowTestKit.RunUntil(() => WindowTestKit.ShownCopies(_page.monoGuildCityContainer.itemTemplate).Count == 1);
            GUIMonoGuildCityItem _row = WindowTestKit.ShownCopies(_page.monoGuildCityContainer.itemTemplate)[0];
            Assert.Equal(("Stonebridge", "1", "Village"), (_row.txtCityName.text, _row.txtCityLevel.text, _row.txtCityType.text));
            Assert.True(_row.goNew.activeSelf);
            // its city science (GrandMapCity's CityScience: troop attack, CityScienceDoc's level 1 row) on the row's icon, and summed
            // on the page's bonus tab first
            Assert.True(_row.monoCitySkillList[0].gameObject.activeSelf);
            Assert.Equal(("Troop attack", "The guild's world cities raise its members' troop attack.+" + 0.02f.ToString("P")),
                (_row.monoCitySkillList[0].txtName.text, _row.monoCitySkillList[0].txtDes.text));
            _page.togBuff.isOn = true;
            GUIMonoCityBuffItem _bonus = WindowTestKit.ShownCopies(_page.monoCityBuffContainer.itemTemplate)[0];
            Assert.Equal(("Troop attack", "+" + 0.02f.ToString("P")), (_bonus.txtSkillName.text, _bonus.txtSkillValue.text));
            _page.togBuff.isOn = false;

            // the row's popup, its upgrade: the cost and the guild's prosperity; short of it, the upgrade is refused
            WindowTestKit.Press(_row.btnGoUpgrade);
            Assert.True(_guild.goUpgradeOrGiveUp.activeSelf && _guild.goGiveUp.activeSelf && !_guild.goCancelGiveUp.activeSelf);
            WindowTestKit.Press(_page.btnUpgrade);
            GUIWndGuildCityUpgrade _upgrade = SLGBasicUIWnd<GUIWndGuildCityUpgrade, GUIMonoGuildCityUpgrade>.instance;
            WindowTestKit.RunUntil(() => _upgrade.isShow);
            Assert.Equal(("40", "1", "2", "100"), (_upgrade.wnd.txtGuildProsperity.text, _upgrade.wnd.txtCityLevel.text, _upgrade.wnd.txtCityNextLevel.text, _upgrade.wnd.txtCostProsperity.text));
            WindowTestKit.Press(_upgrade.wnd.btnUpgrade);
            _upgrade.hideWnd();

            // the popup's abandon, confirmed: the city is being abandoned; listed again, its countdown shows
            WindowTestKit.Press(_row.btnGoUpgrade);
            WindowTestKit.Press(_page.btnGiveUp);
            WindowTestKit.RunUntil(() => GUIWndGeneralConfirm.instance.isShow);
            WindowTestKit.Press(GUIWndGeneralConfirm.instance.wnd.btnConfirm);
            WindowTestKit.RunUntil(() => GuildMgr.instance.guildWorldCityInfoDic[1].isAbandoning);
            lock (host.world)
                Assert.Equal((1, 40), (city.level, guild.prosperity));
            _guild.wnd.togInfo.isOn = true;
            _guild.wnd.togCity.isOn = false;
            _guild.wnd.togCity.isOn = true;
            WindowTestKit.RunUntil(() => _row.txtCityStatus.text.StartsWith("Abandoning("));

            // the popup now offers the cancel: confirmed, the city is kept
            WindowTestKit.Press(_row.btnGoUpgrade);
            Assert.True(_guild.goCancelGiveUp.activeSelf && !_guild.goGiveUp.activeSelf);
            WindowTestKit.Press(_page.btnCancelGiveUp);
            WindowTestKit.RunUntil(() => GUIWndGeneralConfirm.instance.isShow);
            WindowTestKit.Press(GUIWndGeneralConfirm.instance.wnd.btnConfirm);
            WindowTestKit.RunUntil(() => !GuildMgr.instance.guildWorldCityInfoDic[1].isAbandoning);

            // with the prosperity for it, the upgrade goes through: level 2, the cost paid
            lock (host.world)
                guild.prosperity = 150;
            WindowTestKit.Press(_row.btnGoUpgrade);
            WindowTestKit.Press(_page.btnUpgrade);
            WindowTestKit.RunUntil(() => _upgrade.isShow);
            System.Collections.Generic.List<string> errors = new System.Collections.Generic.List<string>();
            Application.LogCallback onLog = (msg, stack, type) => { if (type != LogType.Log) errors.Add(msg); };
            Application.logMessageReceived += onLog;
            try
            {
                WindowTestKit.Press(_upgrade.wnd.btnUpgrade);
                WindowTestKit.RunUntil(() => _row.txtCityLevel.text == "2" && _upgrade.wnd.txtGuildProsperity.text == "50");
                // at the top level (GrandMapCityLevelInfo has levels 1 and 2) the window shows it so, its upgrade hidden
                Assert.True(_upgrade.wnd.goMaxLevel.activeSelf && !_upgrade.wnd.btnUpgrade.activeSelf);
                Assert.Empty(errors);
            }
            finally
            {
                Application.logMessageReceived -= onLog;
            }
            lock (host.world)
                Assert.Equal((2, 50), (city.level, guild.prosperity));
        }
    }
}
