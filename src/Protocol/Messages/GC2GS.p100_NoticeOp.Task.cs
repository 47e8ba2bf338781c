// The game protocol's notices in GC2GS.p100_NoticeOp for the daily reset and the tutorial (guide) tasks: ids, fields, getters and setters, and their binary form (ALProtocolBuf).
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace GC2GS.p100_NoticeOp
{
    public class GC2GS_100_035_NoticeDailyResetRes : _AALProtocolStructure
    {
        public GC2GS_100_035_NoticeDailyResetRes() : base(100, 35) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_100_040_TutorialTaskNoticeRes : _AALProtocolStructure
    {
        public GC2GS_100_040_TutorialTaskNoticeRes() : base(100, 40) { }
        private List<global::GC2GS.GC2GS_TaskInfo> _m_tutorialInfos = new List<global::GC2GS.GC2GS_TaskInfo>();
        public List<global::GC2GS.GC2GS_TaskInfo> getTutorialInfos() { return _m_tutorialInfos; }
        public void setTutorialInfos(List<global::GC2GS.GC2GS_TaskInfo> _value) { _m_tutorialInfos = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_tutorialInfos); }
    }
}
