// The game protocol's guild list answers in GC2GS.p010_GuildOp (the guilds to join, the guilds a player applied to, the players who applied to the own guild, the guilds that invited a player): ids, fields, getters and setters, and their binary form (ALProtocolBuf).
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace GC2GS.p010_GuildOp
{
    /// <summary>可加入的公会一页：从第 index 个公会起，各带自己对它的申请状态</summary>
    public class GC2GS_010_002_GuildListRes : _AALProtocolStructure
    {
        /// <summary>
        /// Pair (10, 2); the int index goes before the list of GC2GS_GuildApplyStateList, so a
        /// reader has the offset before the rows.
        /// </summary>
        public GC2GS_010_002_GuildListRes() : base(10, 2) { }
        private int _m_index;
        public int getIndex() { return _m_index; }
        public void setIndex(int _value) { _m_index = _value; }
        /// <summary>
        /// Starts empty, so an answer filled through getGuildList().Add needs no setter call;
        /// setGuildList stores the given reference.
        /// </summary>
        private List<global::GC2GS.GC2GS_GuildApplyStateList> _m_guildList = new List<global::GC2GS.GC2GS_GuildApplyStateList>();
        public List<global::GC2GS.GC2GS_GuildApplyStateList> getGuildList() { return _m_guildList; }
        public void setGuildList(List<global::GC2GS.GC2GS_GuildApplyStateList> _value) { _m_guildList = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_index); _buf.field(ref _m_guildList); }
    }

    /// <summary>申请加入本公会、等待会长或副会长处理的玩家</summary>
    public class GC2GS_010_011_GuildPresidentApplyListRes : _AALProtocolStructure
    {
        /// <summary>
        /// Pair (10, 11); the pairs in this namespace run 2, 11, 4, 6 in this order, so look up a
        /// message by its pair, not by its place.
        /// </summary>
        public GC2GS_010_011_GuildPresidentApplyListRes() : base(10, 11) { }
        /// <summary>
        /// Rows are GC2GS_MemberBasicInfo; the list is the body's only field and starts empty.
        /// </summary>
        private List<global::GC2GS.GC2GS_MemberBasicInfo> _m_memberList = new List<global::GC2GS.GC2GS_MemberBasicInfo>();
        public List<global::GC2GS.GC2GS_MemberBasicInfo> getMemberList() { return _m_memberList; }
        public void setMemberList(List<global::GC2GS.GC2GS_MemberBasicInfo> _value) { _m_memberList = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_memberList); }
    }

    /// <summary>自己已申请、等待处理的公会</summary>
    public class GC2GS_010_004_GuildMemberApplyListRes : _AALProtocolStructure
    {
        /// <summary>
        /// Pair (10, 4); its rows are GC2GS_GuildBase, a different row type from the
        /// GC2GS_GuildApplyStateList of the (10, 2) page.
        /// </summary>
        public GC2GS_010_004_GuildMemberApplyListRes() : base(10, 4) { }
        private List<global::GC2GS.GC2GS_GuildBase> _m_guildList = new List<global::GC2GS.GC2GS_GuildBase>();
        public List<global::GC2GS.GC2GS_GuildBase> getGuildList() { return _m_guildList; }
        public void setGuildList(List<global::GC2GS.GC2GS_GuildBase> _value) { _m_guildList = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_guildList); }
    }

    /// <summary>收到的、还没有过期的公会邀请</summary>
    public class GC2GS_010_006_GuildMemberInviteListRes : _AALProtocolStructure
    {
        /// <summary>
        /// Pair (10, 6); the body is one list of GC2GS_GuildInvite that starts empty.
        /// </summary>
        public GC2GS_010_006_GuildMemberInviteListRes() : base(10, 6) { }
        private List<global::GC2GS.GC2GS_GuildInvite> _m_inviteList = new List<global::GC2GS.GC2GS_GuildInvite>();
        public List<global::GC2GS.GC2GS_GuildInvite> getInviteList() { return _m_inviteList; }
        public void setInviteList(List<global::GC2GS.GC2GS_GuildInvite> _value) { _m_inviteList = _value; }
        /// <summary>
        /// Each of these answers puts its list through one _buf.field call, with no count field of
        /// its own beside it.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_inviteList); }
    }
}
