/*
 * Keeps the client's copy of the mailbox, keyed by mail sid, and derives what the mail screens
 * show from it. Notices 100_017 and 100_042 add, refresh, mark or remove entries and then raise
 * SlgMsgSend messages. InitMailInfo must run again after such changes, because it rebuilds the
 * sorted rows, the row index map and the per-category counts as a whole rather than updating them
 * piece by piece. Battle records come separately: RequestBattleRecord stores a callback per sid
 * and sends 011_008. The reply caches the record and fires that callback, after which
 * PlayBattleRecord can enter the replay stage.
 */
using System;
using System.Collections.Generic;
using GC2GS;
using GC2GS.p011_MailOp;
using GC2GS.p100_NoticeOp;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 邮件管理：邮箱里的全部邮件（100_017 送来，100_042 改变已读、领取、收藏与删除），
    /// 当前分类的列表行（InitMailInfo），各分类的未读数，战报的战斗记录（011_008）与回放，
    /// 聊天中分享的战报（011_013）。改变后用 SlgMsgSend 通知界面。
    /// </summary>
    [Hotfix]
    public class MailMgr : Singleton<MailMgr>
    {
        /// <summary>100_042 的操作</summary>
        public const int OP_READ = 1, OP_GAIN = 2, OP_COLLECT = 3, OP_CANCEL_COLLECT = 4, OP_DELETE = 5;

        /// <summary>邮箱里的全部邮件（按 sid）</summary>
        public Dictionary<long, MailInfo> mailInfoDic = new Dictionary<long, MailInfo>();
        /// <summary>当前分类的列表行（InitMailInfo 建成）</summary>
        public List<MailInfo> MailInfoList = new List<MailInfo>();
        /// <summary>列表行的邮件 sid -> 行号</summary>
        public Dictionary<long, int> MailIndexDic = new Dictionary<long, int>();
        /// <summary>各分类（MailMainType）的邮件数</summary>
        public int[] mailCount = new int[Enum.GetValues(typeof(MailMainType)).Length];
        /// <summary>从战报界面进入了回放，关闭邮件界面时回到战报分类</summary>
        public bool IsBattleBack;
        /// <summary>正在回放的战报邮件</summary>
        public MailInfo CurPlayMailInfo;
        /// <summary>正在回放的战斗记录</summary>
        public SLGBattle.BattleRecord MailBattleRecord;

        /// <summary>各邮件已取得的战斗记录（按 sid）</summary>
        private Dictionary<long, SLGBattle.BattleRecord> _m_dBattleRecords = new Dictionary<long, SLGBattle.BattleRecord>();
        /// <summary>等待战斗记录的回调（按 sid）</summary>
        private Dictionary<long, Action<MailInfo>> _m_dRecordCallBack = new Dictionary<long, Action<MailInfo>>();

        /// <summary>
        /// 首次击杀野怪奖励的邮件（还没有领取），没有时为 -1；新手引导据此指向这封邮件
        /// </summary>
        public long FirstKillMonsterSID
        {
            get
            {
                // This scans the whole mailbox on every read. If several unclaimed first-kill
                // mails exist, the one returned follows dictionary enumeration order, not the list
                // sort.
                foreach (MailInfo _t_info in mailInfoDic.Values)
                {
                    if (_t_info.sysMailSubType == SysMailSubType.FirstHitWorldSomeMonster && !_t_info.isGain)
                        return _t_info.sId;
                }
                return -1;
            }
        }

        /// <summary>
        /// 各分类（以 MailMainType 的值为键）的未读数；收藏的邮件只计入收藏
        /// </summary>
        public Dictionary<int, int> MailRedCount
        {
            get
            {
                // A new dictionary is built on each call, with every MailMainType seeded to 0, so
                // callers can index any category without a key check.
                Dictionary<int, int> _t_count = new Dictionary<int, int>();
                foreach (MailMainType _t_type in Enum.GetValues(typeof(MailMainType)))
                    _t_count[(int)_t_type] = 0;
                foreach (MailInfo _t_info in mailInfoDic.Values)
                {
                    if (_t_info.isRead)
                        continue;
                    // An unread collected mail counts only under Collect, never under its own
                    // type. Unlike InitMailInfo, expired mails are still counted here.
                    if (_t_info.isCollect)
                        _t_count[(int)MailMainType.Collect]++;
                    else if (_t_count.ContainsKey((int)_t_info.mailMainType))
                        _t_count[(int)_t_info.mailMainType]++;
                }
                return _t_count;
            }
        }

        /// <summary>全部未读数（主界面的邮件红点）</summary>
        public int GetUnReadCount()
        {
            int _t_num = 0;
            // Every unread mail is counted, whether collected, expired or grouped under a scout or
            // revenge head.
            foreach (MailInfo _t_info in mailInfoDic.Values)
            {
                if (!_t_info.isRead)
                    _t_num++;
            }
            return _t_num;
        }

        /// <summary>
        /// 建成一个分类的列表行：未收藏、未过期的该类邮件（收藏分类为全部收藏的邮件），
        /// 未读在前（新的在前），已读中未领取的在前；侦查与复仇报告各合成一行
        /// </summary>
        public void InitMailInfo(MailMainType _type)
        {
            List<MailInfo> _t_list = new List<MailInfo>();
            DateTime _t_now = TimeUtil.GetCurrentTimeByClient();
            // The counts are rebuilt from zero on each call, for every category and not just
            // _type, so the tabs' totals stay consistent with the list.
            for (int i = 0; i < mailCount.Length; i++)
                mailCount[i] = 0;
            foreach (MailInfo _t_info in mailInfoDic.Values)
            {
                // Collected mails go only to Collect, and are counted there before the expiry
                // check, so a collected mail never drops out by expiring.
                if (_t_info.isCollect)
                {
                    mailCount[(int)MailMainType.Collect]++;
                    if (_type == MailMainType.Collect)
                        _t_list.Add(_t_info);
                    continue;
                }
                // Remaining time is measured against client time. A mail whose eTime equals now is
                // already treated as expired.
                if ((_t_info.eTime - _t_now).TotalSeconds <= 0.0)
                    continue;
                mailCount[(int)_t_info.mailMainType]++;
                if (_t_info.mailMainType == _type)
                    _t_list.Add(_t_info);
            }
            // false sorts before true, so unread mails come first. Among read mails only,
            // unclaimed (isGain false) come before claimed. Each group is then ordered newest
            // sTime first, and ties go to the larger sId, giving a fixed order. Example: unread A,
            // read-unclaimed B and read-claimed C sort as A, B, C whatever their times.
            _t_list.Sort(delegate (MailInfo s1, MailInfo s2)
            {
                int _t_result = s1.isRead.CompareTo(s2.isRead);
                if (_t_result != 0)
                    return _t_result;
                if (s1.isRead)
                {
                    _t_result = s1.isGain.CompareTo(s2.isGain);
                    if (_t_result != 0)
                        return _t_result;
                }
                _t_result = s2.sTime.CompareTo(s1.sTime);
                return _t_result != 0 ? _t_result : s2.sId.CompareTo(s1.sId);
            });

            // 同类的侦查、复仇报告：第一封为一行，subMailList 为这一类的全部
            Dictionary<MailMultiType, MailInfo> _t_heads = new Dictionary<MailMultiType, MailInfo>();
            // A new list is assigned instead of clearing the old one, so a caller still holding
            // the previous list keeps the old rows.
            MailInfoList = new List<MailInfo>();
            for (int i = 0; i < _t_list.Count; i++)
            {
                MailInfo _t_info = _t_list[i];
                // rootMail is reset on every rebuild, because a mail that was a child in an
                // earlier grouping may now be a head or a plain row.
                _t_info.rootMail = -1;
                if (_t_info.mailMultiType == MailMultiType.None || _t_info.mailMultiType == MailMultiType.Null)
                {
                    // A plain mail becomes its own row, with subMailList holding just itself, so
                    // row code can always iterate subMailList.
                    _t_info.subMailList.Clear();
                    _t_info.subMailList.Add(_t_info);
                    MailInfoList.Add(_t_info);
                    continue;
                }
                MailInfo _t_head;
                // The first mail of each multi type in sorted order becomes the head and the only
                // row for that type. Example: sorted scout reports S1, S2, S3 give one row S1 with
                // subMailList [S1, S2, S3], and S2 and S3 get rootMail = S1.sId.
                if (!_t_heads.TryGetValue(_t_info.mailMultiType, out _t_head))
                {
                    _t_head = _t_info;
                    _t_heads[_t_info.mailMultiType] = _t_head;
                    // The head's old children are cleared before it adds itself below as the first
                    // entry.
                    _t_head.subMailList.Clear();
                    MailInfoList.Add(_t_head);
                }
                else
                {
                    _t_info.rootMail = _t_head.sId;
                }
                _t_head.subMailList.Add(_t_info);
            }
            // Only row heads get an index. Sids of grouped children are not keys here.
            MailIndexDic = new Dictionary<long, int>();
            for (int i = 0; i < MailInfoList.Count; i++)
                MailIndexDic[MailInfoList[i].sId] = i;
        }

        /// <summary>
        /// 取一封战报的战斗记录（已取得时直接回调），取得后回调 _callBack
        /// </summary>
        public void RequestBattleRecord(MailInfo _info, Action<MailInfo> _callBack)
        {
            if (null == _info)
                return;
            // When the record is already cached, or the mail has none to fetch, the callback runs
            // at once and synchronously, with no request sent.
            if (_m_dBattleRecords.ContainsKey(_info.sId) || !_info.hasRecord)
            {
                if (null != _callBack)
                    _callBack(_info);
                return;
            }
            // Only one pending callback is kept per sid. A second request before the reply
            // replaces the first callback and sends the request again.
            _m_dRecordCallBack[_info.sId] = _callBack;
            WCGGSClientListener.instance.sendMesByLog(GCWriter_011_MailOp.make_011_008_MailContent(_info.sId));
        }

        /// <summary>这封邮件已取得的战斗记录，没有时为 null</summary>
        public SLGBattle.BattleRecord GetBattleRecord(MailInfo _info)
        {
            SLGBattle.BattleRecord _t_record;
            return null != _info && _m_dBattleRecords.TryGetValue(_info.sId, out _t_record) ? _t_record : null;
        }

        /// <summary>回放一封战报：记下邮件与记录，进入回放场景</summary>
        public bool PlayBattleRecord(MailInfo _info)
        {
            // The record must already be cached through RequestBattleRecord; otherwise nothing
            // changes and false is returned.
            SLGBattle.BattleRecord _t_record = GetBattleRecord(_info);
            if (null == _t_record)
                return false;
            CurPlayMailInfo = _info;
            MailBattleRecord = _t_record;
            // The flag is set before entering the stage, so closing the mail window afterwards
            // returns to the report category.
            IsBattleBack = true;
            new ReplayBattleStage(_t_record).enterStage();
            return true;
        }

        /// <summary>查看聊天中分享的战报（分享者的 uid 与邮件 sid）</summary>
        public void GetShareReport(long _userId, long _mailId)
        {
            // The reply arrives in Recv_011_013_GetShareWarReportRes.
            WCGGSClientListener.instance.sendMesByLog(GCWriter_011_MailOp.make_011_013_GetShareWarReport(_userId, _mailId));
        }

        /// <summary>新邮件（all 时为整个邮箱）</summary>
        public void Recv_100_017_MailNotice(GC2GS_100_017_MailNotice _msg)
        {
            // A full sync drops every mail and cached record. Pending record callbacks are kept.
            if (_msg.getAll())
            {
                mailInfoDic.Clear();
                _m_dBattleRecords.Clear();
            }
            List<GC2GS_MailInfo> _t_mails = _msg.getMails();
            for (int i = 0; i < _t_mails.Count; i++)
            {
                MailInfo _t_info;
                // A known sid is refreshed in place, so existing references to that MailInfo, such
                // as list rows, see the new data.
                if (mailInfoDic.TryGetValue(_t_mails[i].getSid(), out _t_info))
                    _t_info.Refresh(_t_mails[i]);
                else
                {
                    _t_info = new MailInfo(_t_mails[i]);
                    mailInfoDic[_t_info.sId] = _t_info;
                }
                // Per-mail add events and the spy-record window update happen only for incremental
                // notices, not for a full sync.
                if (!_msg.getAll())
                {
                    SlgMsgSend.SendMsg(SlgMsgType.ON_ADD_MAIL, _t_info);
                    if (SLGBasicUIWnd<GUIWndSpiedOnRecord, GUIMonoSpiedOnRecord>.instance.isShow)
                        SLGBasicUIWnd<GUIWndSpiedOnRecord, GUIMonoSpiedOnRecord>.instance.AddReport(_t_info);
                }
            }
            // The category refresh and unread count are sent after every notice, full or
            // incremental.
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_MAIL_MAINTYPE);
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_MAIL_UNREADNUM, GetUnReadCount());
        }

        /// <summary>邮件的已读、领取、收藏、删除</summary>
        public void Recv_100_042_MailUpdateNoticeRes(GC2GS_100_042_MailUpdateNoticeRes _msg)
        {
            List<long> _t_ids = _msg.getMailIds();
            bool _t_listChanged = false;
            for (int i = 0; i < _t_ids.Count; i++)
            {
                MailInfo _t_info;
                // Ids missing from the mailbox, for example already deleted, are skipped silently.
                if (!mailInfoDic.TryGetValue(_t_ids[i], out _t_info))
                    continue;
                // One op applies to every id in the message.
                switch (_msg.getOp())
                {
                    case OP_READ:
                        // Marking read and changing collect state send their own per-mail messages
                        // and leave _t_listChanged unset.
                        _t_info.isRead = true;
                        SlgMsgSend.SendMsg(SlgMsgType.UPDATE_MAIL_READ, _t_info.sId);
                        break;
                    case OP_GAIN:
                        _t_info.isGain = true;
                        // Claiming also marks the mail read, so it leaves the unread counts.
                        _t_info.isRead = true;
                        SlgMsgSend.SendMsg(SlgMsgType.UPDATE_MAIL_RecReward, _t_info.sId);
                        _t_listChanged = true;
                        break;
                    case OP_COLLECT:
                    case OP_CANCEL_COLLECT:
                        // Both collect ops share this branch; the op value alone decides the new
                        // flag.
                        _t_info.isCollect = _msg.getOp() == OP_COLLECT;
                        SlgMsgSend.SendMsg(SlgMsgType.UPDATE_MAIL_Collect, _t_info.sId);
                        break;
                    case OP_DELETE:
                        mailInfoDic.Remove(_t_info.sId);
                        // The cached record goes with the mail. A pending callback for that sid
                        // stays until its reply arrives.
                        _m_dBattleRecords.Remove(_t_info.sId);
                        _t_listChanged = true;
                        break;
                }
            }
            // The category refresh is sent only after a claim or a delete; the unread count is
            // always sent.
            if (_t_listChanged)
                SlgMsgSend.SendMsg(SlgMsgType.UPDATE_MAIL_MAINTYPE);
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_MAIL_UNREADNUM, GetUnReadCount());
        }

        /// <summary>发送私信的结果</summary>
        public void Recv_011_002_SendMailRes(GC2GS_011_002_SendMailRes _msg)
        {
            // Result 0 reports success to the edit window. 1 shows the "NoPlayer" text, and any
            // other code shows "SendFail".
            switch (_msg.getResultCode())
            {
                case 0:
                    SLGBasicUIWnd<GUIWndEditMail, GUIMonoEditMail>.instance.OnSendSuc();
                    break;
                case 1:
                    GUIWndTipMessage.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("NoPlayer"));
                    break;
                default:
                    GUIWndTipMessage.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("SendFail"));
                    break;
            }
        }

        /// <summary>战报的战斗记录</summary>
        public void Recv_011_008_MailContentRes(GC2GS_011_008_MailContentRes _msg)
        {
            MailInfo _t_info;
            // _t_info stays null when the mail is no longer in the mailbox, for example after a
            // delete.
            mailInfoDic.TryGetValue(_msg.getMailId(), out _t_info);
            // A record is cached only when the mail is known, the result is 0 and a record is
            // present.
            if (null != _t_info && _msg.getResultCode() == 0 && null != _msg.getRecord())
            {
                SLGBattle.BattleRecord _t_record = new SLGBattle.BattleRecord();
                _t_record.InitBySerializableStruct(_msg.getRecord());
                _m_dBattleRecords[_t_info.sId] = _t_record;
                // The mail's extra data record is replaced only when the reply carries one.
                // Otherwise any earlier one stays.
                if (null != _msg.getMailData())
                {
                    _t_info.mailDataRecord = new SLGBattle.MailDataRecord();
                    _t_info.mailDataRecord.InitBySerializableStruct(_msg.getMailData());
                }
            }
            Action<MailInfo> _t_callBack;
            // The pending callback is removed on success and on failure alike. On failure it still
            // runs with the mail, but GetBattleRecord will then return null.
            if (_m_dRecordCallBack.TryGetValue(_msg.getMailId(), out _t_callBack))
            {
                _m_dRecordCallBack.Remove(_msg.getMailId());
                if (null != _t_callBack && null != _t_info)
                    _t_callBack(_t_info);
            }
        }

        /// <summary>聊天中分享的战报：打开战报界面</summary>
        public void Recv_011_013_GetShareWarReportRes(GC2GS_011_013_GetShareWarReportRes _msg)
        {
            // A nonzero result or a missing mail shows the "ReportNotExist" tip and opens nothing.
            if (_msg.getResultCode() != 0 || null == _msg.getMail())
            {
                GUIWndTipMessage.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("ReportNotExist"));
                return;
            }
            // The shared mail is built only for display and is not added to mailInfoDic. With
            // hasRecord false, RequestBattleRecord on it calls back at once without sending
            // 011_008.
            MailInfo _t_info = new MailInfo(_msg.getMail());
            _t_info.hasRecord = false;
            SLGBasicUIWnd<GUIWndMailBattleRecord, GUIMonoMailBattleRecord>.instance.OpenShareWnd(_t_info);
        }
    }
}
