// The game protocol's answers in GC2GS.p002_FightOp (battles): ids, fields, getters and setters, and their binary form (ALProtocolBuf).
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace GC2GS.p002_FightOp
{
    public class GC2GS_002_003_GetBattleDetailRes : _AALProtocolStructure
    {
        public GC2GS_002_003_GetBattleDetailRes() : base(2, 3) { }
        private long _m_battleId;
        public long getBattleId() { return _m_battleId; }
        public void setBattleId(long _value) { _m_battleId = _value; }
        private List<byte> _m_battleRecord = new List<byte>();
        public List<byte> getBattleRecord() { return _m_battleRecord; }
        public void setBattleRecord(List<byte> _value) { _m_battleRecord = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_battleId); _buf.field(ref _m_battleRecord); }
    }
}
