// Stand-in for the game server's kingdom titles: who holds each title (a player or a
// guild), when each title may be granted again, the king's announcement, and the answers to the
// title requests PlayerTitleMgr sends (title info, announcement, grant to a player or a guild,
// cancel a grant, search players by name). The stand-in runs no capital battle: the host or a test
// crowns the king with crown(); only the king grants, cancels and writes the announcement.
using System;
using System.Collections.Generic;
using GC2GS;
using GC2GS.p025_TitleOp;
using SLGGame.RefData;

namespace GameServerStandIn
{
    /// <summary>One kingdom title: its holder (a player's uid, or a guild's id; both 0 when free) and when it may be granted again.</summary>
    public class TitleHolder
    {
        public long uid;
        public long guildId;
        public DateTime cdEnd = DateTime.MinValue;
    }

    public partial class GameServer
    {
        /// <summary>
        /// Result codes of the title answers: 1 the player is not the king, 2 no such title (or the
        /// king's own title, which is not granted or cancelled here), 3 the title is cooling down,
        /// 4 no such player or guild, 5 the title is free.
        /// </summary>
        private const int _c_NotKing = 1, _c_NoTitle = 2, _c_TitleCd = 3, _c_NoHolder = 4, _c_TitleFree = 5;

        /// <summary>How long after a grant or a cancel a title may not be granted again.</summary>
        public int titleCdSec = 600;
        /// <summary>The king's title when the ref data is not loaded (else the GrandMapTitle table's first row, as the client takes it).</summary>
        public int defaultKingTitleId = 1;
        /// <summary>The titles by id. Every access holds the lock on world.</summary>
        public readonly Dictionary<int, TitleHolder> titles = new Dictionary<int, TitleHolder>();
        public string titleAnnouncement = string.Empty;

        public int kingTitleId
        {
            get { return GrandMapTitleTable.Count > 0 ? GrandMapTitleTable.GrandMapTitles(0).Id : defaultKingTitleId; }
        }

        /// <summary>Whether the id is a title of the kingdom (any id when the ref data is not loaded).</summary>
        private static bool _isTitle(int _titleId)
        {
            if (GrandMapTitleTable.Count == 0)
                return _titleId > 0;
            for (int i = 0; i < GrandMapTitleTable.Count; i++)
                if (GrandMapTitleTable.GrandMapTitles(i).Id == _titleId)
                    return true;
            return false;
        }

        private TitleHolder _title(int _titleId)
        {
            TitleHolder _t;
            if (!titles.TryGetValue(_titleId, out _t))
                titles[_titleId] = _t = new TitleHolder();
            return _t;
        }

        private bool _isKing(Account _a)
        {
            TitleHolder _t;
            return titles.TryGetValue(kingTitleId, out _t) && _t.uid == _a.uid;
        }

        private GC2GS_TitleInfo _titleInfo(int _titleId)
        {
            TitleHolder _t = _title(_titleId);
            GC2GS_TitleInfo _i = new GC2GS_TitleInfo();
            _i.setTitleId(_titleId);
            int _cd = (int)Math.Ceiling((_t.cdEnd - DateTime.UtcNow).TotalSeconds);
            _i.setCdSec(Math.Max(0, _cd));
            Account _a;
            Guild _g = null;
            if (_t.uid != 0 && world.accountsByUid.TryGetValue(_t.uid, out _a))
            {
                _i.setUid(_a.uid);
                _i.setName(_a.name);
                _i.setIcon(_headIconOf(_a));
                _i.setLevel(_a.level);
                _i.setPower(growthOf(_a).power);
                world.guilds.TryGetValue(_a.guildId, out _g);
            }
            else if (_t.guildId != 0)
                world.guilds.TryGetValue(_t.guildId, out _g);
            if (_g != null)
            {
                _i.setGuildId(_g.id);
                _i.setGuildCode(_g.code);
                _i.setGuildName(_g.name);
            }
            return _i;
        }

        /// <summary>Tells every player online of a title's new holder (007) or that it was taken back (008).</summary>
        private void _noticeTitle(int _titleId, bool _added)
        {
            foreach (ServerSession _to in sessions())
            {
                if (_to.account == null)
                    continue;
                if (_added)
                {
                    GC2GS_025_007_TitleAddRes _n = new GC2GS_025_007_TitleAddRes();
                    _n.setTitle(_titleInfo(_titleId));
                    _to.sendMes(_n);
                }
                else
                {
                    GC2GS_025_008_TitleDelRes _n = new GC2GS_025_008_TitleDelRes();
                    _n.setTitle(_titleInfo(_titleId));
                    _to.sendMes(_n);
                }
            }
        }

        /// <summary>Makes the account king (the holder of the king's title) and tells every player online.</summary>
        public void crown(Account _a)
        {
            lock (world)
            {
                TitleHolder _t = _title(kingTitleId);
                _t.uid = _a.uid;
                _t.guildId = 0;
                _noticeTitle(kingTitleId, true);
            }
        }

        /// <summary>Checks a grant or cancel by the king of a title other than the king's own; 0 when it may go on.</summary>
        private int _kingChange(Account _a, int _titleId, bool _grant)
        {
            if (!_isKing(_a))
                return _c_NotKing;
            if (_titleId == kingTitleId || !_isTitle(_titleId))
                return _c_NoTitle;
            TitleHolder _t = _title(_titleId);
            if (_grant && _t.cdEnd > DateTime.UtcNow)
                return _c_TitleCd;
            if (!_grant && _t.uid == 0 && _t.guildId == 0)
                return _c_TitleFree;
            return 0;
        }

        private void registerTitles()
        {
            on<GC2GS_025_001_TitleInfo>((s, m) =>
            {
                // every title that has a holder or is cooling down
                GC2GS_025_001_TitleInfoRes _r = new GC2GS_025_001_TitleInfoRes();
                foreach (KeyValuePair<int, TitleHolder> _t in titles)
                    if (_t.Value.uid != 0 || _t.Value.guildId != 0 || _t.Value.cdEnd > DateTime.UtcNow)
                        _r.getTitles().Add(_titleInfo(_t.Key));
                _r.setAnnouncement(titleAnnouncement);
                s.sendMes(_r);
            });
            on<GC2GS_025_002_TitleAnnouncementUpdate>((s, m) =>
            {
                GC2GS_025_002_TitleAnnouncementUpdateRes _r = new GC2GS_025_002_TitleAnnouncementUpdateRes();
                if (!_isKing(s.account))
                    _r.setResultCode(_c_NotKing);
                else
                    titleAnnouncement = m.getAnnouncement() ?? string.Empty;
                _r.setAnnouncement(titleAnnouncement);
                s.sendMes(_r);
            });
            on<GC2GS_025_003_TitleGrantCancel>((s, m) =>
            {
                GC2GS_025_003_TitleGrantCancelRes _r = new GC2GS_025_003_TitleGrantCancelRes();
                _r.setResultCode(_kingChange(s.account, m.getTitleId(), false));
                if (_r.getResultCode() == 0)
                {
                    TitleHolder _t = _title(m.getTitleId());
                    _t.uid = 0;
                    _t.guildId = 0;
                    _t.cdEnd = DateTime.UtcNow.AddSeconds(titleCdSec);
                    _r.setTitle(_titleInfo(m.getTitleId()));
                }
                s.sendMes(_r);
                if (_r.getResultCode() == 0)
                    _noticeTitle(m.getTitleId(), false);
            });
            on<GC2GS_025_004_TitleSelectPlayer>((s, m) =>
            {
                // the players whose name holds the searched text
                GC2GS_025_004_TitleSelectPlayerRes _r = new GC2GS_025_004_TitleSelectPlayerRes();
                string _name = m.getName() ?? string.Empty;
                if (_name.Trim().Length > 0)
                    foreach (Account _a in world.accountsByUid.Values)
                        if (_a.name != null && _a.name.IndexOf(_name.Trim(), StringComparison.OrdinalIgnoreCase) >= 0)
                            _r.getPlayers().Add(_playerInfo(_a));
                s.sendMes(_r);
            });
            on<GC2GS_025_005_TitleGrantPlayer>((s, m) =>
            {
                GC2GS_025_005_TitleGrantPlayerRes _r = new GC2GS_025_005_TitleGrantPlayerRes();
                int _code = _kingChange(s.account, m.getTitleId(), true);
                if (_code == 0 && !world.accountsByUid.ContainsKey(m.getUid()))
                    _code = _c_NoHolder;
                _r.setResultCode(_code);
                if (_code == 0)
                {
                    TitleHolder _t = _title(m.getTitleId());
                    _t.uid = m.getUid();
                    _t.guildId = 0;
                    _t.cdEnd = DateTime.UtcNow.AddSeconds(titleCdSec);
                    _r.setTitle(_titleInfo(m.getTitleId()));
                }
                s.sendMes(_r);
                if (_code == 0)
                    _noticeTitle(m.getTitleId(), true);
            });
            on<GC2GS_025_006_TitleGrantGuild>((s, m) =>
            {
                GC2GS_025_006_TitleGrantGuildRes _r = new GC2GS_025_006_TitleGrantGuildRes();
                int _code = _kingChange(s.account, m.getTitleId(), true);
                if (_code == 0 && !world.guilds.ContainsKey(m.getGuildId()))
                    _code = _c_NoHolder;
                _r.setResultCode(_code);
                if (_code == 0)
                {
                    TitleHolder _t = _title(m.getTitleId());
                    _t.uid = 0;
                    _t.guildId = m.getGuildId();
                    _t.cdEnd = DateTime.UtcNow.AddSeconds(titleCdSec);
                    _r.setTitle(_titleInfo(m.getTitleId()));
                }
                s.sendMes(_r);
                if (_code == 0)
                    _noticeTitle(m.getTitleId(), true);
            });
        }
    }
}
