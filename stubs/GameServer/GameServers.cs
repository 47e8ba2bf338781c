// Stand-in for the game's login server and game server: the state they keep (accounts, login
// tokens and keys, the login queue, guilds, each player's city) and their answers to the requests
// the client sends.
using System;
using System.Collections.Generic;
using ALBasicProtocolPack;
using GC2GS.p001_BasicOp;
using GC2GS.p010_GuildOp;
using GC2GS.p013_MainCityOp;
using WCGGC2GS.p001_BasicOp;
using WCGGC2LS.p001_BasicOp;
using WCGGS2GC.p001_BasicOp;
using WCGLS2GC.p001_BasicOp;
using WCGLS2GC.p001_LoginOp;

namespace GameServerStandIn
{
    public class Account
    {
        public long uid;
        public string userName;
        public string password;
        public string name;
        public int renameTimes;
        public int level = 1;
        public int gold = 1000, wood = 1000, stone = 1000, iron = 1000, grain = 1000, diamondFree = 100, energy = 50;
        /// <summary>The tokens a march pays: hunt tokens to attack a monster, war tokens for the rest.</summary>
        public int huntToken = 10, warToken = 10;
        /// <summary>The guild currency the donations give and the guild shop takes.</summary>
        public int guildCurrency;
        /// <summary>The medals the arena gives.</summary>
        public int medal;
        /// <summary>How many buildings may upgrade at once.</summary>
        public int buildQueueNum = 1;
        /// <summary>How many sciences may be researched at a time, and how many army buildings (barracks, hospital, studies) work at a time.</summary>
        public int scienceQueueNum = 1, armsBuildingNum = 6;
        public long guildId;
        /// <summary>The team garrisoned on the city wall; -1 when none (the first team is 0).</summary>
        public int wallGarrisonTeam = -1;
        /// <summary>Seconds left on the equipment being forged; 0 when nothing is forged.</summary>
        public int forgeSecondsLeft;
        /// <summary>Tutorial progress as the client last saved it.</summary>
        public int guideInfo;
        /// <summary>Lets the client log in to the game server again after a disconnect.</summary>
        public string reloginKey;
        /// <summary>The client told the account's first bind (001_014); the player info tells it again at each login.</summary>
        public bool firstBind;
    }

    public partial class Guild
    {
        public long id;
        public string name;
        public long presidentUid;
    }

    /// <summary>What the two servers share. Every access holds the lock on this object.</summary>
    public class GameWorld
    {
        public readonly Dictionary<string, Account> accountsByUser = new Dictionary<string, Account>();
        public readonly Dictionary<long, Account> accountsByUid = new Dictionary<long, Account>();
        public readonly Dictionary<string, long> loginTokens = new Dictionary<string, long>();
        public readonly Dictionary<string, long> gameLoginKeys = new Dictionary<string, long>();
        public readonly Dictionary<long, Guild> guilds = new Dictionary<long, Guild>();
        /// <summary>Players the game server takes at once; the rest wait in the login server's queue.</summary>
        public int capacity = 100;
        public int online;
        /// <summary>Keys handed out to admitted players who have not logged in to the game server yet.</summary>
        public int admitted;
        public readonly List<ServerSession> queue = new List<ServerSession>();
        public int nextTicket = 1;
        public string gameServerIp;
        public int gameServerPort;
        private long _nextId = 10001;
        private readonly Random _random = new Random();
        private string _accountsFile;

        public long newId() { return _nextId++; }

        public string newKey()
        {
            byte[] _b = new byte[16];
            _random.NextBytes(_b);
            return Convert.ToBase64String(_b);
        }

        /// <summary>Keeps the accounts (with their tutorial progress) and login tokens in _file between runs, as a server keeps
        /// its database: loads what the file holds now, and saveAccounts writes it back.</summary>
        public void keepAccountsIn(string _file)
        {
            _accountsFile = _file;
            if (!System.IO.File.Exists(_file))
                return;
            foreach (string _line in System.IO.File.ReadAllLines(_file))
            {
                string[] _f = _line.Split('\t');
                if (_f[0] == "account")
                {
                    Account _a = new Account { uid = long.Parse(_f[1]), userName = _f[2], password = _f[3], name = _f[4], guideInfo = _f.Length > 5 ? int.Parse(_f[5]) : 0 };
                    accountsByUser[_a.userName] = _a;
                    accountsByUid[_a.uid] = _a;
                    _nextId = Math.Max(_nextId, _a.uid + 1);
                }
                else if (_f[0] == "token")
                    loginTokens[_f[1]] = long.Parse(_f[2]);
            }
        }

        public void saveAccounts()
        {
            if (_accountsFile == null)
                return;
            List<string> _lines = new List<string>();
            foreach (Account _a in accountsByUid.Values)
                _lines.Add(string.Join("\t", "account", _a.uid, _a.userName, _a.password, _a.name, _a.guideInfo));
            foreach (KeyValuePair<string, long> _t in loginTokens)
                _lines.Add(string.Join("\t", "token", _t.Key, _t.Value));
            System.IO.File.WriteAllLines(_accountsFile, _lines);
        }

        public Account createAccount(string _userName, string _password)
        {
            Account _a = new Account { uid = newId(), userName = _userName, password = _password, name = "Lord" + _nextId };
            accountsByUser[_userName] = _a;
            accountsByUid[_a.uid] = _a;
            return _a;
        }

        public Guild createGuild(Account _president, string _name)
        {
            Guild _g = new Guild { id = newId(), name = _name, presidentUid = _president.uid };
            guilds[_g.id] = _g;
            _president.guildId = _g.id;
            return _g;
        }
    }

    /// <summary>The login server: accounts and tokens, then entry to the game server through the queue.</summary>
    public class LoginServer : ProtocolServer
    {
        public LoginServer(GameWorld _world) : base(_world)
        {
            on<WCGGC2LS_001_001_ReqBasicInfo>((s, m) =>
            {
                WCGLS2GC_001_001_RetBasicInfo _r = new WCGLS2GC_001_001_RetBasicInfo();
                _r.setUid(s.account.uid);
                s.sendMes(_r);
            });
            on<WCGGC2LS_001_002_EnterGame>((s, m) =>
            {
                if (s.queueTicket != 0)
                    return;
                if (world.queue.Count == 0 && world.online + world.admitted < world.capacity)
                {
                    _admit(s);
                    return;
                }
                s.queueTicket = world.nextTicket++;
                world.queue.Add(s);
                WCGLS2GC_001_004_EnterQueue _r = new WCGLS2GC_001_004_EnterQueue();
                _r.setQueueIdx(s.queueTicket);
                s.sendMes(_r);
            });
            on<WCGGC2LS_001_003_CancelQueue>((s, m) =>
            {
                world.queue.Remove(s);
                s.queueTicket = 0;
                s.sendMes(new WCGLS2GC_001_003_CancelQueueRes());
            });
            on<WCGGC2LS_001_005_ReqQueueHeadIdx>((s, m) => s.sendMes(_headIdx()));
        }

        protected override string login(ServerSession _session, int _clientType, string _userName, string _password, string _customMsg)
        {
            Account _a;
            // a token from an earlier login, for the user name it was saved with
            if (_clientType == (int)EWCGLSGameClientType.USER_CHECK_CODE || _clientType == (int)EWCGLSGameClientType.USER_CHECK_CODE_W_LIST)
            {
                long _uid;
                if (!world.loginTokens.TryGetValue(_password ?? string.Empty, out _uid))
                    return null;
                _a = world.accountsByUid[_uid];
                if (_a.userName != _userName)
                    return null;
            }
            else
            {
                if (string.IsNullOrEmpty(_userName))
                    return null;
                if (!world.accountsByUser.TryGetValue(_userName, out _a))
                    _a = world.createAccount(_userName, _password);
                else if (_a.password != _password)
                    return null;
            }
            _session.clientType = _clientType;
            _session.userName = _userName;
            _session.account = _a;
            string _token = world.newKey();
            world.loginTokens[_token] = _a.uid;
            world.saveAccounts();
            return _token;
        }

        protected override void onClosed(ServerSession _session)
        {
            if (world.queue.Remove(_session))
                admitFromQueue();
        }

        /// <summary>Lets queued players in while the game server has room.</summary>
        public void admitFromQueue()
        {
            bool _moved = false;
            while (world.queue.Count > 0 && world.online + world.admitted < world.capacity)
            {
                ServerSession _s = world.queue[0];
                world.queue.RemoveAt(0);
                _s.queueTicket = 0;
                _admit(_s);
                _moved = true;
            }
            if (!_moved)
                return;
            WCGLS2GC_001_005_RetQueueHeadIdx _head = _headIdx();
            foreach (ServerSession _s in world.queue)
                _s.sendMes(_head);
        }

        private WCGLS2GC_001_005_RetQueueHeadIdx _headIdx()
        {
            WCGLS2GC_001_005_RetQueueHeadIdx _r = new WCGLS2GC_001_005_RetQueueHeadIdx();
            _r.setQueueHeadIdx(world.queue.Count > 0 ? world.queue[0].queueTicket : world.nextTicket);
            return _r;
        }

        private void _admit(ServerSession _s)
        {
            string _key = world.newKey();
            world.gameLoginKeys[_key] = _s.account.uid;
            world.admitted++;
            WCGLS2GC_001_002_RetEnterGame _r = new WCGLS2GC_001_002_RetEnterGame();
            _r.setGsIp(world.gameServerIp);
            _r.setGsPort(world.gameServerPort);
            _r.setLoginKey(_key);
            _s.sendMes(_r);
        }
    }

    /// <summary>The game server: login with the key from the login server, then the game's requests.</summary>
    public partial class GameServer : ProtocolServer
    {
        /// <summary>Called when a player leaves, so the login server can let the next one in.</summary>
        public Action onPlayerLeft;
        /// <summary>This server's id (the one the PHP service's login config names), sent with the player, its guild's members and to the gift window (001_013).</summary>
        public int serverId = 1;

        public GameServer(GameWorld _world) : base(_world)
        {
            on<WCGGC2GS_001_001_ReqBasicInfo>((s, m) =>
            {
                if (_loginBanned(s))
                    return;
                WCGGS2GC_001_001_RetBasicInfo _r = new WCGGS2GC_001_001_RetBasicInfo();
                _r.setUid(s.account.uid);
                _r.setServerTime(DateTimeOffset.UtcNow.ToUnixTimeMilliseconds());
                s.sendMes(_r);
                WCGGS2GC_001_003_RetReloginKey _key = new WCGGS2GC_001_003_RetReloginKey();
                _key.setReloginKey(s.account.reloginKey);
                s.sendMes(_key);
            });
            on<GC2GS_001_009_SetGuideInfo>((s, m) =>
            {
                s.account.guideInfo = m.getInfo();
                world.saveAccounts();
                s.sendMes(new GC2GS_001_009_SetGuideInfoRes());
            });
            on<GC2GS_001_011_GetGuideInfo>((s, m) =>
            {
                GC2GS_001_011_GetGuideInfoRes _r = new GC2GS_001_011_GetGuideInfoRes();
                _r.setInfo(s.account.guideInfo);
                s.sendMes(_r);
            });
            on<WCGGC2GS_001_002_HeartPack>((s, m) => { });
            on<GC2GS_001_005_GetServerTime>((s, m) =>
            {
                GC2GS_001_005_GetServerTimeRes _r = new GC2GS_001_005_GetServerTimeRes();
                _r.setServerTime(DateTimeOffset.UtcNow.ToUnixTimeMilliseconds());
                s.sendMes(_r);
            });
            on<GC2GS_001_002_GetMyUserInfo>((s, m) =>
            {
                Account _a = s.account;
                GC2GS_001_002_GetMyUserInfoRes _r = new GC2GS_001_002_GetMyUserInfoRes();
                _r.setUid(_a.uid);
                _r.setServerId(serverId);
                _r.setName(_a.name);
                _r.setLevel(_a.level);
                _r.setIcon(_headIconOf(_a));
                _r.setRenameTimes(_a.renameTimes);
                _r.setFirstBind(_a.firstBind);
                _r.setGuildId(_a.guildId);
                Guild _g;
                if (world.guilds.TryGetValue(_a.guildId, out _g))
                    _r.setGuildName(_g.name);
                UnityEngine.Vector2 _city = cityCellOf(_a);
                _r.setPosX((int)_city.x);
                _r.setPosY((int)_city.y);
                _r.setGold(_a.gold);
                _r.setWood(_a.wood);
                _r.setStone(_a.stone);
                _r.setIron(_a.iron);
                _r.setGrain(_a.grain);
                _r.setDiamondFree(_a.diamondFree);
                _r.setEnergy(_a.energy);
                _r.setHuntToken(_a.huntToken);
                _r.setWarToken(_a.warToken);
                _r.setHitMonsterIds(new List<int>(hitMonstersOf(_a)));
                _r.setExpStive(_countOf(_a, _itemOfType(SLGGame.RefData.EnumItemType.ExpStive)));
                _r.setGuildCurrency(_a.guildCurrency);
                _r.setMedal(_a.medal);
                _r.setBuildQueueNum(_a.buildQueueNum);
                _r.setScienceQueueNum(_a.scienceQueueNum);
                _r.setArmsBuildingNum(_a.armsBuildingNum);
                _growthInfo(s, _r);
                _r.setFreeTime(_freeTime(_a));
                s.sendMes(_r);
                _sendCity(s);
                _sendBuffs(s);
                _sendProsperity(s);
                _sendGuild(s);
                _sendGuildPush(s);
                _sendMails(s);
                _sendTasks(s);
                _sendLevels(s);
                _sendHeroes(s);
                _sendOnlineAndLoginRewards(s);
                _sendActivities(s);
                _sendBookmarks(s);
                _sendWallGarrisons(_a.uid);
                _sendDailyGiftTaken(s);
                s.sendMes(_altarInfo(_a));
                _scheduleDailyReset();
            });
            on<GC2GS_001_014_SetFirstBindSuc>((s, m) =>
            {
                s.account.firstBind = true;
                s.sendMes(new GC2GS_001_014_SetFirstBindSucRes());
            });
            on<GC2GS_001_012_UserName>((s, m) =>
            {
                GC2GS_001_012_UserNameRes _r = new GC2GS_001_012_UserNameRes();
                // the name check's result; a rename after the first costs the General table's diamonds (10 too few)
                _r.setResultCode((int)_checkName(SLGGame.CreateNameType.RoleName, m.getName(), s.account));
                int _price = s.account.renameTimes > 0 ? SLGGame.RefData.GeneralTable.Instance.RePlayerName : 0;
                if (_r.getResultCode() == 0 && s.account.diamondFree < _price)
                    _r.setResultCode(10);
                if (_r.getResultCode() == 0)
                {
                    s.account.name = m.getName();
                    s.account.renameTimes++;
                    if (_price > 0)
                    {
                        s.account.diamondFree -= _price;
                        s.sendMes(_freeDiamondNotice(s.account));
                    }
                }
                _r.setNewName(s.account.name);
                _r.setRenameTimes(s.account.renameTimes);
                s.sendMes(_r);
            });
            on<GC2GS_010_017_GuildNameUpdate>((s, m) =>
            {
                GC2GS_010_017_GuildNameUpdateRes _r = new GC2GS_010_017_GuildNameUpdateRes();
                Guild _g;
                if (!world.guilds.TryGetValue(s.account.guildId, out _g))
                    _r.setResultCode(1);
                else if (_g.presidentUid != s.account.uid)
                    _r.setResultCode(2);
                else if (string.IsNullOrWhiteSpace(m.getName()))
                    _r.setResultCode(3);
                else
                    _g.name = m.getName();
                _r.setName(_g != null ? _g.name : null);
                s.sendMes(_r);
            });
            on<GC2GS_013_006_GarrisonWall>((s, m) =>
            {
                GC2GS_013_006_GarrisonWallRes _r = new GC2GS_013_006_GarrisonWallRes();
                if (s.account.wallGarrisonTeam != -1)
                    _r.setResultCode(1);
                else
                    s.account.wallGarrisonTeam = m.getTeamId();
                s.sendMes(_r);
                // the team's status on the wall (a team the player has)
                if (_r.getResultCode() == 0 && teamsOf(s.account).ContainsKey(m.getTeamId()))
                    _sendTeams(s, new[] { m.getTeamId() });
            });
            on<GC2GS_013_007_WithdrawGarrisonWall>((s, m) =>
            {
                GC2GS_013_007_WithdrawGarrisonWallRes _r = new GC2GS_013_007_WithdrawGarrisonWallRes();
                int _team = s.account.wallGarrisonTeam;
                if (_team == -1)
                    _r.setResultCode(1);
                else
                    s.account.wallGarrisonTeam = -1;
                s.sendMes(_r);
                if (_team != -1 && teamsOf(s.account).ContainsKey(_team))
                    _sendTeams(s, new[] { _team });
            });
            registerManagers();
            registerCity();
            registerCityBuildings();
            registerCitySpeedUps();
            registerCityStudies();
            registerCastleJobs();
            registerCityWall();
            registerShop();
            registerLord();
            registerTreasure();
            registerGuilds();
            _regChat();
            registerWorldMap();
            registerWorldCities();
            registerWorldCityAwards();
            registerGuildCities();
            registerScouting();
            registerCityMoves();
            registerLevel();
            registerHeroes();
            registerHeroGrowth();
            registerEquipment();
            registerAltar();
            registerTeams();
            registerTasks();
            registerPubTasks();
            registerTimerSpeedUps();
            registerActivities();
            registerNames();
            registerMainButtons();
            registerBookmarks();
        }

        // The main window's buttons' rewards, in MainButtonsServer.cs.
        partial void registerMainButtons();

        protected override string login(ServerSession _session, int _clientType, string _userName, string _password, string _customMsg)
        {
            long _uid;
            Account _a;
            if (world.gameLoginKeys.TryGetValue(_password ?? string.Empty, out _uid))
            {
                world.gameLoginKeys.Remove(_password);
                world.admitted--;
                _a = world.accountsByUid[_uid];
            }
            else if (!world.accountsByUser.TryGetValue(_userName ?? string.Empty, out _a)
                || string.IsNullOrEmpty(_password) || _a.reloginKey != _password)
                return null;
            world.online++;
            _a.reloginKey = world.newKey();
            _session.clientType = _clientType;
            _session.userName = _userName;
            _session.account = _a;
            return string.Empty;
        }

        protected override void onClosed(ServerSession _session)
        {
            if (_session.account == null)
                return;
            world.online--;
            onPlayerLeft?.Invoke();
        }
    }

    /// <summary>
    /// Starts both servers on the address and ports the client's settings name (127.0.0.1; port 0
    /// takes a free one). The login server hands out the game server's address.
    /// </summary>
    public class GameServerHost : IDisposable
    {
        public readonly GameWorld world = new GameWorld();
        public readonly LoginServer loginServer;
        public readonly GameServer gameServer;

        public GameServerHost(string _ip, int _loginPort, int _gamePort)
        {
            loginServer = new LoginServer(world);
            gameServer = new GameServer(world);
            gameServer.onPlayerLeft = loginServer.admitFromQueue;
            gameServer.start(_ip, _gamePort);
            world.gameServerIp = _ip;
            world.gameServerPort = gameServer.port;
            loginServer.start(_ip, _loginPort);
        }

        /// <summary>On the address and port the client's settings name for the login server
        /// (ALSOGlobalSetting.platInfo); the game server takes the next port.</summary>
        public GameServerHost(GarvaFen.WCGPlatLoginInfo _settings)
            : this(_settings.connectIp, _settings.port, _settings.port + 1)
        {
        }

        public int loginPort { get { return loginServer.port; } }

        public void Dispose()
        {
            gameServer.stopMarchStages();
            loginServer.stop();
            gameServer.stop();
        }
    }
}
