// The game protocol's messages in WCGLS2GC.p001_BasicOp: ids, fields, getters and setters, and their binary form (ALProtocolBuf).
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace WCGLS2GC.p001_BasicOp
{
    public class WCGLS2GC_001_003_CancelQueueRes : _AALProtocolStructure
    {
        /// <summary>
        /// An empty body: the ids 1 and 3 alone make up this message.
        /// </summary>
        public WCGLS2GC_001_003_CancelQueueRes() : base(1, 3) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class WCGLS2GC_001_004_EnterQueue : _AALProtocolStructure
    {
        public WCGLS2GC_001_004_EnterQueue() : base(1, 4) { }
        /// <summary>
        /// Sub ids 3, 4 and 5 here share main id 1 with sub ids 1 and 2 in WCGLS2GC.p001_LoginOp. A
        /// new message in either namespace must take a sub id that neither uses.
        /// </summary>
        private int _m_queueIdx;
        public int getQueueIdx() { return _m_queueIdx; }
        public void setQueueIdx(int _value) { _m_queueIdx = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_queueIdx); }
    }

    public class WCGLS2GC_001_005_RetQueueHeadIdx : _AALProtocolStructure
    {
        public WCGLS2GC_001_005_RetQueueHeadIdx() : base(1, 5) { }
        private int _m_queueHeadIdx;
        public int getQueueHeadIdx() { return _m_queueHeadIdx; }
        public void setQueueHeadIdx(int _value) { _m_queueHeadIdx = _value; }
        /// <summary>
        /// Written and read as a single int. The class holds no range, so any value set, even a
        /// negative one, goes out as given.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_queueHeadIdx); }
    }
}
