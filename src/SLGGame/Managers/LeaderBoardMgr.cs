/*
 * Caches leaderboard results per RankSystemType and routes each request either to the right server
 * message or, for the bronze arena, to ArenaMgr. ReqRank stores a callback keyed by board and
 * sends 007_004 for player boards or 007_005 for guild boards. The matching Recv handler rebuilds
 * that board's list and the owner's rank, then _callBack fires the stored callback once and
 * removes it. Getters return cached data, or an empty list or 0 when nothing is cached. Discard
 * wipes all four dictionaries, pending callbacks included, so a reply arriving after Discard fills
 * the cache but calls nothing.
 */
using System;
using System.Collections.Generic;
using GC2GS;
using GC2GS.p007_OtherOp;

namespace SLGGame
{
    /// <summary>
    /// 全服排行榜：玩家榜（战力、军衔、实力）与公会榜（势力、实力）的排名与自己的名次，
    /// 每次打开某个榜都向服务器要一次（007_004/005），竞技场榜取自 ArenaMgr
    /// </summary>
    public class LeaderBoardMgr : Singleton<LeaderBoardMgr>
    {
        /// <summary>
        /// Filled only by Recv_007_004; each reply replaces the whole list for its board.
        /// </summary>
        private Dictionary<RankSystemType, List<LeaderBoardPlayerInfo>> _m_dPlayerRanks = new Dictionary<RankSystemType, List<LeaderBoardPlayerInfo>>();
        /// <summary>
        /// Filled only by Recv_007_005, with the same whole-list replacement per board.
        /// </summary>
        private Dictionary<RankSystemType, List<LeaderBoardGuildInfo>> _m_dGuildRanks = new Dictionary<RankSystemType, List<LeaderBoardGuildInfo>>();
        /// <summary>自己（或自己公会）在各榜的名次，0 为未上榜</summary>
        private Dictionary<RankSystemType, int> _m_dOwnerRanks = new Dictionary<RankSystemType, int>();
        /// <summary>等待回包的榜与回包后的回调</summary>
        private Dictionary<RankSystemType, Action> _m_dCallBacks = new Dictionary<RankSystemType, Action>();

        public void Discard()
        {
            _m_dPlayerRanks.Clear();
            _m_dGuildRanks.Clear();
            _m_dOwnerRanks.Clear();
            _m_dCallBacks.Clear();
        }

        /// <summary>这个榜是公会榜</summary>
        public static bool IsGuildRank(RankSystemType _type)
        {
            // Only these two types are guild boards. Every other type that reaches this check in
            // ReqRank is requested as a player board.
            return _type == RankSystemType.GuildForceRank || _type == RankSystemType.GuildStrengthRank;
        }

        /// <summary>
        /// 要一个榜的排名，回来后调用 _callBack（同一个榜只留最后的回调）
        /// </summary>
        public void ReqRank(RankSystemType _type, Action _callBack)
        {
            // The arena board bypasses this manager: the callback goes to
            // ArenaMgr.GetRankListInfo, and nothing is stored or cached here.
            if (_type == RankSystemType.BronzeArena)
            {
                Singleton<ArenaMgr>.instance.GetRankListInfo(_callBack);
                return;
            }

            // Overwriting means two requests for the same board before a reply leave only the
            // second callback. The first reply then fires it, and the second reply finds none to
            // call.
            _m_dCallBacks[_type] = _callBack;
            if (IsGuildRank(_type))
                WCGGSClientListener.instance.sendMesByLog(GCWriter_007_OtherOp.make_007_005_GuildRank((int)_type));
            else
                WCGGSClientListener.instance.sendMesByLog(GCWriter_007_OtherOp.make_007_004_PlayerRank((int)_type));
        }

        /// <summary>玩家榜的排名（没有要过时为空表）</summary>
        public List<LeaderBoardPlayerInfo> GetPlayerRankList(RankSystemType _type)
        {
            List<LeaderBoardPlayerInfo> _t_list;
            // A new empty list is returned on every miss, so callers can iterate without a null
            // check, and adding to that list never touches the cache.
            return _m_dPlayerRanks.TryGetValue(_type, out _t_list) ? _t_list : new List<LeaderBoardPlayerInfo>();
        }

        /// <summary>公会榜的排名（没有要过时为空表）</summary>
        public List<LeaderBoardGuildInfo> GetGuildRankList(RankSystemType _type)
        {
            List<LeaderBoardGuildInfo> _t_list;
            return _m_dGuildRanks.TryGetValue(_type, out _t_list) ? _t_list : new List<LeaderBoardGuildInfo>();
        }

        /// <summary>自己在这个榜的名次，竞技场为竞技场名次，0 为未上榜</summary>
        public int GetOwnerRank(RankSystemType _type)
        {
            if (_type == RankSystemType.BronzeArena)
                return Singleton<ArenaMgr>.instance.Rank;
            int _t_rank;
            // Also 0 for a board that was never requested, the same value as "not on the board".
            return _m_dOwnerRanks.TryGetValue(_type, out _t_rank) ? _t_rank : 0;
        }

        public void Recv_007_004_PlayerRankRes(GC2GS_007_004_PlayerRankRes _msg)
        {
            // The board type is read from the reply, not remembered from the request, so the data
            // and the callback go under whatever type the server names.
            RankSystemType _t_type = (RankSystemType)_msg.getRankType();
            List<LeaderBoardPlayerInfo> _t_list = new List<LeaderBoardPlayerInfo>();
            for (int i = 0; i < _msg.getRankList().Count; i++)
            {
                GC2GS_RankPlayerInfo _t_info = _msg.getRankList()[i];
                LeaderBoardPlayerInfo _t_row = new LeaderBoardPlayerInfo();
                _t_row.uid = _t_info.getUid();
                _t_row.rank = _t_info.getRank();
                _t_row.name = _t_info.getName();
                _t_row.guildCode = _t_info.getGuildCode();
                _t_row.guildName = _t_info.getGuildName();
                _t_row.icon = _t_info.getIcon();
                _t_row.level = _t_info.getLevel();
                _t_row.value = _t_info.getValue();
                _t_row.power = _t_info.getPower();
                _t_list.Add(_t_row);
            }
            _m_dPlayerRanks[_t_type] = _t_list;
            // Stored before the callback runs, so the callback can read both the list and the
            // owner rank through the getters.
            _m_dOwnerRanks[_t_type] = _msg.getOwnerRank();
            _callBack(_t_type);
        }

        public void Recv_007_005_GuildRankRes(GC2GS_007_005_GuildRankRes _msg)
        {
            RankSystemType _t_type = (RankSystemType)_msg.getRankType();
            List<LeaderBoardGuildInfo> _t_list = new List<LeaderBoardGuildInfo>();
            for (int i = 0; i < _msg.getRankList().Count; i++)
            {
                GC2GS_RankGuildInfo _t_info = _msg.getRankList()[i];
                LeaderBoardGuildInfo _t_row = new LeaderBoardGuildInfo();
                _t_row.guildSid = _t_info.getGuildSid();
                _t_row.rank = _t_info.getRank();
                _t_row.guildCode = _t_info.getGuildCode();
                _t_row.guildName = _t_info.getGuildName();
                _t_row.flagInfo = _t_info.getFlagInfo();
                _t_row.guildLevel = _t_info.getGuildLevel();
                _t_row.value = _t_info.getValue();
                _t_row.guildProsperity = _t_info.getGuildProsperity();
                _t_list.Add(_t_row);
            }
            _m_dGuildRanks[_t_type] = _t_list;
            _m_dOwnerRanks[_t_type] = _msg.getOwnerRank();
            _callBack(_t_type);
        }

        /// <summary>
        /// Removes the pending callback before invoking it, so a callback that calls ReqRank again
        /// for the same board registers a fresh callback instead of having it deleted. A reply with
        /// no pending request, or with a null callback, only updates the cache.
        /// </summary>
        private void _callBack(RankSystemType _type)
        {
            Action _t_callBack;
            if (!_m_dCallBacks.TryGetValue(_type, out _t_callBack))
                return;
            _m_dCallBacks.Remove(_type);
            if (null != _t_callBack)
                _t_callBack();
        }
    }
}
