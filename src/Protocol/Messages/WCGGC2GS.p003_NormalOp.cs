// The game protocol's messages in WCGGC2GS.p003_NormalOp: ids, fields, getters and setters, and their binary form (ALProtocolBuf).
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace WCGGC2GS.p003_NormalOp
{
    public class WCGGC2GS_003_004_ReqRename : _AALProtocolStructure
    {
        public WCGGC2GS_003_004_ReqRename() : base(3, 4) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }
}
