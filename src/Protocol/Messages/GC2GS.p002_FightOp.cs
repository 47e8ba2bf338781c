// The game protocol's messages in GC2GS.p002_FightOp: ids, fields, getters and setters, and their binary form (ALProtocolBuf).
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace GC2GS.p002_FightOp
{
    public class GC2GS_002_003_GetBattleDetail : _AALProtocolStructure
    {
        public GC2GS_002_003_GetBattleDetail() : base(2, 3) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }
}
