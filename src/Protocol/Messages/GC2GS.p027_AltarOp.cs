// The game protocol's messages in GC2GS.p027_AltarOp: ids, fields, getters and setters, and their binary form (ALProtocolBuf).
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace GC2GS.p027_AltarOp
{
    /// <summary>
    /// Request (27, 1) with no payload; its _fields visits no field.
    /// </summary>
    public class GC2GS_027_001_AltarInfo : _AALProtocolStructure
    {
        public GC2GS_027_001_AltarInfo() : base(27, 1) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    /// <summary>
    /// Request (27, 2). Because altarType is a byte, it holds 0 to 255, while drawTimes is an int;
    /// nothing here checks either value.
    /// </summary>
    public class GC2GS_027_002_AltarHero : _AALProtocolStructure
    {
        public GC2GS_027_002_AltarHero() : base(27, 2) { }
        private byte _m_altarType;
        public byte getAltarType() { return _m_altarType; }
        public void setAltarType(byte _value) { _m_altarType = _value; }
        private int _m_drawTimes;
        public int getDrawTimes() { return _m_drawTimes; }
        public void setDrawTimes(int _value) { _m_drawTimes = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_altarType); _buf.field(ref _m_drawTimes); }
    }

    /// <summary>
    /// Request (27, 3) with no payload; its answer carries the resultCode, items and integral.
    /// </summary>
    public class GC2GS_027_003_AltarFetch : _AALProtocolStructure
    {
        public GC2GS_027_003_AltarFetch() : base(27, 3) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }
}
