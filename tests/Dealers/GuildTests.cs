// The guild job: GuildMgr's requests go out through the game server client, the game server
// stand-in answers from the guilds it keeps, and the answers reach the GSSubDealer_010_* dealers,
// which update GuildMgr only when the server accepted the request. From the main window: a guild
// created on the no-guild window's create tab (its name and code checked by the server) is found on
// the join tab by a second player, who joins it; a name the check refused is not confirmed.
using System;
using System.Diagnostics;
using GameServerStandIn;
using GarvaFen;
using SLGGame;
using SLGGame.RefData;
using Tests.Protocol;
using UnityEngine;
using Xunit;

namespace Tests.Dealers
{
    public class GuildTests : IDisposable
    {
        readonly GameServerHost host;

        public GuildTests()
        {
            EngineHost.Reset();
            // the login asks for the player info once the ref data is loaded
            EngineHost.Boot();
            // Init runs as the callback of LoadRefData, so the ref data module is initialised only
            // after its data has loaded.
            CLRefDataModule.LoadRefData(() => CLRefDataModule.Init(null));
            // login() reads host.loginPort instead of assuming a fixed port.
            host = new GameServerHost("127.0.0.1", 0, 0);
            // reloginKey is static, and clearing it keeps a key from an earlier test's session out
            // of this test's login.
            WCGGSClientListener.reloginKey = null;
        }

        public void Dispose()
        {
            // The window singletons outlive a test, so each is discarded here and the next test
            // starts with no window open.
            GUIWndGeneralTextInput.instance.discard();
            GUIWndGuildNoneBehavior.instance.discard();
            GUIWndGuildNone.instance.discard();
            SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.discard();
            // The ?. covers a test whose login never created the listener; logging out before
            // host.Dispose ends the session while the server is still up.
            WCGGSClientListener.instance?.logout();
            host.Dispose();
            EngineHost.Reset();
        }

        /// <summary>
        /// Runs one engine frame at a time and tests _done after each frame, until it holds or 60
        /// seconds pass. It returns false on a timeout, so callers can assert with a message of
        /// their own instead of hanging.
        /// </summary>
        static bool runFramesUntil(Func<bool> _done)
        {
            Stopwatch _watch = Stopwatch.StartNew();
            while (_watch.ElapsedMilliseconds < 60000)
            {
                EngineHost.RunFrame();
                if (_done()) return true;
                // Between frames the test thread pauses 2 ms, so the loop does not spin while it
                // waits on the server.
                System.Threading.Thread.Sleep(2);
            }
            return false;
        }

        /// <summary>Logs in and waits for the player info (its gold, a value of this test's own)</summary>
        void login(string _user, int _gold)
        {
            // accountsByUser throws for a user no test created, so every test creates its accounts
            // before it logs in. The gold is set on the server before the login, so the player
            // info carries it.
            lock (host.world) host.world.accountsByUser[_user].gold = _gold;
            new LoginClient("127.0.0.1", host.loginPort, _user, "pw").start();
            // The wait ends only when this login's player info has arrived, not just the LOGIN
            // state. For example, after founder2 (gold 1212) logs out, login("joiner", 3434) holds
            // until NormalGold reads 3434.
            Assert.True(runFramesUntil(() => WCGGSClientListener.instance != null
                && WCGGSClientListener.instance.getClientStat() == ClientStat.LOGIN
                && Singleton<CurrencyMgr>.instance.NormalGold == _gold), "no game server login");
        }

        /// <summary>Types a name into the name input the create tab opened and confirms it once the server's check passed it.</summary>
        static void enterName(GameObject _button, string _name)
        {
            // Pressing the tab's name or code button opens the shared text input window.
            WindowTestKit.Press(_button);
            GUIWndGeneralTextInput input = GUIWndGeneralTextInput.instance;
            Assert.True(runFramesUntil(() => input.isShow && input.wnd != null));
            input.wnd.inputName.text = _name;
            // goLegal shows only once the server's name check has passed, so the confirm below
            // never races the check.
            Assert.True(runFramesUntil(() => input.wnd.goLegal.activeSelf), "the name check did not pass " + _name);
            WindowTestKit.Press(input.wnd.btnSure);
            // This is checked with no frame run, because the confirm closes the input at once.
            Assert.False(input.isShow);
        }

        /// <summary>The main window's guild button: outside a guild it opens the no-guild window, whose buttons open its tabs.</summary>
        static GUIWndGuildNoneBehavior openNoGuildTab(bool _create)
        {
            // The wait covers the frames until the main window's wnd has been built.
            GUIWndMain main = SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance;
            main.showWnd();
            Assert.True(runFramesUntil(() => main.isShow && main.wnd != null));
            WindowTestKit.Press(main.wnd.btnGuild);
            GUIWndGuildNone none = GUIWndGuildNone.instance;
            Assert.True(runFramesUntil(() => none.isShow && none.wnd != null), "the guild button did not open the no-guild window");
            // _create picks the create tab's button, otherwise the join tab's; both go through the
            // same no-guild window.
            WindowTestKit.Press(_create ? none.wnd.btnCreateGuild : none.wnd.btnJoinGuild);
            GUIWndGuildNoneBehavior tabs = GUIWndGuildNoneBehavior.instance;
            Assert.True(runFramesUntil(() => tabs.isShow && tabs.wnd != null));
            return tabs;
        }

        [Fact]
        public void AGuildCreatedFromTheMainWindowIsFoundAndJoinedByASecondPlayer()
        {
            // Both accounts exist before either player logs in, so the second login needs no
            // server change.
            lock (host.world)
            {
                host.world.createAccount("founder2", "pw");
                host.world.createAccount("joiner", "pw");
            }
            login("founder2", 1212);
            GUIWndGuildNoneBehavior tabs = openNoGuildTab(true);
            GUIMonoSubGuildCreate create = tabs.wnd.subMonoCreate;
            enterName(create.btnGuildName, "Falcons");
            Assert.Equal("Falcons", create.txtGuildName.text);
            enterName(create.btnGuildCode, "FLC");
            WindowTestKit.Press(create.btnCreate);
            GuildMgr mgr = Singleton<GuildMgr>.instance;
            // GuildMgr knows the guild only after the server has accepted the create and its
            // answer has been dealt with.
            Assert.True(runFramesUntil(() => mgr.IsGuildMember() && mgr.guildInfo.guildName == "Falcons"), "the created guild did not reach GuildMgr");
            // A successful create closes the no-guild tabs.
            Assert.False(tabs.isShow);
            WCGGSClientListener.instance.logout();

            // the second player finds it on the join tab and joins (a new guild takes whoever joins)
            login("joiner", 3434);
            // GuildMgr is the same singleton across both logins, so this shows that the second
            // login cleared the founder's guild.
            Assert.False(mgr.IsGuildMember());
            tabs = openNoGuildTab(false);
            GUIMonoGuildListItem template = tabs.wnd.subMonoJoin.monoJoinGrid.itemTemplate;
            // Exactly one copy of the row template is shown, because Falcons is the only guild in
            // the world.
            Assert.True(runFramesUntil(() => WindowTestKit.ShownCopies(template).Count == 1), "the join tab lists no guild");
            GUIMonoGuildListItem row = WindowTestKit.ShownCopies(template)[0];
            // The row shows the code in brackets before the name.
            Assert.Equal("[FLC]Falcons", row.txtGuildName.text);
            Assert.True(row.btnJoin.activeSelf);
            WindowTestKit.Press(row.btnJoin);
            // The two members are the founder and the joiner.
            Assert.True(runFramesUntil(() => mgr.IsGuildMember() && mgr.memberList.Count == 2), "the joined guild did not reach GuildMgr");
            Assert.Equal("Falcons", mgr.guildInfo.guildName);
            // The server's own record agrees, since its jobs map holds one entry per member.
            lock (host.world) Assert.Equal(2, host.world.guilds[mgr.guildInfo.guildSid].jobs.Count);
        }

        [Fact]
        public void ANameTheCheckRefusedIsNotConfirmed()
        {
            lock (host.world) host.world.createAccount("shortname", "pw");
            login("shortname", 1313);
            GUIMonoSubGuildCreate create = openNoGuildTab(true).wnd.subMonoCreate;
            string before = create.txtGuildName.text;
            WindowTestKit.Press(create.btnGuildName);
            GUIWndGeneralTextInput input = GUIWndGeneralTextInput.instance;
            Assert.True(runFramesUntil(() => input.isShow && input.wnd != null));
            input.wnd.inputName.text = "a";
            // This is asserted with no frame run: the refusal of the one-letter name shows as soon
            // as the text is set.
            Assert.True(input.wnd.goIllegal.activeSelf);
            // the confirm takes no name the check refused: the input stays open, the create tab keeps its name
            WindowTestKit.Press(input.wnd.btnSure);
            Assert.True(input.isShow);
            Assert.Equal(before, create.txtGuildName.text);
        }

        [Fact]
        public void TheApplicationsAndUnexpiredInvitationsComeFromTheGuildsTheServerKeeps()
        {
            // The guild ids are read inside the lock and used after it, when the wait checks
            // GuildMgr's lists.
            long ravens, owls;
            lock (host.world)
            {
                Account applicant = host.world.createAccount("seeker", "pw");
                Guild applied = host.world.createGuild(host.world.createAccount("raven", "pw"), "Ravens");
                applied.applyMode = 1;
                applied.applicants.Add(applicant.uid);
                Guild inviting = host.world.createGuild(host.world.createAccount("owl", "pw"), "Owls");
                inviting.applyMode = 1;
                // The invitation runs out 60 seconds from now, in Unix seconds. The Bats expiry of
                // 1 lies long in the past, which is what leaves it out.
                inviting.invitations[applicant.uid] = DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 60;
                // an invitation that has run out is not listed
                host.world.createGuild(host.world.createAccount("bat", "pw"), "Bats").invitations[applicant.uid] = 1;
                ravens = applied.id;
                owls = inviting.id;
            }
            login("seeker", 5656);
            GuildMgr mgr = Singleton<GuildMgr>.instance;
            // Both requests go out back to back, and the wait below needs both answers.
            mgr.Send_GCWriter_010_004_GuildMemberApplyList();
            mgr.Send_GCWriter_010_006_GuildMemberInvitationList();
            Assert.True(runFramesUntil(() => mgr.guildApplyList.ContainsKey(ravens) && mgr.guildInvitList.ContainsKey(owls)));
            // The single entries show that the expired Bats invitation was dropped and nothing
            // else was listed.
            Assert.Single(mgr.guildApplyList);
            Assert.Single(mgr.guildInvitList);

            // an invited player may join a guild that takes applications only
            mgr.Send_GCWriter_010_008_GuildMemberJoin(owls);
            Assert.True(runFramesUntil(() => mgr.IsGuildMember() && mgr.guildInfo.guildName == "Owls"));
        }

        [Fact]
        public void CreatedGuildReachesGuildMgrAndACodeChangeFollows()
        {
            lock (host.world) host.world.createAccount("founder", "pw");
            login("founder", 1111);
            GuildMgr mgr = Singleton<GuildMgr>.instance;
            // This creates the guild with code WLF and the external announcement welcome; the
            // other arguments are passed as they stand.
            mgr.Send_GCWriter_010_001_GuildCreate("Wolves", "WLF", "1|2|3", "en", "welcome", 0);
            Assert.True(runFramesUntil(() => mgr.IsGuildMember() && mgr.guildInfo.guildName == "Wolves"),
                "GSSubDealer_010_015_GuildInfoRes did not reach GuildMgr");
            Assert.Equal("WLF", mgr.guildInfo.guildCode);
            Assert.Equal("welcome", mgr.guildInfo.guildExternalAnnouce);
            // The creator is the president and the only member, and memberInfo is the player's own
            // entry.
            Assert.True(mgr.IsPresident());
            Assert.Single(mgr.memberList);
            Assert.True(mgr.IsMyself(mgr.memberInfo.uid));

            mgr.Send_GCWriter_010_018_GuildCodeUpdate("WLX");
            Assert.True(runFramesUntil(() => mgr.guildInfo.guildCode == "WLX"), "GSSubDealer_010_018_GuildCodeUpdateRes did not reach GuildMgr");
            // The server's guild record changed too, not only GuildMgr.
            lock (host.world) Assert.Equal("WLX", host.world.guilds[mgr.guildInfo.guildSid].code);
        }

        [Fact]
        public void GuildKeptByTheServerArrivesAfterLoginAndRefusedChangesLeaveGuildMgrAsItWas()
        {
            lock (host.world)
            {
                Account president = host.world.createAccount("chief", "pw");
                Account member = host.world.createAccount("grunt", "pw");
                Guild guild = host.world.createGuild(president, "Ravens");
                guild.code = "RVN";
                guild.lang = "de";
                // The jobs, join times and the member's guildId are set by hand, so the server
                // treats grunt as a member from the moment of login.
                guild.jobs[president.uid] = (int)GuildJob.President;
                guild.jobs[member.uid] = (int)GuildJob.Member;
                guild.joinTimes[president.uid] = guild.joinTimes[member.uid] = 0;
                member.guildId = guild.id;
                // Crows already owns CRW, the code the member tries to take below.
                host.world.createGuild(host.world.createAccount("other", "pw"), "Crows").code = "CRW";
            }
            // The help list is seen through the UPDATE_GUILD_HELP_LIST message, which this counter
            // records.
            int helpLists = 0;
            MsgCallBack onHelpList = _ => helpLists++;
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_GUILD_HELP_LIST, onHelpList);
            try
            {
                login("grunt", 2222);
                GuildMgr mgr = Singleton<GuildMgr>.instance;
                Assert.True(runFramesUntil(() => mgr.guildInfo.guildName == "Ravens"), "the guild did not reach GuildMgr after login");
                Assert.Equal(2, mgr.memberList.Count);
                // grunt is a plain member, neither president nor vice president.
                Assert.False(mgr.IsPresidentAndVice());
                Assert.Equal(GuildJob.Member, mgr.memberInfo.guildJob);

                // a member may change neither the code nor the language: both answers carry code 2
                // and no value, and their dealers leave GuildMgr alone; the help list asked for
                // after them arrives once they have been dealt with
                mgr.Send_GCWriter_010_018_GuildCodeUpdate("CRW");
                mgr.Send_GCWriter_010_026_GuildLangUpdate("fr");
                mgr.Send_GCWriter_010_033_GuildHelpList();
                Assert.True(runFramesUntil(() => helpLists == 1));
                // RVN and de are the values set on the server before login, and the refused
                // changes left them in place.
                Assert.Equal("RVN", mgr.guildInfo.guildCode);
                Assert.Equal("de", mgr.guildInfo.guildLang);

                // a vice president may change the apply mode
                lock (host.world) host.world.guilds[mgr.guildInfo.guildSid].jobs[mgr.memberInfo.uid] = (int)GuildJob.VicePresident;
                mgr.Send_GCWriter_010_016_GuildApplyModeUpdate(1);
                Assert.True(runFramesUntil(() => (int)mgr.guildInfo.applyMode == 1), "GSSubDealer_010_016_GuildIApplyModeUpdateRes did not reach GuildMgr");
            }
            finally
            {
                // The registration is undone even when an assertion fails, so the counter does not
                // outlive this test.
                SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_GUILD_HELP_LIST, onHelpList);
            }
        }

        [Fact]
        public void JoiningAFreeGuildThenHelpingAndAskingForHelpGoThroughGuildMgr()
        {
            long helpSid;
            lock (host.world)
            {
                host.world.createAccount("helper", "pw");
                Account chief = host.world.createAccount("elder", "pw");
                Guild guild = host.world.createGuild(chief, "Owls");
                guild.jobs[chief.uid] = (int)GuildJob.President;
                guild.joinTimes[chief.uid] = 0;
                GC2GS.GC2GS_GuildHelp help = new GC2GS.GC2GS_GuildHelp();
                // The help allows one help in total, so the single help below completes it.
                help.setSid(helpSid = host.world.newId());
                help.setMaxHelpTimes(1);
                guild.helps.Add(help);
                // helpOwners ties the help to elder, a member of the guild other than the helper.
                guild.helpOwners[helpSid] = chief.uid;
            }
            login("helper", 3333);
            GuildMgr mgr = Singleton<GuildMgr>.instance;
            long guildId;
            // createGuild set elder's guildId, so the id is read from the account.
            lock (host.world) guildId = host.world.accountsByUser["elder"].guildId;
            mgr.Send_GCWriter_010_008_GuildMemberJoin(guildId);
            Assert.True(runFramesUntil(() => mgr.IsGuildMember() && mgr.guildInfo.guildName == "Owls"), "the joined guild did not reach GuildMgr");
            Assert.Equal(2, mgr.memberList.Count);

            mgr.Send_GCWriter_010_033_GuildHelpList();
            Assert.True(runFramesUntil(() => mgr.guildHelpOtherAcce.ContainsKey(helpSid)), "GSSubDealer_010_033_GuildHelpListRes did not reach GuildMgr");
            mgr.Send_GCWriter_010_034_GuildHelpOther(helpSid);
            // Helping spends the one help: the helper's help count goes to 1 and the help leaves
            // the list of others' helps.
            Assert.True(runFramesUntil(() => mgr.guildHelpTimes == 1 && mgr.guildHelpOtherAcce.Count == 0), "GSSubDealer_010_034_GuildHelpOtherRes did not reach GuildMgr");
            // On the server the completed help is gone from the guild.
            lock (host.world) Assert.Empty(host.world.guilds[guildId].helps);

            // This asks the guild for help on a building, and 10105 comes back below as the help's
            // ref id.
            mgr.Send_GCWriter_010_038_GuildRequestHelp(77, (int)AcceleratedConstruction.Building, 10105);
            // The answer to the request arrives through the help update dealer, which adds the
            // player's own help.
            Assert.True(runFramesUntil(() => mgr.guildHelpMyAcce.Count == 1), "GSSubDealer_010_036_GuildHelpUpdateRes did not reach GuildMgr");
            foreach (GC2GS.GC2GS_GuildHelp mine in mgr.guildHelpMyAcce.Values)
                Assert.Equal(10105, mine.getRefId());
        }
    }
}
