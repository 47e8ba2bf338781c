// The game protocol's notices in GC2GS.p100_NoticeOp for the activities: ids, fields, getters and setters, and their binary form (ALProtocolBuf).
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace GC2GS.p100_NoticeOp
{
    public class GC2GS_100_045_LimitRankInfoNoticeRes : _AALProtocolStructure
    {
        public GC2GS_100_045_LimitRankInfoNoticeRes() : base(100, 45) { }
        private int _m_integral;
        public int getIntegral() { return _m_integral; }
        public void setIntegral(int _value) { _m_integral = _value; }
        private int _m_rank;
        public int getRank() { return _m_rank; }
        public void setRank(int _value) { _m_rank = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_integral); _buf.field(ref _m_rank); }
    }
}
