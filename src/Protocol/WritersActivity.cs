// The game protocol's request writers for the activities (p028) and the arena (p026) that ActivityMgr and ArenaMgr send.
using System;
using System.Collections.Generic;

namespace SLGGame
{
    public static partial class GCWriter_007_OtherOp
    {
        /// <summary>
        /// Each call builds a new PlayerRank message and stores only _rankType in it. Nothing here
        /// checks the value, so whatever rank type the caller passes is what the message carries,
        /// and sending the message is left to the caller.
        /// </summary>
        public static global::GC2GS.p007_OtherOp.GC2GS_007_004_PlayerRank make_007_004_PlayerRank(int _rankType)
        {
            global::GC2GS.p007_OtherOp.GC2GS_007_004_PlayerRank _t_mes = new global::GC2GS.p007_OtherOp.GC2GS_007_004_PlayerRank();
            _t_mes.setRankType(_rankType);
            return _t_mes;
        }

        /// <summary>
        /// Has the same shape as make_007_004_PlayerRank: the same single _rankType int goes into a
        /// GuildRank message instead of a PlayerRank one.
        /// </summary>
        public static global::GC2GS.p007_OtherOp.GC2GS_007_005_GuildRank make_007_005_GuildRank(int _rankType)
        {
            global::GC2GS.p007_OtherOp.GC2GS_007_005_GuildRank _t_mes = new global::GC2GS.p007_OtherOp.GC2GS_007_005_GuildRank();
            _t_mes.setRankType(_rankType);
            return _t_mes;
        }
    }

    public static partial class GCWriter_025_TitleOp
    {
        /// <summary>
        /// Sets both the server id and the announcement text on a new message. The string is stored
        /// as passed, so a null or empty announcement is not replaced or trimmed here.
        /// </summary>
        public static global::GC2GS.p025_TitleOp.GC2GS_025_002_TitleAnnouncementUpdate make_025_002_TitleAnnouncementUpdate(int _serverId, string _announcement)
        {
            global::GC2GS.p025_TitleOp.GC2GS_025_002_TitleAnnouncementUpdate _t_mes = new global::GC2GS.p025_TitleOp.GC2GS_025_002_TitleAnnouncementUpdate();
            _t_mes.setServerId(_serverId);
            _t_mes.setAnnouncement(_announcement);
            return _t_mes;
        }

        /// <summary>
        /// Carries only the server id, while make_025_002_TitleAnnouncementUpdate adds announcement
        /// text for the same id.
        /// </summary>
        public static global::GC2GS.p025_TitleOp.GC2GS_025_001_TitleInfo make_025_001_TitleInfo(int _serverId)
        {
            global::GC2GS.p025_TitleOp.GC2GS_025_001_TitleInfo _t_mes = new global::GC2GS.p025_TitleOp.GC2GS_025_001_TitleInfo();
            _t_mes.setServerId(_serverId);
            return _t_mes;
        }
    }

    public static partial class GCWriter_028_006_ActicityClick
    {
        /// <summary>
        /// Each p028 writer in this file wraps one int in a new message; here that int is the
        /// activity id.
        /// </summary>
        public static global::GC2GS.p028_ActivityOp.GC2GS_028_006_ActicityClick make_028_006_ActicityClick(int _activityId)
        {
            global::GC2GS.p028_ActivityOp.GC2GS_028_006_ActicityClick _t_mes = new global::GC2GS.p028_ActivityOp.GC2GS_028_006_ActicityClick();
            _t_mes.setActivityId(_activityId);
            return _t_mes;
        }
    }

    public static partial class GCWriter_028_012_ActicityOnlineTotalReward
    {
        /// <summary>
        /// _index goes into the message unchanged, with no lower or upper bound applied, so a
        /// negative or out-of-range index is sent as given.
        /// </summary>
        public static global::GC2GS.p028_ActivityOp.GC2GS_028_012_ActicityOnlineTotalReward make_028_012_ActicityOnlineTotalReward(int _index)
        {
            global::GC2GS.p028_ActivityOp.GC2GS_028_012_ActicityOnlineTotalReward _t_mes = new global::GC2GS.p028_ActivityOp.GC2GS_028_012_ActicityOnlineTotalReward();
            _t_mes.setIndex(_index);
            return _t_mes;
        }
    }

    public static partial class GCWriter_028_013_ActicityDayLoginReward
    {
        /// <summary>
        /// Takes the day as a plain int; a day of 0 or below is not rejected here and reaches the
        /// message unchanged.
        /// </summary>
        public static global::GC2GS.p028_ActivityOp.GC2GS_028_013_ActicityDayLoginReward make_028_013_ActicityDayLoginReward(int _day)
        {
            global::GC2GS.p028_ActivityOp.GC2GS_028_013_ActicityDayLoginReward _t_mes = new global::GC2GS.p028_ActivityOp.GC2GS_028_013_ActicityDayLoginReward();
            _t_mes.setDay(_day);
            return _t_mes;
        }
    }

    public static partial class GCWriter_028_022_ActivityAltarFetch
    {
        /// <summary>
        /// Has the same shape as make_028_012_ActicityOnlineTotalReward: one int index copied into
        /// a new message, told apart only by the message type.
        /// </summary>
        public static global::GC2GS.p028_ActivityOp.GC2GS_028_022_ActivityAltarFetch make_028_022_ActivityAltarFetch(int _index)
        {
            global::GC2GS.p028_ActivityOp.GC2GS_028_022_ActivityAltarFetch _t_mes = new global::GC2GS.p028_ActivityOp.GC2GS_028_022_ActivityAltarFetch();
            _t_mes.setIndex(_index);
            return _t_mes;
        }
    }

    public static partial class Writer_026_Arena
    {
        /// <summary>
        /// Requests with no payload are built with a bare constructor, so there is nothing for the
        /// caller to fill in and the message type alone identifies the request.
        /// </summary>
        public static global::GC2GS.p026_ArenaOp.GC2GS_026_001_GetOpponentList make_001_GetOpponentList()
        {
            return new global::GC2GS.p026_ArenaOp.GC2GS_026_001_GetOpponentList();
        }

        /// <summary>
        /// The bool is stored as given, so false still produces a message whose skip field is false
        /// rather than no message.
        /// </summary>
        public static global::GC2GS.p026_ArenaOp.GC2GS_026_003_SetSkipBattleProcess make_003_SetSkipBattleProcess(bool _skip)
        {
            global::GC2GS.p026_ArenaOp.GC2GS_026_003_SetSkipBattleProcess _t_mes = new global::GC2GS.p026_ArenaOp.GC2GS_026_003_SetSkipBattleProcess();
            _t_mes.setSkip(_skip);
            return _t_mes;
        }

        /// <summary>
        /// Stores both the rank and the uid; the two are copied independently, and nothing here
        /// checks that they belong to the same entry.
        /// </summary>
        public static global::GC2GS.p026_ArenaOp.GC2GS_026_004_DoBattle make_004_DoBattle(int _rank, long _uid)
        {
            global::GC2GS.p026_ArenaOp.GC2GS_026_004_DoBattle _t_mes = new global::GC2GS.p026_ArenaOp.GC2GS_026_004_DoBattle();
            _t_mes.setRank(_rank);
            _t_mes.setUid(_uid);
            return _t_mes;
        }

        /// <summary>
        /// _page is copied unchanged and not clamped, so page 0 or a negative page goes out as
        /// given.
        /// </summary>
        public static global::GC2GS.p026_ArenaOp.GC2GS_026_005_GetBattleRecordList make_005_GetBattleRecordList(int _page)
        {
            global::GC2GS.p026_ArenaOp.GC2GS_026_005_GetBattleRecordList _t_mes = new global::GC2GS.p026_ArenaOp.GC2GS_026_005_GetBattleRecordList();
            _t_mes.setPage(_page);
            return _t_mes;
        }

        /// <summary>
        /// Like the other empty arena requests, this returns a new message on every call, so two
        /// calls never share an instance.
        /// </summary>
        public static global::GC2GS.p026_ArenaOp.GC2GS_026_006_ResetChallengeTimes make_006_ResetChallengeTimes()
        {
            return new global::GC2GS.p026_ArenaOp.GC2GS_026_006_ResetChallengeTimes();
        }

        public static global::GC2GS.p026_ArenaOp.GC2GS_026_007_ReceiveReward make_007_ReceiveReward()
        {
            return new global::GC2GS.p026_ArenaOp.GC2GS_026_007_ReceiveReward();
        }

        public static global::GC2GS.p026_ArenaOp.GC2GS_026_008_GetRankList make_008_GetRankList()
        {
            return new global::GC2GS.p026_ArenaOp.GC2GS_026_008_GetRankList();
        }

        /// <summary>
        /// The record id is a long, like the uid in make_004_DoBattle, and is passed through
        /// without conversion.
        /// </summary>
        public static global::GC2GS.p026_ArenaOp.GC2GS_026_010_GetBattleOutline make_010_GetBattleOutline(long _recordId)
        {
            global::GC2GS.p026_ArenaOp.GC2GS_026_010_GetBattleOutline _t_mes = new global::GC2GS.p026_ArenaOp.GC2GS_026_010_GetBattleOutline();
            _t_mes.setRecordId(_recordId);
            return _t_mes;
        }
    }
}
