// The game protocol's messages in GC2GS.p029_JPushOp: ids, fields, getters and setters, and their binary form (ALProtocolBuf).
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace GC2GS.p029_JPushOp
{
    public class GC2GS_029_001_JPushSwitchLoad : _AALProtocolStructure
    {
        public GC2GS_029_001_JPushSwitchLoad() : base(29, 1) { }
        /// <summary>
        /// This has no body. It is only the pair (29, 1).
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_029_002_JPushSwitchSetting : _AALProtocolStructure
    {
        public GC2GS_029_002_JPushSwitchSetting() : base(29, 2) { }
        /// <summary>
        /// The type defaults to 0 until setType is called.
        /// </summary>
        private int _m_type;
        public int getType() { return _m_type; }
        public void setType(int _value) { _m_type = _value; }
        /// <summary>
        /// This starts as false. A setting sent without setIsOpen therefore always says closed.
        /// </summary>
        private bool _m_isOpen;
        public bool getIsOpen() { return _m_isOpen; }
        public void setIsOpen(bool _value) { _m_isOpen = _value; }
        /// <summary>
        /// The type is written before the switch state, and both are always written. Every setting
        /// message carries a state, and the reader must take the int first.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_type); _buf.field(ref _m_isOpen); }
    }
}
