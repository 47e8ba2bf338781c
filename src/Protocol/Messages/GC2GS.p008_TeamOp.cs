// The game protocol's messages in GC2GS.p008_TeamOp: ids, fields, getters and setters, and their binary form (ALProtocolBuf).
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace GC2GS.p008_TeamOp
{
    public class GC2GS_008_002_TeamSetting : _AALProtocolStructure
    {
        public GC2GS_008_002_TeamSetting() : base(8, 2) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_008_003_TeamIntoBattle : _AALProtocolStructure
    {
        public GC2GS_008_003_TeamIntoBattle() : base(8, 3) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_008_004_TeamOutBattle : _AALProtocolStructure
    {
        public GC2GS_008_004_TeamOutBattle() : base(8, 4) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_008_005_TeamOrdnanceIntoBattle : _AALProtocolStructure
    {
        public GC2GS_008_005_TeamOrdnanceIntoBattle() : base(8, 5) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_008_006_TeamOrdnanceOutBattle : _AALProtocolStructure
    {
        public GC2GS_008_006_TeamOrdnanceOutBattle() : base(8, 6) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_008_007_TeamExchange : _AALProtocolStructure
    {
        public GC2GS_008_007_TeamExchange() : base(8, 7) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_008_008_TeamAutoAllocation : _AALProtocolStructure
    {
        public GC2GS_008_008_TeamAutoAllocation() : base(8, 8) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_008_010_TeamPutOnSkill : _AALProtocolStructure
    {
        public GC2GS_008_010_TeamPutOnSkill() : base(8, 10) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_008_011_TeamPutDownSkill : _AALProtocolStructure
    {
        public GC2GS_008_011_TeamPutDownSkill() : base(8, 11) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_008_013_TeamProperty : _AALProtocolStructure
    {
        public GC2GS_008_013_TeamProperty() : base(8, 13) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }
}
