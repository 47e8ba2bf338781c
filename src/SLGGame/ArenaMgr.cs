/*
 * Holds the client's arena state and turns protocol 26 responses into it. The Recv_026 handlers
 * overwrite rank, counts and lists, refresh the open arena windows and run the one-shot callbacks
 * stored by the Get requests. A challenge result is parsed into a BattleRecord and cached by fight
 * id, then shown either as a settlement or as an arena battle. Replays go through ShowRePlay,
 * which uses the cache or requests the battle outline and enters the replay when the matching
 * response arrives. Each request kind keeps only one pending callback, so a second request of the
 * same kind sent before the reply replaces the first.
 */
using System;
using System.Collections.Generic;
using GC2GS;
using GC2GS.p026_ArenaOp;
using SLGBattle;
using US2FS;

namespace SLGGame
{
    /// <summary>
    /// 竞技场管理：排名、对手、挑战结果、战斗记录和回放。数据来自 26 号主协议（GSMainDealer_026_Arena）。
    /// 挑战结果的各字段（IsWin、Rank、RankChange ...）由结算界面 GUIWndArenaSettlement 读取；
    /// 从战斗记录回放时，记录条目先把它的结果写进这些字段再调用 ShowRePlay。
    /// </summary>
    public class ArenaMgr : Singleton<ArenaMgr>
    {
        //自己的排名、挑战和重置次数、是否跳过战斗过程
        public int Rank;
        public int ChallengeTimes;
        public int ResetTimes;
        public bool SkipBattle;
        /// <summary>排名奖励是否可以领取</summary>
        public bool CanReceiveReward;
        public List<GC2GS_Arena1OpponestInfo> OpponentList = new List<GC2GS_Arena1OpponestInfo>();
        public List<GC2GS_Arena1OpponestInfo> RankList = new List<GC2GS_Arena1OpponestInfo>();
        public List<GC2GS_ArenaBattleRecordInfo> RecordList = new List<GC2GS_ArenaBattleRecordInfo>();
        /// <summary>最近一次查看的玩家防守阵容（GUIWndArenaDefense 读取）</summary>
        public GC2GS_026_002_QueryDefineTeamRes DefineTeamInfo;

        //最近一次挑战（或正在回放的记录）的结果
        public bool IsWin;
        /// <summary>是否第一次进入排名（第一次没有排名变化）</summary>
        public bool IsFirst;
        public int RankChange;
        public int EnemyRank;
        public string EnemyName;
        public int EnemyHeadIconId;
        /// <summary>挑战得到的奖励；回放历史记录时为 null</summary>
        public List<GC2GS_ItemInfo> ItemReward;
        /// <summary>战斗记录条目的 id（查询战斗概要用）</summary>
        public int ArenaRecordId;
        /// <summary>战斗的 id（回放用）</summary>
        public int FightDetailId;
        /// <summary>最近一次挑战或查询到的战斗记录</summary>
        public BattleRecord BattleRecordInfo;
        /// <summary>最近一次查询到的战斗概要（双方阵容）</summary>
        public MailDataRecord MailDataRecordInfo;

        /// <summary>已拿到的战斗记录，以战斗 id 为键</summary>
        private Dictionary<int, BattleRecord> _m_dBattleRecordCache = new Dictionary<int, BattleRecord>();
        /// <summary>
        /// There is one pending callback per request kind. The Get methods set it, and the matching
        /// Recv handler clears it before invoking it.
        /// </summary>
        private Action _m_dRankListCallBack;
        private Action _m_dRecordListCallBack;
        private Action _m_dBattleOutlineCallBack;
        /// <summary>等待战斗概要回来后回放的战斗 id（0 为没有）</summary>
        private int _m_iWaitReplayFightId;
        /// <summary>
        /// Holds the record id of the last outline request. A response with a different record id
        /// is neither cached nor replayed.
        /// </summary>
        private long _m_lOutlineRecordId;

        /// <summary>
        /// Clears the lists, counts, cache and pending callbacks, so no callback runs if a response
        /// arrives after this.
        /// </summary>
        public void Discard()
        {
            Rank = ChallengeTimes = ResetTimes = 0;
            SkipBattle = false;
            CanReceiveReward = false;
            OpponentList.Clear();
            RankList.Clear();
            RecordList.Clear();
            DefineTeamInfo = null;
            ItemReward = null;
            BattleRecordInfo = null;
            MailDataRecordInfo = null;
            _m_dBattleRecordCache.Clear();
            _m_dRankListCallBack = null;
            _m_dRecordListCallBack = null;
            _m_dBattleOutlineCallBack = null;
            _m_iWaitReplayFightId = 0;
        }

        /// <summary>
        /// 请求排行，排行回来后调用 _callBack
        /// </summary>
        public void GetRankListInfo(Action _callBack)
        {
            _m_dRankListCallBack = _callBack;
            WCGGSClientListener.instance.sendMesByLog(Writer_026_Arena.make_008_GetRankList());
        }

        /// <summary>
        /// 请求战斗记录列表，回来后调用 _callBack
        /// </summary>
        public void GetBattleRecordList(Action _callBack)
        {
            _m_dRecordListCallBack = _callBack;
            WCGGSClientListener.instance.sendMesByLog(Writer_026_Arena.make_005_GetBattleRecordList(0));
        }

        /// <summary>
        /// 竞技场界面开着时，数据变化后刷新它
        /// </summary>
        private void _refreshArenaWnd()
        {
            // Only windows that are currently shown are refreshed.
            if (GUIWndArenaBronze.instance.isShow)
                GUIWndArenaBronze.instance.RefreshUI();
            if (GUIWndArenaChoice.instance.isShow)
                GUIWndArenaChoice.instance.RefreshUI();
        }

        /// <summary>
        /// 请求一条战斗记录的概要（双方阵容和战斗过程），回来后存入 MailDataRecordInfo、BattleRecordInfo 并调用 _callBack
        /// </summary>
        public void GetBattleOutline(long _recordId, Action _callBack)
        {
            // A later outline request sent before the response replaces both this callback and the
            // record id, so only the newest request's callback can run.
            _m_dBattleOutlineCallBack = _callBack;
            _m_lOutlineRecordId = _recordId;
            WCGGSClientListener.instance.sendMesByLog(Writer_026_Arena.make_010_GetBattleOutline(_recordId));
        }

        /// <summary>
        /// 回放一场战斗。已有这场战斗的记录就直接进入回放；否则先按 ArenaRecordId 查询战斗概要，回来后再回放。
        /// </summary>
        public void ShowRePlay(int _fightId)
        {
            FightDetailId = _fightId;
            BattleRecord _t_record;
            // A hit skips the network round trip. For example, a challenge just fought is cached
            // under its fight id by Recv_026_004.
            if (_m_dBattleRecordCache.TryGetValue(_fightId, out _t_record))
            {
                _enterReplay(_t_record);
                return;
            }
            _m_iWaitReplayFightId = _fightId;
            // Queries by ArenaRecordId, so the caller must set it for this fight beforehand. The
            // null callback replaces any outline callback that is still pending.
            GetBattleOutline(ArenaRecordId, null);
        }

        private void _enterReplay(BattleRecord _record)
        {
            BattleRecordInfo = _record;
            new ReplayBattleStage(_record).enterStage();
        }

        private static BattleRecord _readBattleRecord(List<byte> _bytes)
        {
            // Null or empty bytes give null, which callers take to mean there is no battle record.
            if (_bytes == null || _bytes.Count == 0)
                return null;
            US2FS_BattleRecord _t_struct = new US2FS_BattleRecord();
            _t_struct.readPackage(_bytes.ToArray());
            BattleRecord _t_record = new BattleRecord();
            _t_record.InitBySerializableStruct(_t_struct);
            return _t_record;
        }

        private static MailDataRecord _readMailDataRecord(List<byte> _bytes)
        {
            if (_bytes == null || _bytes.Count == 0)
                return null;
            US2FS_MailDataRecord _t_struct = new US2FS_MailDataRecord();
            _t_struct.readPackage(_bytes.ToArray());
            MailDataRecord _t_record = new MailDataRecord();
            _t_record.InitBySerializableStruct(_t_struct);
            return _t_record;
        }

        #region 26 号协议
        public void Recv_026_001_GetOpponentListRes(GC2GS_026_001_GetOpponentListRes _msg)
        {
            Rank = _msg.getRank();
            ChallengeTimes = _msg.getChallengeTimes();
            ResetTimes = _msg.getResetTimes();
            SkipBattle = _msg.getSkipBattle();
            CanReceiveReward = _msg.getCanReceiveReward();
            OpponentList.Clear();
            // The opponent list is replaced whole, not merged.
            OpponentList.AddRange(_msg.getOpponentList());
            _refreshArenaWnd();
        }

        public void Recv_026_002_QueryDefineTeamRes(GC2GS_026_002_QueryDefineTeamRes _msg)
        {
            DefineTeamInfo = _msg;
            // The window opens only after the response is stored, so it reads the new team.
            SLGBasicUIWnd<GUIWndArenaDefense, GUIMonoArenaDefense>.instance.showWnd();
        }

        public void Recv_026_003_SetSkipBattleProcessRes(GC2GS_026_003_SetSkipBattleProcessRes _msg)
        {
            SkipBattle = _msg.getSkip();
            _refreshArenaWnd();
        }

        /// <summary>
        /// 挑战结果：记下结果和战斗记录。跳过战斗过程时直接在当前场景显示结算，否则进入竞技场战斗，战斗结束后显示结算。
        /// </summary>
        public void Recv_026_004_DoBattleRes(GC2GS_026_004_DoBattleRes _msg)
        {
            IsWin = _msg.getWin();
            IsFirst = _msg.getFirst();
            Rank = _msg.getRank();
            RankChange = _msg.getRankChange();
            EnemyRank = _msg.getEnemyRank();
            EnemyName = _msg.getEnemyName();
            EnemyHeadIconId = _msg.getEnemyIcon();
            ArenaRecordId = _msg.getRecordId();
            FightDetailId = _msg.getFightId();
            ItemReward = _msg.getItemReward();
            // The local count of challenges left drops by one per result and never goes below
            // zero. Recv_026_001 and Recv_026_006 later overwrite it with the server's value.
            if (ChallengeTimes > 0)
                ChallengeTimes--;

            // Caching under FightDetailId lets a later ShowRePlay of this fight start without
            // requesting the outline.
            BattleRecordInfo = _readBattleRecord(_msg.getBattleRecord());
            if (BattleRecordInfo != null)
                _m_dBattleRecordCache[FightDetailId] = BattleRecordInfo;

            // Without a record there is no battle to play, so the settlement shows directly, just
            // as when battles are skipped.
            if (SkipBattle || BattleRecordInfo == null)
                SLGBasicUIWnd<GUIWndArenaSettlement, GUIMonoArenaSettlement>.instance.showWnd();
            else
                new ArenaBattleStage(BattleRecordInfo).enterStage();
        }

        public void Recv_026_005_GetBattleRecordListRes(GC2GS_026_005_GetBattleRecordListRes _msg)
        {
            RecordList.Clear();
            RecordList.AddRange(_msg.getRecordList());
            // The callback is taken and cleared before it runs, so a callback that makes a new
            // request keeps its own new callback.
            Action _t_callBack = _m_dRecordListCallBack;
            _m_dRecordListCallBack = null;
            if (_t_callBack != null)
                _t_callBack();
        }

        public void Recv_026_006_ResetChallengeTimesRes(GC2GS_026_006_ResetChallengeTimesRes _msg)
        {
            ChallengeTimes = _msg.getChallengeTimes();
            ResetTimes = _msg.getResetTimes();
            _refreshArenaWnd();
        }

        public void Recv_026_007_ReceiveRewardRes(GC2GS_026_007_ReceiveRewardRes _msg)
        {
            ItemReward = _msg.getItemList();
            CanReceiveReward = false;
            _refreshArenaWnd();
        }

        public void Recv_026_008_GetRankListRes(GC2GS_026_008_GetRankListRes _msg)
        {
            Rank = _msg.getOwnerRank();
            RankList.Clear();
            RankList.AddRange(_msg.getRankList());
            // The windows refresh before the callback runs, so both see the new RankList.
            _refreshArenaWnd();
            Action _t_callBack = _m_dRankListCallBack;
            _m_dRankListCallBack = null;
            if (_t_callBack != null)
                _t_callBack();
        }

        public void Recv_026_009_NoticeRankChangeRes(GC2GS_026_009_NoticeRankChangeRes _msg)
        {
            Rank = _msg.getRank();
            _refreshArenaWnd();
        }

        public void Recv_026_010_GetBattleOutlineRes(GC2GS_026_010_GetBattleOutlineRes _msg)
        {
            MailDataRecordInfo = _readMailDataRecord(_msg.getMailDataRecord());
            BattleRecord _t_record = _readBattleRecord(_msg.getBattleRecord());
            if (_t_record != null)
            {
                BattleRecordInfo = _t_record;
                // Caches only when a replay is waiting and the response matches the last requested
                // record, so an older response cannot be stored under the waiting fight id.
                if (_m_iWaitReplayFightId != 0 && _msg.getRecordId() == _m_lOutlineRecordId)
                    _m_dBattleRecordCache[_m_iWaitReplayFightId] = _t_record;
            }

            Action _t_callBack = _m_dBattleOutlineCallBack;
            _m_dBattleOutlineCallBack = null;
            // The callback is dropped without running when the response carries no mail data
            // record.
            if (_t_callBack != null && MailDataRecordInfo != null)
                _t_callBack();

            int _t_fightId = _m_iWaitReplayFightId;
            // The wait is cleared even if the replay cannot start, so a failed lookup does not
            // trigger a replay on some later response.
            _m_iWaitReplayFightId = 0;
            if (_t_fightId != 0 && _t_record != null && _msg.getRecordId() == _m_lOutlineRecordId)
                _enterReplay(_t_record);
        }
        #endregion
    }
}
