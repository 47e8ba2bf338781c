// The game protocol's messages in GC2GS.p012_GarrisonTeamOp: ids, fields, getters and setters, and their binary form (ALProtocolBuf).
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace GC2GS.p012_GarrisonTeamOp
{
    public class GC2GS_012_001_GetGarrisonList : _AALProtocolStructure
    {
        public GC2GS_012_001_GetGarrisonList() : base(12, 1) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_012_003_TeamRepatriated : _AALProtocolStructure
    {
        public GC2GS_012_003_TeamRepatriated() : base(12, 3) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }
}
