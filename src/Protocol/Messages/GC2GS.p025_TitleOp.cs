// The game protocol's messages in GC2GS.p025_TitleOp: ids, fields, getters and setters, and their binary form (ALProtocolBuf).
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace GC2GS.p025_TitleOp
{
    public class GC2GS_025_001_TitleInfo : _AALProtocolStructure
    {
        public GC2GS_025_001_TitleInfo() : base(25, 1) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_025_002_TitleAnnouncementUpdate : _AALProtocolStructure
    {
        public GC2GS_025_002_TitleAnnouncementUpdate() : base(25, 2) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_025_003_TitleGrantCancel : _AALProtocolStructure
    {
        public GC2GS_025_003_TitleGrantCancel() : base(25, 3) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_025_004_TitleSelectPlayer : _AALProtocolStructure
    {
        public GC2GS_025_004_TitleSelectPlayer() : base(25, 4) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_025_005_TitleGrantPlayer : _AALProtocolStructure
    {
        public GC2GS_025_005_TitleGrantPlayer() : base(25, 5) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_025_006_TitleGrantGuild : _AALProtocolStructure
    {
        public GC2GS_025_006_TitleGrantGuild() : base(25, 6) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }
}
