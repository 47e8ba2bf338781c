// The game protocol's messages in WCGGC2LS.p001_BasicOp: ids, fields, getters and setters, and their binary form (ALProtocolBuf).
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace WCGGC2LS.p001_BasicOp
{
    /// <summary>
    /// Carries no fields: the empty _fields puts nothing into the buffer, so the two ids passed to
    /// the base are all that tell this request apart from the others here.
    /// </summary>
    public class WCGGC2LS_001_001_ReqBasicInfo : _AALProtocolStructure
    {
        public WCGGC2LS_001_001_ReqBasicInfo() : base(1, 1) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class WCGGC2LS_001_002_EnterGame : _AALProtocolStructure
    {
        public WCGGC2LS_001_002_EnterGame() : base(1, 2) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class WCGGC2LS_001_003_CancelQueue : _AALProtocolStructure
    {
        public WCGGC2LS_001_003_CancelQueue() : base(1, 3) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    /// <summary>
    /// Ids 1 and 5. Like the three requests above, it is empty. The message with the same sub id 5
    /// in WCGLS2GC.p001_BasicOp carries the head index.
    /// </summary>
    public class WCGGC2LS_001_005_ReqQueueHeadIdx : _AALProtocolStructure
    {
        public WCGGC2LS_001_005_ReqQueueHeadIdx() : base(1, 5) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }
}
