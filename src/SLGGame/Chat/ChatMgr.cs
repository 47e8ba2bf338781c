/*
 * Keeps the client's chat state, updated by the 018 handlers and the banned-chat notice. Each
 * received message goes to its channel list and to a two-item recent list. It raises the unread
 * count unless the player sent it, and it records the sender's guild; then UPDATE_CHAT_ALL is
 * sent. Blacklist responses rebuild, extend or shrink the block list and send UPDATE_CHAT_Channel,
 * and incoming messages from blocked players are dropped. The world-chat cooldown counts down
 * through one-second tasks on ALMonoTaskMgr, with a flag that keeps a single chain running.
 */
using System.Collections.Generic;
using GC2GS;
using GC2GS.p018_ChatOp;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 聊天管理：服务器下发的聊天按频道保存并统计未读数，主界面取最近几条；
    /// 屏蔽名单；世界频道发言冷却（每秒通知一次剩余时间）；跑马灯消息队列。
    /// </summary>
    public class ChatMgr : Singleton<ChatMgr>
    {
        /// <summary>
        /// 玩家所属公会的简要信息(取自该玩家最近的聊天消息); 即 SLGGame.GuildSimpleInfo, ChatInfo 以这个名字用它
        /// </summary>
        public class GuildSimpleInfo : SLGGame.GuildSimpleInfo
        {
        }

        /// <summary>主界面显示的最近聊天条数</summary>
        private const int RECENT_CHAT_COUNT = 2;

        /// <summary>各频道的聊天记录（按收到的顺序）</summary>
        private Dictionary<ChatChannel, List<ChatInfo>> _m_dChatList = new Dictionary<ChatChannel, List<ChatInfo>>();
        /// <summary>各频道的未读条数</summary>
        private Dictionary<ChatChannel, int> _m_dNewChatCount = new Dictionary<ChatChannel, int>();
        /// <summary>所有频道最近收到的聊天</summary>
        private List<ChatInfo> _m_lRecentChatList = new List<ChatInfo>();
        /// <summary>屏蔽名单</summary>
        private List<ChatPlayerBaseInfo> _m_lBlackList = new List<ChatPlayerBaseInfo>();
        /// <summary>各玩家的公会信息</summary>
        private Dictionary<long, SLGGame.GuildSimpleInfo> _m_dGuildSimpleInfo = new Dictionary<long, SLGGame.GuildSimpleInfo>();
        /// <summary>世界频道发言的剩余冷却秒数</summary>
        private int _m_iWorldChatTime;
        /// <summary>
        /// True while a one-second tick is scheduled. It stops a second chain from starting when
        /// the cooldown is set again mid-countdown.
        /// </summary>
        private bool _m_bWorldTimeTicking;

        /// <summary>跑马灯队列，0 号为正在播放的一条</summary>
        public List<string> msgList = new List<string>();

        /// <summary>账号是否被禁言</summary>
        public bool IsBlock { get; private set; }

        /// <summary>
        /// 世界频道发言的剩余冷却秒数；大于 0 时每秒减一并以 UPDATE_CHAT_WORLDTIME 通知（参数为剩余秒数减一，小于 0 为可以发言）
        /// </summary>
        public int WorldChatTime
        {
            get { return _m_iWorldChatTime; }
            set
            {
                _m_iWorldChatTime = value;
                // Setting 0 or less only stores the value, and a running chain reads it on its
                // next tick.
                if (_m_iWorldChatTime > 0 && !_m_bWorldTimeTicking)
                {
                    _m_bWorldTimeTicking = true;
                    GarvaFen.ALMonoTaskMgr.instance.addMonoTask(new GarvaFen.ALCommonActionMonoTask(_tickWorldChatTime), 1f);
                }
            }
        }

        private void _tickWorldChatTime()
        {
            // For example, setting 3 ticks three times. The values become 2, 1 and 0 with notices
            // 1, 0 and -1, and the chain stops at 0.
            _m_iWorldChatTime--;
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_CHAT_WORLDTIME, _m_iWorldChatTime - 1);
            if (_m_iWorldChatTime > 0)
                GarvaFen.ALMonoTaskMgr.instance.addMonoTask(new GarvaFen.ALCommonActionMonoTask(_tickWorldChatTime), 1f);
            else
                _m_bWorldTimeTicking = false;
        }

        /// <summary>
        /// 某频道的聊天记录
        /// </summary>
        public List<ChatInfo> GetChatInfoList(ChatChannel _channel)
        {
            List<ChatInfo> _list;
            // A missing channel gets an empty list that is stored. Later adds by Recv_018_002 land
            // in it, so callers can keep the returned list.
            if (!_m_dChatList.TryGetValue(_channel, out _list))
            {
                _list = new List<ChatInfo>();
                _m_dChatList.Add(_channel, _list);
            }
            return _list;
        }

        /// <summary>
        /// 所有频道最近收到的几条聊天（先收到的在前）
        /// </summary>
        public List<ChatInfo> GetRecentChatInfoList()
        {
            // Returns the live list, not a copy, so it changes as messages arrive.
            return _m_lRecentChatList;
        }

        /// <summary>
        /// 世界与公会频道的未读总数
        /// </summary>
        public int GetNewChatCount()
        {
            // Other channels are not counted here.
            return GetNewChatCount(ChatChannel.World) + GetNewChatCount(ChatChannel.Guild);
        }

        public int GetNewChatCount(ChatChannel _channel)
        {
            int _count;
            return _m_dNewChatCount.TryGetValue(_channel, out _count) ? _count : 0;
        }

        /// <summary>
        /// 频道名称（显示在消息前）
        /// </summary>
        public string GetChatChannelString(ChatInfo _info, bool _isMainWnd)
        {
            // Only the channel value builds the language key, and _isMainWnd does not change the
            // result.
            return SLGLanguageSqlite.instance.GetLanguage("ChatChannel_" + _info.chatChannel);
        }

        /// <summary>
        /// 玩家的公会信息；没有收到过他的消息时取不到公会（guildId 为 0）
        /// </summary>
        public SLGGame.GuildSimpleInfo GetGuildSimpleInfo(long _playerId)
        {
            SLGGame.GuildSimpleInfo _info;
            // The player's own guild is read from CharacterMgr on each call rather than taken from
            // chat.
            if (_playerId == Singleton<CharacterMgr>.instance.PlayerId)
            {
                CharacterMgr _self = Singleton<CharacterMgr>.instance;
                _info = new SLGGame.GuildSimpleInfo();
                _info.SetData(_self.GuildId, _self.GuildName, _self.GuildCode);
                return _info;
            }
            if (!_m_dGuildSimpleInfo.TryGetValue(_playerId, out _info))
                _info = new SLGGame.GuildSimpleInfo();
            return _info;
        }

        public bool IsBlockPlayer(long _playerId)
        {
            return _m_lBlackList.Exists(_p => _p.id == _playerId);
        }

        /// <summary>
        /// 屏蔽名单是否还能再加人（上限为 General 表的 BalckListLimit）
        /// </summary>
        public bool CanBlock(bool _showTip)
        {
            // For example, with a limit of 50 the 50th entry is allowed and the 51st is refused.
            if (_m_lBlackList.Count < GeneralTable.Instance.BalckListLimit)
                return true;
            if (_showTip)
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("BlackListLimit"));
            return false;
        }

        /// <summary>
        /// 发言的结果
        /// </summary>
        public void Recv_018_001_ChatSendRes(GC2GS_018_001_ChatSendRes _msg)
        {
            // Result code 0 means success. Any other code shows the text keyed ChatError_ plus the
            // code.
            if (_msg.getResultCode() != 0)
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("ChatError_" + _msg.getResultCode()));
        }

        /// <summary>
        /// 收到一条聊天：屏蔽名单上的玩家的消息不收
        /// </summary>
        public void Recv_018_002_ChatNotice(GC2GS_018_002_ChatNotice _msg)
        {
            GC2GS_ChatInfo _chat = _msg.getChatInfo();
            // Messages without chat info or sender info are dropped along with blocked ones,
            // before anything is stored.
            if (null == _chat || null == _chat.getUserInfo() || IsBlockPlayer(_chat.getUserInfo().getPlayerUid()))
                return;

            ChatInfo _info = new ChatInfo(_chat);
            // System messages do not update the guild cache. For other senders, each message
            // replaces the stored guild info.
            if (!_info.isSystem)
            {
                SLGGame.GuildSimpleInfo _guild = new SLGGame.GuildSimpleInfo();
                _guild.SetData(_info.senderGuildId, _info.senderGuildName, _info.senderGuildCode);
                _m_dGuildSimpleInfo[_info.senderId] = _guild;
            }
            GetChatInfoList(_info.chatChannel).Add(_info);
            _m_lRecentChatList.Add(_info);
            // Keeps only the newest RECENT_CHAT_COUNT messages, so the third message pushes out
            // the first.
            if (_m_lRecentChatList.Count > RECENT_CHAT_COUNT)
                _m_lRecentChatList.RemoveAt(0);
            // The player's own messages are stored but do not raise the unread count.
            if (!_info.isSelf())
                _m_dNewChatCount[_info.chatChannel] = GetNewChatCount(_info.chatChannel) + 1;

            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_CHAT_ALL);
        }

        public void Recv_018_003_BlacklistRes(GC2GS_018_003_BlacklistRes _msg)
        {
            // The response holds the whole list, so it replaces the stored list rather than
            // merging into it.
            _m_lBlackList.Clear();
            foreach (GC2GS_PlayerSimpleInfo _player in _msg.getPlayerList())
                _m_lBlackList.Add(new ChatPlayerBaseInfo(_player));
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_CHAT_Channel);
        }

        public void Recv_018_004_BlacklistAddRes(GC2GS_018_004_BlacklistAddRes _msg)
        {
            if (_msg.getResultCode() != 0)
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("ChatError_" + _msg.getResultCode()));
                return;
            }
            _m_lBlackList.Add(new ChatPlayerBaseInfo(_msg.getPlayerInfo()));
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_CHAT_Channel);
        }

        /// <summary>
        /// 文本翻译的结果：交给等待翻译的聊天条目
        /// </summary>
        public void Recv_018_007_TextTranslationRes(GC2GS_018_007_TextTranslationRes _msg)
        {
            // A missing source text is sent as an empty string.
            SlgMsgSend.SendMsg(SlgMsgType.WAIT_FOR_TRANSLATE, new SlgMsgTranslate(_msg.getText() ?? string.Empty, _msg.getTranslateText()));
        }

        /// <summary>
        /// 禁言的通知：结束时间在将来时禁言，为 0 或已过时解除
        /// </summary>
        public void Recv_100_051_BannedChatNoticeRes(GC2GS.p100_NoticeOp.GC2GS_100_051_BannedChatNoticeRes _msg)
        {
            // For example, an end time of 0 unblocks without checking the clock, and an end time
            // in the past also unblocks.
            IsBlock = _msg.getEndTime() > 0 && TimeUtil.GetDataTime(_msg.getEndTime()) > TimeUtil.GetCurrentTimeByClient();
        }

        public void Recv_018_005_BlacklistDelRes(GC2GS_018_005_BlacklistDelRes _msg)
        {
            // A failed removal is ignored without a tip, unlike a failed add.
            if (_msg.getResultCode() != 0)
                return;
            _m_lBlackList.RemoveAll(_p => _p.id == _msg.getUid());
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_CHAT_Channel);
        }
    }
}
