/*
 * Applies server title replies to the title maps and the announcement, then broadcasts SlgMsg
 * updates. The full list clears the player, guild and cooldown maps and rebuilds them through
 * _setTitle. A single change goes through Recv_TitleChange, which also decides which notices to
 * send. _setTitle keeps each title in at most one of the player and guild maps and records a
 * cooldown end time on the client clock.
 */
using System.Collections.Generic;
using GC2GS;
using GC2GS.p025_TitleOp;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 王国头衔的 025 号协议：全部头衔、国政令、授予与收回、搜索玩家，改动经 SlgMsg 通知界面
    /// </summary>
    public partial class PlayerTitleMgr
    {
        #region 服务器
        /// <summary>全部头衔与国政令</summary>
        public void Recv_025_001_TitleInfoRes(GC2GS_025_001_TitleInfoRes _msg)
        {
            if (_msg.getResultCode() != 0)
            {
                Debug.LogError("GSSubDealer_025_001_TitleInfoRes Fail! " + _msg.getResultCode());
                return;
            }
            // The maps are cleared first, so any title missing from the full list becomes vacant.
            _m_dTitlePlayers.Clear();
            _m_dTitleCdEnd.Clear();
            _m_dGuildTitles.Clear();
            List<GC2GS_TitleInfo> _t_titles = _msg.getTitles();
            for (int i = 0; i < _t_titles.Count; i++)
                _setTitle(_t_titles[i]);
            // A null announcement is stored as an empty string.
            announcement = _msg.getAnnouncement() ?? string.Empty;

            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_SERVER_KING);
            // The full refresh sends -1 as the title id, where a single change sends the real id.
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_PLAYER_TITLE, new SlgMsgInt(-1));
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_GUILD_TITLE);
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_COUNTRY_ANNOUCE);
        }

        /// <summary>国政令改了</summary>
        public void Recv_025_002_TitleAnnouncementUpdateRes(GC2GS_025_002_TitleAnnouncementUpdateRes _msg)
        {
            // A failed update is dropped without a log, and the old text stays.
            if (_msg.getResultCode() != 0)
                return;
            announcement = _msg.getAnnouncement() ?? string.Empty;
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_COUNTRY_ANNOUCE);
        }

        /// <summary>授予、收回的结果与增删通知：一个头衔的新状态</summary>
        public void Recv_TitleChange(int _resultCode, GC2GS_TitleInfo _title)
        {
            if (_resultCode != 0 || null == _title)
            {
                Debug.LogError("title change fail: " + _resultCode);
                return;
            }
            // 收回的公会头衔在记下新状态前还在公会头衔里
            bool _t_guildTitle = _title.getGuildId() != 0 || _m_dGuildTitles.ContainsKey(_title.getTitleId());
            // Suppose a revoke arrives with uid 0 and guild 0. _setTitle then removes the title
            // from _m_dGuildTitles, so a guild check made after this line would miss
            // UPDATE_GUILD_TITLE.
            _setTitle(_title);
            if (_title.getTitleId() == KingTitleId)
                SlgMsgSend.SendMsg(SlgMsgType.UPDATE_SERVER_KING);
            if (_t_guildTitle)
                SlgMsgSend.SendMsg(SlgMsgType.UPDATE_GUILD_TITLE);
            // This notice is sent for every successful change, carrying the changed title's id.
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_PLAYER_TITLE, new SlgMsgInt(_title.getTitleId()));
        }

        /// <summary>搜索到的玩家</summary>
        public void Recv_025_004_TitleSelectPlayerRes(GC2GS_025_004_TitleSelectPlayerRes _msg)
        {
            // The list is cleared before the result is checked, so a failed search leaves it empty
            // and listeners are still notified.
            SelectPlayerList.Clear();
            if (_msg.getResultCode() == 0)
            {
                List<GC2GS_PlayerSimpleInfo> _t_players = _msg.getPlayers();
                for (int i = 0; i < _t_players.Count; i++)
                {
                    GC2GS_PlayerSimpleInfo _t_p = _t_players[i];
                    PlayerBaseInfo _t_info = new PlayerBaseInfo();
                    _t_info.uid = _t_p.getPlayerUid();
                    _t_info.name = _t_p.getPlayerName();
                    _t_info.icon = _t_p.getIcon();
                    _t_info.level = _t_p.getLevel();
                    _t_info.power = _t_p.getFightPower();
                    _t_info.vipLevel = _t_p.getVipLevel();
                    _t_info.guildId = _t_p.getGuildId();
                    _t_info.guildCode = _t_p.getGuildCode();
                    _t_info.guildName = _t_p.getGuildName();
                    _t_info.militaryRank = _t_p.getMilitaryRank();
                    SelectPlayerList.Add(_t_info);
                }
            }
            else
            {
                Debug.LogError("GSSubDealer_025_004_TitleSelectPlayerRes Fail! " + _msg.getResultCode());
            }
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_SEARCH_PLAYER, null);
        }

        /// <summary>
        /// 记下一个头衔的持有者（玩家或公会，都为 0 时空缺）与冷却
        /// </summary>
        private void _setTitle(GC2GS_TitleInfo _title)
        {
            int _t_id = _title.getTitleId();
            // A player holder takes precedence over a guild. When uid is set, the title leaves the
            // guild map even if a guild id comes with it, and the guild fields are kept on the
            // player entry.
            if (_title.getUid() != 0)
            {
                PlayerBaseInfo _t_info = new PlayerBaseInfo();
                _t_info.uid = _title.getUid();
                _t_info.name = _title.getName();
                _t_info.icon = _title.getIcon();
                _t_info.level = _title.getLevel();
                _t_info.power = _title.getPower();
                _t_info.guildId = _title.getGuildId();
                _t_info.guildCode = _title.getGuildCode();
                _t_info.guildName = _title.getGuildName();
                _m_dTitlePlayers[_t_id] = _t_info;
                _m_dGuildTitles.Remove(_t_id);
            }
            else
            {
                _m_dTitlePlayers.Remove(_t_id);
                if (_title.getGuildId() != 0)
                {
                    GuildSimpleInfo _t_guild = new GuildSimpleInfo();
                    _t_guild.SetData(_title.getGuildId(), _title.getGuildName(), _title.getGuildCode());
                    _m_dGuildTitles[_t_id] = _t_guild;
                }
                else
                    _m_dGuildTitles.Remove(_t_id);
            }

            // The cooldown end is client time now plus the given seconds, so 3600 ends one hour
            // after receipt. A value of 0 or below clears any stored end.
            if (_title.getCdSec() > 0)
                _m_dTitleCdEnd[_t_id] = TimeUtil.GetCurrentTimeByClient().AddSeconds(_title.getCdSec());
            else
                _m_dTitleCdEnd.Remove(_t_id);
        }
        #endregion
    }
}
