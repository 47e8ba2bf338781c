/*
 * Keeps the client's view of the kingdom's titles: which player or guild holds each title id, when
 * each title can be granted again, and the decree text, in dictionaries filled from protocol 025
 * data. Queries only read these dictionaries. The king is found by taking the id of the first row
 * of GrandMapTitleTable and looking up its holder. The request methods only send protocol 025
 * messages and change no local state here.
 */
using System;
using System.Collections.Generic;
using GC2GS;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 王国头衔：本王国每个头衔（GrandMapTitle 表，第一行为国王）的持有者与再授予的冷却、国政令；
    /// 国王授予与收回个人头衔、联盟头衔，按名字搜索玩家；数据来自 025 号协议
    /// </summary>
    public partial class PlayerTitleMgr : Singleton<PlayerTitleMgr>
    {
        /// <summary>头衔的持有玩家，按头衔 id</summary>
        private Dictionary<int, PlayerBaseInfo> _m_dTitlePlayers = new Dictionary<int, PlayerBaseInfo>();
        /// <summary>头衔可以再授予的时刻（客户端时间），按头衔 id</summary>
        private Dictionary<int, DateTime> _m_dTitleCdEnd = new Dictionary<int, DateTime>();
        /// <summary>公会头衔的持有公会，按头衔 id</summary>
        private Dictionary<int, GuildSimpleInfo> _m_dGuildTitles = new Dictionary<int, GuildSimpleInfo>();

        /// <summary>国政令</summary>
        public string announcement = string.Empty;

        /// <summary>搜索到的玩家（授予头衔时选人）</summary>
        public List<PlayerBaseInfo> SelectPlayerList = new List<PlayerBaseInfo>();

        /// <summary>授予中的头衔与它是不是增益头衔（选人界面用）</summary>
        public int selectTitleID;
        public bool selectTitleIsBuff;

        /// <summary>国王的头衔 id：表的第一行</summary>
        public int KingTitleId
        {
            // Returns 0 when the table is empty, so with no rows the king lookup searches for
            // title id 0.
            get { return GrandMapTitleTable.Count > 0 ? GrandMapTitleTable.GrandMapTitles(0).Id : 0; }
        }

        /// <summary>本王国的国王，没有时为空</summary>
        public PlayerBaseInfo PlayerKing
        {
            get { return GetOwnTitlePlayer(KingTitleId); }
        }

        /// <summary>自己是不是国王</summary>
        public bool IsPlayerKing()
        {
            PlayerBaseInfo _t_king = PlayerKing;
            // A vacant king title gives a null holder, which counts as not king.
            return null != _t_king && _t_king.uid == Singleton<CharacterMgr>.instance.PlayerId;
        }

        /// <summary>
        /// 持有这个头衔的玩家，空缺时为空
        /// </summary>
        public PlayerBaseInfo GetOwnTitlePlayer(int _titleId)
        {
            PlayerBaseInfo _t_info;
            return _m_dTitlePlayers.TryGetValue(_titleId, out _t_info) ? _t_info : null;
        }

        /// <summary>
        /// 持有这个头衔的公会，空缺时为空
        /// </summary>
        public GuildSimpleInfo GetOwnTitleGuild(int _titleId)
        {
            GuildSimpleInfo _t_info;
            return _m_dGuildTitles.TryGetValue(_titleId, out _t_info) ? _t_info : null;
        }

        /// <summary>
        /// 玩家持有的头衔在头衔表里的行号，没有头衔为 -1
        /// </summary>
        public int GetPlayerTitle(long _uid)
        {
            // The search goes by value: each holder's uid is compared, then the matching title id
            // is mapped back to its table row. For example, a player holding the title in row 2
            // gets 2, and the king gets 0. If a title id is not in the table, the loop goes on to
            // the next pair and can end at -1.
            foreach (KeyValuePair<int, PlayerBaseInfo> _t_pair in _m_dTitlePlayers)
            {
                if (_t_pair.Value.uid != _uid)
                    continue;
                for (int i = 0; i < GrandMapTitleTable.Count; i++)
                {
                    if (GrandMapTitleTable.GrandMapTitles(i).Id == _t_pair.Key)
                        return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// 头衔还要多少秒才能再授予，没有冷却为 0
        /// </summary>
        public int GetTitleCDTime(int _titleId)
        {
            DateTime _t_end;
            if (!_m_dTitleCdEnd.TryGetValue(_titleId, out _t_end))
                return 0;
            // Non-positive deltas are clamped to 0, and positive ones are truncated, so 2.9
            // seconds left reads as 2.
            double _t_sec = TimeUtil.GetDeltaTimeInSeconds(_t_end, TimeUtil.GetCurrentTimeByClient());
            return _t_sec > 0 ? (int)_t_sec : 0;
        }

        #region 请求
        /// <summary>国王把头衔授予玩家</summary>
        public void ReqPlayerTitle(long _uid, int _titleId)
        {
            // Every request carries the player's own server id from CharacterMgr along with the
            // title id and target.
            WCGGSClientListener.instance.sendMesByLog(GCWriter_025_TitleOp.make_025_005_TitleGrantPlayer(Singleton<CharacterMgr>.instance.ServerId, _titleId, _uid));
        }

        /// <summary>国王把头衔授予联盟</summary>
        public void ReqGuildTitle(long _guildId, int _titleId)
        {
            WCGGSClientListener.instance.sendMesByLog(GCWriter_025_TitleOp.make_025_006_TitleGrantGuild(Singleton<CharacterMgr>.instance.ServerId, _titleId, _guildId));
        }

        /// <summary>国王收回头衔</summary>
        public void ReqCancleTitle(int _titleId)
        {
            WCGGSClientListener.instance.sendMesByLog(GCWriter_025_TitleOp.make_025_003_TitleGrantCancel(Singleton<CharacterMgr>.instance.ServerId, _titleId));
        }

        /// <summary>按名字搜索本王国的玩家，结果经 UPDATE_SEARCH_PLAYER 通知</summary>
        public void ReqPlayerList(string _name)
        {
            WCGGSClientListener.instance.sendMesByLog(GCWriter_025_TitleOp.make_025_004_TitleSelectPlayer(Singleton<CharacterMgr>.instance.ServerId, _name));
        }
        #endregion

    }
}
