// Stand-in for the game server's mail: each player's mailbox (system mails, war
// reports with their battle records when the host or a test delivers them, letters between players
// and guild-wide letters), and the answers to the mail requests MailMgr and the mail windows send:
// the mailbox (011_006, and after the player info at login), read, delete, collect and cancel,
// gain a mail's rewards (items and resources go to the player), send a letter, a war report's
// battle record (011_008), share a war report in the chat (011_012) and look one up (011_013).
// Changes go back as 100_017 (new mails) and 100_042 (read, gained, collected, deleted). The
// stand-in has no translation service: 018_007 answers with no translation.
using System;
using System.Collections.Generic;
using GC2GS;
using GC2GS.p011_InteractionOp;
using GC2GS.p011_MailOp;
using GC2GS.p018_ChatOp;
using GC2GS.p100_NoticeOp;
using SLGGame;
using SLGGame.RefData;
using US2FS;

namespace GameServerStandIn
{
    /// <summary>One mail of a mailbox, with the battle record of a war report (null when none).</summary>
    public class MailEntry
    {
        public GC2GS_MailInfo info;
        public US2FS_BattleRecord record;
        public US2FS_MailDataRecord mailData;
    }

    public partial class GameServer
    {
        /// <summary>Result codes of 011_002: 1 no such player, 2 empty content, 3 not in a guild (guild letter).</summary>
        private const int _c_MailNoPlayer = 1, _c_MailEmpty = 2, _c_MailNoGuild = 3;
        /// <summary>The ops of 100_042 (as MailMgr reads them): read, rewards gained, collected, collection cancelled, deleted.</summary>
        private const int _c_OpRead = 1, _c_OpGain = 2, _c_OpCollect = 3, _c_OpCancelCollect = 4, _c_OpDelete = 5;
        /// <summary>The types of 011_002 (as GUIWndEditMail sends them): a letter to one player, to the whole guild.</summary>
        private const int _c_LetterPlayer = 0, _c_LetterGuild = 1;
        /// <summary>How long a mail is kept (seconds).</summary>
        public int mailKeepSec = 30 * 24 * 3600;

        /// <summary>Each player's mails by sid, by uid. Every access holds the lock on world.</summary>
        public readonly Dictionary<long, Dictionary<long, MailEntry>> mailboxes = new Dictionary<long, Dictionary<long, MailEntry>>();
        private long _m_lNextMailSid = 1;

        private Dictionary<long, MailEntry> _mailboxOf(long _uid)
        {
            Dictionary<long, MailEntry> _box;
            if (!mailboxes.TryGetValue(_uid, out _box))
                mailboxes[_uid] = _box = new Dictionary<long, MailEntry>();
            return _box;
        }

        private GC2GS_RevengeMail_Title _mailPlayer(Account _a)
        {
            GC2GS_RevengeMail_Title _p = new GC2GS_RevengeMail_Title();
            _p.setUid(_a.uid);
            _p.setLevel(_a.level);
            _p.setName(_a.name);
            Guild _g;
            _p.setGuildCode(world.guilds.TryGetValue(_a.guildId, out _g) ? _g.code : string.Empty);
            return _p;
        }

        /// <summary>
        /// Puts a mail into a player's mailbox (a fresh sid, the send and expiry times when unset) and
        /// tells the player when online. For the host and tests: system mails, war reports with their
        /// battle record and team data.
        /// </summary>
        public long deliverMail(long _uid, GC2GS_MailInfo _info, US2FS_BattleRecord _record = null, US2FS_MailDataRecord _mailData = null)
        {
            lock (world)
            {
                long _now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
                _info.setSid(_m_lNextMailSid++);
                if (_info.getSendTime() == 0)
                    _info.setSendTime(_now);
                if (_info.getExpireTime() == 0)
                    _info.setExpireTime(_now + mailKeepSec);
                if (_info.getReceiverId() == 0)
                    _info.setReceiverId(_uid);
                _info.setHasRecord(_record != null);
                MailEntry _e = new MailEntry { info = _info, record = _record, mailData = _mailData };
                _mailboxOf(_uid)[_info.getSid()] = _e;
                ServerSession _s = _sessionOf(_uid);
                if (_s != null)
                {
                    GC2GS_100_017_MailNotice _n = new GC2GS_100_017_MailNotice();
                    _n.getMails().Add(_info);
                    _s.sendMes(_n);
                }
                return _info.getSid();
            }
        }

        /// <summary>The whole mailbox (100_017 with all set), after the player info at login and on 011_006.</summary>
        private void _sendMails(ServerSession _s)
        {
            GC2GS_100_017_MailNotice _n = new GC2GS_100_017_MailNotice();
            _n.setAll(true);
            foreach (MailEntry _e in _mailboxOf(_s.account.uid).Values)
                _n.getMails().Add(_e.info);
            _s.sendMes(_n);
        }

        /// <summary>Changes the mails the player names that pass _change, and sends the ones changed as one 100_042.</summary>
        private void _changeMails(ServerSession _s, int _op, IEnumerable<long> _ids, Func<MailEntry, bool> _change)
        {
            Dictionary<long, MailEntry> _box = _mailboxOf(_s.account.uid);
            GC2GS_100_042_MailUpdateNoticeRes _n = new GC2GS_100_042_MailUpdateNoticeRes();
            _n.setOp(_op);
            foreach (long _id in _ids)
            {
                MailEntry _e;
                if (_box.TryGetValue(_id, out _e) && !_n.getMailIds().Contains(_id) && _change(_e))
                    _n.getMailIds().Add(_id);
            }
            if (_n.getMailIds().Count > 0)
                _s.sendMes(_n);
        }

        /// <summary>
        /// Gives items to the player: resources to the account (100_005), other items to the items
        /// kept (100_002); both notices carry the new totals, as the client takes them.
        /// </summary>
        private void _giveItems(ServerSession _s, List<GC2GS_ItemInfo> _all)
        {
            GC2GS_100_005_UserResNotice _res = new GC2GS_100_005_UserResNotice();
            GC2GS_100_002_GainNewItemNotice _items = new GC2GS_100_002_GainNewItemNotice();
            Dictionary<int, int> _kept = itemsOf(_s.account);
            foreach (GC2GS_ItemInfo _i in _all)
            {
                // equipment and artifacts come as pieces of equipment
                if (_isEquipItem(_i.getItemId()))
                {
                    for (int n = 0; n < _i.getQuanity(); n++)
                        _sendEquip(_s, _newEquip(_s.account, _i.getItemId()));
                    continue;
                }
                EnumItemType? _type = ItemTable.ContainsKey(_i.getItemId()) ? ItemTable.ItemsByKey(_i.getItemId()).ItemType : (EnumItemType?)null;
                if (_type.HasValue && _stock(_s.account, _type.Value).HasValue)
                {
                    _take(_s.account, _type.Value, -_i.getQuanity());
                    _res.getItemList().Add(_itemInfo(_i.getItemId(), _stock(_s.account, _type.Value).Value));
                }
                else
                {
                    int _have;
                    _kept.TryGetValue(_i.getItemId(), out _have);
                    _kept[_i.getItemId()] = _have + _i.getQuanity();
                    // hero exp and talent points are told as the resources notice tells them
                    if (_isResItem(_i.getItemId()))
                        _res.getItemList().Add(_itemInfo(_i.getItemId(), _kept[_i.getItemId()]));
                    else
                        _items.getItemList().Add(_itemInfo(_i.getItemId(), _kept[_i.getItemId()]));
                }
            }
            if (_res.getItemList().Count > 0)
                _s.sendMes(_res);
            if (_items.getItemList().Count > 0)
                _s.sendMes(_items);
        }

        /// <summary>Gives a mail's rewards to the player: resources to the account, other items to the items kept.</summary>
        private bool _gainMail(ServerSession _s, MailEntry _e)
        {
            GC2GS_MailInfo _m = _e.info;
            if (_m.getIsGain() || (_m.getItems().Count == 0 && _m.getResources().Count == 0))
                return false;
            _m.setIsGain(true);
            _m.setIsRead(true);
            List<GC2GS_ItemInfo> _all = new List<GC2GS_ItemInfo>(_m.getItems());
            _all.AddRange(_m.getResources());
            _giveItems(_s, _all);
            return true;
        }

        /// <summary>A letter from _from to _to's mailbox (the same mail in both, each with its own sid).</summary>
        private void _letter(Account _from, long _to, string _title, string _content, bool _guild)
        {
            GC2GS_MailInfo _m = new GC2GS_MailInfo();
            _m.setMainType((int)MailMainType.Letter);
            _m.setMultiType((int)MailMultiType.None);
            _m.setSpecType(_guild ? (int)MailSpecType.GuildGroup : -1);
            _m.setSenderId(_from.uid);
            _m.setReceiverId(_to);
            _m.setPlayer(_mailPlayer(_from));
            _m.setTitle(_title);
            _m.setContent(_content);
            _m.setMonsterId(-1);
            deliverMail(_to, _m);
        }

        private void registerMail()
        {
            on<GC2GS_011_006_MailList>((s, m) => _sendMails(s));
            on<GC2GS_011_003_ReadMail>((s, m) =>
                _changeMails(s, _c_OpRead, m.getMailIds(), e => { bool _was = e.info.getIsRead(); e.info.setIsRead(true); return !_was; }));
            on<GC2GS_011_004_DelMail>((s, m) =>
                _changeMails(s, _c_OpDelete, m.getMailIds(), e => _mailboxOf(s.account.uid).Remove(e.info.getSid())));
            on<GC2GS_011_005_CollectMail>((s, m) =>
                _changeMails(s, _c_OpCollect, new long[] { m.getMailId() }, e => { bool _was = e.info.getIsCollect(); e.info.setIsCollect(true); return !_was; }));
            on<GC2GS_011_007_CancelCollectMail>((s, m) =>
                _changeMails(s, _c_OpCancelCollect, new long[] { m.getMailId() }, e => { bool _was = e.info.getIsCollect(); e.info.setIsCollect(false); return _was; }));
            on<GC2GS_011_001_GainMailItem>((s, m) =>
                _changeMails(s, _c_OpGain, new long[] { m.getMailId() }, e => _gainMail(s, e)));
            on<GC2GS_011_010_OneKeyGainMailItem>((s, m) =>
                _changeMails(s, _c_OpGain, m.getMailIds(), e => _gainMail(s, e)));
            on<GC2GS_011_002_SendMail>((s, m) =>
            {
                GC2GS_011_002_SendMailRes _r = new GC2GS_011_002_SendMailRes();
                Account _to = null;
                Guild _g = _guildOf(s.account);
                bool _guild = m.getType() == _c_LetterGuild;
                if (string.IsNullOrEmpty(m.getContent()))
                    _r.setResultCode(_c_MailEmpty);
                else if (_guild && _g == null)
                    _r.setResultCode(_c_MailNoGuild);
                else if (!_guild)
                {
                    foreach (Account _a in world.accountsByUid.Values)
                        if (_a.name == m.getReceiverName())
                            _to = _a;
                    if (_to == null)
                        _r.setResultCode(_c_MailNoPlayer);
                }
                s.sendMes(_r);
                if (_r.getResultCode() != 0)
                    return;
                if (_guild)
                {
                    foreach (long _uid in _g.jobs.Keys)
                        if (_uid != s.account.uid)
                            _letter(s.account, _uid, m.getTitle(), m.getContent(), true);
                    _letter(s.account, s.account.uid, m.getTitle(), m.getContent(), true);
                }
                else
                {
                    _letter(s.account, _to.uid, m.getTitle(), m.getContent(), false);
                    if (_to != s.account)
                        _letter(s.account, s.account.uid, m.getTitle(), m.getContent(), false);
                }
            });
            on<GC2GS_011_008_MailContent>((s, m) =>
            {
                GC2GS_011_008_MailContentRes _r = new GC2GS_011_008_MailContentRes();
                _r.setMailId(m.getMailId());
                MailEntry _e;
                if (!_mailboxOf(s.account.uid).TryGetValue(m.getMailId(), out _e) || _e.record == null)
                    _r.setResultCode(1);
                else
                {
                    _r.setRecord(_e.record);
                    _r.setMailData(_e.mailData);
                }
                s.sendMes(_r);
            });
            on<GC2GS_011_013_GetShareWarReport>((s, m) =>
            {
                GC2GS_011_013_GetShareWarReportRes _r = new GC2GS_011_013_GetShareWarReportRes();
                MailEntry _e;
                if (!_mailboxOf(m.getUid()).TryGetValue(m.getMailId(), out _e) || _e.info.getMainType() != (int)MailMainType.WarReport)
                    _r.setResultCode(1);
                else
                    _r.setMail(_e.info);
                s.sendMes(_r);
            });
            on<GC2GS_011_012_ShareWarReport>((s, m) =>
            {
                // the share goes out as a chat line in the report form ChatInfo reads:
                // sign, then "1,report type,uid,mail sid,attack type,1 for a win,result word,target,text"
                MailEntry _e;
                int _channel = m.getChannel();
                if (!_mailboxOf(s.account.uid).TryGetValue(m.getMailId(), out _e) || _e.info.getMainType() != (int)MailMainType.WarReport
                    || (_channel == ChannelGuild && s.account.guildId == 0))
                    return;
                GC2GS_MailInfo _mail = _e.info;
                EnumBattleReport _type = BattleReportTable.ContainsKey(_mail.getReportId()) ? BattleReportTable.BattleReportsByKey(_mail.getReportId()).Type : EnumBattleReport.None;
                bool _win = _type.ToString().Contains("Win");
                bool _hunt = _mail.getMonsterId() > 0 && GrandMapMonsterTable.ContainsKey(_mail.getMonsterId());
                string _target = _hunt ? _mail.getMonsterId().ToString() : (_mail.getPlayer() != null ? _mail.getPlayer().getName() : string.Empty);
                string _content = DmConstant.StrReportSign + string.Join(",", new string[] {
                    "1", _type.ToString(), s.account.uid.ToString(), _mail.getSid().ToString(),
                    ((int)(_hunt ? ReportAttackType.Hunt : ReportAttackType.Attack)).ToString(), _win ? "1" : "0",
                    _mail.getTitle() ?? string.Empty, _target ?? string.Empty, (m.getText() ?? string.Empty).Replace(",", " ") });
                GC2GS_ChatInfo _info = new GC2GS_ChatInfo();
                _info.setUserInfo(_playerInfo(s.account));
                _info.setContent(_content);
                _info.setChatType(_channel);
                _info.setExpressionId(-1);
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
            on<GC2GS_018_007_TextTranslation>((s, m) =>
            {
                GC2GS_018_007_TextTranslationRes _r = new GC2GS_018_007_TextTranslationRes();
                _r.setText(m.getText());
                _r.setTranslateText(string.Empty);
                s.sendMes(_r);
            });
        }
    }
}
