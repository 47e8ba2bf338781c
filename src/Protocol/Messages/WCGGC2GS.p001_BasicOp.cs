// The game protocol's messages in WCGGC2GS.p001_BasicOp: ids, fields, getters and setters, and their binary form (ALProtocolBuf).
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace WCGGC2GS.p001_BasicOp
{
    public class WCGGC2GS_001_001_ReqBasicInfo : _AALProtocolStructure
    {
        public WCGGC2GS_001_001_ReqBasicInfo() : base(1, 1) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class WCGGC2GS_001_002_HeartPack : _AALProtocolStructure
    {
        public WCGGC2GS_001_002_HeartPack() : base(1, 2) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }
}
