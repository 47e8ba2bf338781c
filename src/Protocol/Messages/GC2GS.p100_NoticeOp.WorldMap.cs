// The game protocol's world map notices in GC2GS.p100_NoticeOp: ids, fields, getters and setters, and their binary form (ALProtocolBuf).
using ALBasicProtocolPack;

namespace GC2GS.p100_NoticeOp
{
    /// <summary>
    /// 其他玩家的主城着火（被攻破后）：玩家 uid 与火灭的时间（服务器时间戳，秒；0 为已灭）
    /// </summary>
    public class GC2GS_100_050_OtherCastleFireNoticeRes : _AALProtocolStructure
    {
        public GC2GS_100_050_OtherCastleFireNoticeRes() : base(100, 50) { }
        private long _m_uid;
        public long getUid() { return _m_uid; }
        public void setUid(long _value) { _m_uid = _value; }
        private long _m_fireEndTm;
        public long getFireEndTm() { return _m_fireEndTm; }
        public void setFireEndTm(long _value) { _m_fireEndTm = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_uid); _buf.field(ref _m_fireEndTm); }
    }
}
