// Stand-in for the game server's chat service: a message sent to the world channel reaches every player online, one sent to the
// guild channel the players of the sender's guild; each player's blacklist keeps the players he blocked from reaching him.
// A message carries its text or an emoji (the client's index into General's EmojiIcon; -1 for none), an emoji with no text.
// A player in a message or a list carries what the chat shows of him: portrait, level, VIP level, power, guild and its code.
using System;
using System.Collections.Generic;
using GC2GS;
using GC2GS.p018_ChatOp;

namespace GameServerStandIn
{
    public partial class GameServer
    {
        // the client's SLGGame.ChatChannel values
        private const int ChannelWorld = 1;
        private const int ChannelGuild = 2;

        /// <summary>Each player's blocked players, by uid.</summary>
        private readonly Dictionary<long, Dictionary<long, Account>> _blacklists = new Dictionary<long, Dictionary<long, Account>>();

        private void _regChat()
        {
            on<GC2GS_018_001_ChatSend>((s, m) =>
            {
                GC2GS_018_001_ChatSendRes _r = new GC2GS_018_001_ChatSendRes();
                int _channel = m.getChannel();
                if (string.IsNullOrEmpty(m.getContent()) && m.getTargetId() == -1)
                    _r.setResultCode(1);
                else if (_channel != ChannelWorld && _channel != ChannelGuild)
                    _r.setResultCode(2);
                else if (_channel == ChannelGuild && s.account.guildId == 0)
                    _r.setResultCode(3);
                s.sendMes(_r);
                if (_r.getResultCode() != 0)
                    return;

                GC2GS_ChatInfo _info = new GC2GS_ChatInfo();
                _info.setUserInfo(_playerInfo(s.account));
                _info.setContent(m.getContent());
                _info.setChatType(_channel);
                _info.setExpressionId(m.getTargetId());
                foreach (ServerSession _to in sessions())
                {
                    Account _a = _to.account;
                    if (_a == null || (_channel == ChannelGuild && _a.guildId != s.account.guildId) || _blocked(_a.uid).ContainsKey(s.account.uid))
                        continue;
                    GC2GS_018_002_ChatNotice _n = new GC2GS_018_002_ChatNotice();
                    _n.setChatInfo(_info);
                    _to.sendMes(_n);
                }
            });
            on<GC2GS_018_003_Blacklist>((s, m) =>
            {
                GC2GS_018_003_BlacklistRes _r = new GC2GS_018_003_BlacklistRes();
                foreach (Account _a in _blocked(s.account.uid).Values)
                    _r.getPlayerList().Add(_playerInfo(_a));
                s.sendMes(_r);
            });
            on<GC2GS_018_004_BlacklistAdd>((s, m) =>
            {
                GC2GS_018_004_BlacklistAddRes _r = new GC2GS_018_004_BlacklistAddRes();
                Account _a;
                if (!world.accountsByUid.TryGetValue(m.getUid(), out _a) || _a == s.account)
                    _r.setResultCode(1);
                else
                {
                    _blocked(s.account.uid)[_a.uid] = _a;
                    _r.setPlayerInfo(_playerInfo(_a));
                }
                s.sendMes(_r);
            });
            on<GC2GS_018_005_BlacklistDel>((s, m) =>
            {
                GC2GS_018_005_BlacklistDelRes _r = new GC2GS_018_005_BlacklistDelRes();
                if (!_blocked(s.account.uid).Remove(m.getUid()))
                    _r.setResultCode(1);
                _r.setUid(m.getUid());
                s.sendMes(_r);
            });
        }

        private Dictionary<long, Account> _blocked(long _uid)
        {
            Dictionary<long, Account> _list;
            if (!_blacklists.TryGetValue(_uid, out _list))
                _blacklists[_uid] = _list = new Dictionary<long, Account>();
            return _list;
        }

        private GC2GS_PlayerSimpleInfo _playerInfo(Account _a)
        {
            GC2GS_PlayerSimpleInfo _p = new GC2GS_PlayerSimpleInfo();
            _p.setPlayerUid(_a.uid);
            _p.setPlayerName(_a.name);
            _p.setIcon(_headIconOf(_a));
            _p.setServer(serverId);
            _p.setLevel(_a.level);
            LordGrowth _growth = growthOf(_a);
            _p.setVipLevel(_growth.vipLevel);
            _p.setFightPower((int)_growth.power);
            _p.setGuildId(_a.guildId);
            Guild _g;
            if (world.guilds.TryGetValue(_a.guildId, out _g))
            {
                _p.setGuildCode(_g.code);
                _p.setGuildName(_g.name);
            }
            _p.setTime(DateTimeOffset.UtcNow.ToUnixTimeSeconds());
            return _p;
        }
    }
}
