// The game protocol's messages in GC2GS.p032_SettingOp: ids, fields, getters and setters, and their binary form (ALProtocolBuf).
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace GC2GS.p032_SettingOp
{
    public class GC2GS_032_001_ChangeSetting : _AALProtocolStructure
    {
        public GC2GS_032_001_ChangeSetting() : base(32, 1) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }
}
