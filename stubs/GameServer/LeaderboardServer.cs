// Stand-in for the game server's leaderboards and strength scores: the players' boards
// (007_004: fight power, military rank, strength) and the guilds' (007_005: strength, the members'
// power together; force, the guild's prosperity), each the first leaderboardSize of the players or
// guilds it holds, highest first, with the asker's (or his guild's) place; the strength scores
// (013_008): the stand-in's power is its buildings' Score, so that is the building score and the
// total. A player's military rank is the one the stand-in keeps for him (none keeps feats, so every
// player is at rank 0 and the board falls back on power).
using System;
using System.Collections.Generic;
using GC2GS;
using GC2GS.p007_OtherOp;
using GC2GS.p013_MainCityOp;
using SLGGame;

namespace GameServerStandIn
{
    public partial class GameServer
    {
        /// <summary>How many rows a leaderboard holds.</summary>
        public int leaderboardSize = 100;

        /// <summary>A player's value on a players' board.</summary>
        private long _rankValue(Account _a, RankSystemType _type)
        {
            switch (_type)
            {
                case RankSystemType.PlayerMilitaryPowerRank: return 0;
                default: return growthOf(_a).power;
            }
        }

        private long _guildRankValue(Guild _g, RankSystemType _type)
        {
            if (_type == RankSystemType.GuildForceRank)
                return _g.prosperity;
            return _guildBase(world, _g).getGuildForce();
        }

        /// <summary>The items sorted by their values, highest first (ties by power, then by id), ranked from 1.</summary>
        private static List<T> _ranked<T>(IEnumerable<T> _all, Func<T, long> _value, Func<T, long> _tie, Func<T, long> _id)
        {
            List<T> _l = new List<T>(_all);
            _l.Sort((a, b) =>
            {
                int _c = _value(b).CompareTo(_value(a));
                if (_c == 0)
                    _c = _tie(b).CompareTo(_tie(a));
                return _c != 0 ? _c : _id(a).CompareTo(_id(b));
            });
            return _l;
        }

        private void registerLeaderboards()
        {
            on<GC2GS_007_004_PlayerRank>((s, m) =>
            {
                RankSystemType _type = (RankSystemType)m.getRankType();
                GC2GS_007_004_PlayerRankRes _r = new GC2GS_007_004_PlayerRankRes();
                _r.setRankType(m.getRankType());
                List<Account> _l = _ranked(world.accountsByUid.Values, a => _rankValue(a, _type), a => growthOf(a).power, a => a.uid);
                for (int i = 0; i < _l.Count && i < leaderboardSize; i++)
                {
                    Account _a = _l[i];
                    GC2GS_RankPlayerInfo _row = new GC2GS_RankPlayerInfo();
                    _row.setUid(_a.uid);
                    _row.setRank(i + 1);
                    _row.setName(_a.name);
                    Guild _g = _guildOf(_a);
                    if (_g != null)
                    {
                        _row.setGuildCode(_g.code);
                        _row.setGuildName(_g.name);
                    }
                    _row.setIcon(_headIconOf(_a));
                    _row.setLevel(_a.level);
                    _row.setValue(_rankValue(_a, _type));
                    _row.setPower(growthOf(_a).power);
                    _r.getRankList().Add(_row);
                    if (_a == s.account)
                        _r.setOwnerRank(i + 1);
                }
                s.sendMes(_r);
            });
            on<GC2GS_007_005_GuildRank>((s, m) =>
            {
                RankSystemType _type = (RankSystemType)m.getRankType();
                GC2GS_007_005_GuildRankRes _r = new GC2GS_007_005_GuildRankRes();
                _r.setRankType(m.getRankType());
                List<Guild> _l = _ranked(world.guilds.Values, g => _guildRankValue(g, _type), g => _guildRankValue(g, RankSystemType.GuildStrengthRank), g => g.id);
                for (int i = 0; i < _l.Count && i < leaderboardSize; i++)
                {
                    Guild _g = _l[i];
                    GC2GS_RankGuildInfo _row = new GC2GS_RankGuildInfo();
                    _row.setGuildSid(_g.id);
                    _row.setRank(i + 1);
                    _row.setGuildCode(_g.code);
                    _row.setGuildName(_g.name);
                    _row.setFlagInfo(_g.flagInfo);
                    _row.setGuildLevel(_g.level);
                    _row.setValue(_guildRankValue(_g, _type));
                    _row.setGuildProsperity(_g.prosperity);
                    _r.getRankList().Add(_row);
                    if (_g.id == s.account.guildId)
                        _r.setOwnerRank(i + 1);
                }
                s.sendMes(_r);
            });
            on<GC2GS_013_008_StrengthScoreList>((s, m) =>
            {
                GC2GS_013_008_StrengthScoreListRes _r = new GC2GS_013_008_StrengthScoreListRes();
                long _power = growthOf(s.account).power;
                _r.setMaxPower(_power);
                foreach (StrengthType _t in new[] { StrengthType.Total, StrengthType.Build })
                {
                    GC2GS_StrengthScoreInfo _i = new GC2GS_StrengthScoreInfo();
                    _i.setStrengthType((int)_t);
                    _i.setScore((int)_power);
                    _r.getStrengthScoreInfo().Add(_i);
                }
                s.sendMes(_r);
            });
        }
    }
}
