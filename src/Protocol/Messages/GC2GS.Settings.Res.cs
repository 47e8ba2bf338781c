// The game protocol's replies to the basic, push-switch and setting requests: ids, fields, getters and setters, and their binary form (ALProtocolBuf).
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace GC2GS.p001_BasicOp
{
    /// <summary>
    /// Reply type whose constructor passes the pair 1, 19 to the base class, the same numbers as
    /// the 001 and 019 in its name and namespace. It carries one int and nothing else, so a new
    /// instance has a result code of 0 until setResultCode is called.
    /// </summary>
    public class GC2GS_001_019_NoticeServerGuideRes : _AALProtocolStructure
    {
        public GC2GS_001_019_NoticeServerGuideRes() : base(1, 19) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        /// <summary>
        /// Passes the one int to the buffer by ref, which lets the buffer assign the field as well
        /// as take its value.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); }
    }

    /// <summary>
    /// Same single-int shape as GC2GS_001_019_NoticeServerGuideRes; only the pair given to the
    /// base, 1, 20, differs between the two.
    /// </summary>
    public class GC2GS_001_020_SetGoogleTokenRes : _AALProtocolStructure
    {
        public GC2GS_001_020_SetGoogleTokenRes() : base(1, 20) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); }
    }
}

namespace GC2GS.p029_JPushOp
{
    /// <summary>
    /// Reply type built with the pair 29, 1. Its only payload is a list of ints, which starts
    /// empty, so an instance sent without a call to setOpenTypes carries zero elements rather than
    /// null.
    /// </summary>
    public class GC2GS_029_001_JPushSwitchLoadRes : _AALProtocolStructure
    {
        public GC2GS_029_001_JPushSwitchLoadRes() : base(29, 1) { }
        private List<int> _m_openTypes = new List<int>();
        /// <summary>
        /// Returns the stored list itself, so adding to the result changes what a later _fields
        /// call hands to the buffer.
        /// </summary>
        public List<int> getOpenTypes() { return _m_openTypes; }
        /// <summary>
        /// Stores the reference as given, with no copy and no null check.
        /// </summary>
        public void setOpenTypes(List<int> _value) { _m_openTypes = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_openTypes); }
    }

    /// <summary>
    /// Reply type built with the pair 29, 2, holding an int, an int and a bool.
    /// </summary>
    public class GC2GS_029_002_JPushSwitchSettingRes : _AALProtocolStructure
    {
        public GC2GS_029_002_JPushSwitchSettingRes() : base(29, 2) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        private int _m_type;
        public int getType() { return _m_type; }
        public void setType(int _value) { _m_type = _value; }
        private bool _m_isOpen;
        public bool getIsOpen() { return _m_isOpen; }
        public void setIsOpen(bool _value) { _m_isOpen = _value; }
        /// <summary>
        /// The buffer sees resultCode, then type, then isOpen, in the order of these calls;
        /// swapping two of them changes the binary form.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_type); _buf.field(ref _m_isOpen); }
    }
}

namespace GC2GS.p032_SettingOp
{
    /// <summary>
    /// Reply type built with the pair 32, 1. It carries three ints, laid out like
    /// GC2GS_029_002_JPushSwitchSettingRes except that the last field is an int value rather than a
    /// bool.
    /// </summary>
    public class GC2GS_032_001_ChangeSettingRes : _AALProtocolStructure
    {
        public GC2GS_032_001_ChangeSettingRes() : base(32, 1) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        private int _m_type;
        public int getType() { return _m_type; }
        public void setType(int _value) { _m_type = _value; }
        private int _m_value;
        public int getValue() { return _m_value; }
        public void setValue(int _value) { _m_value = _value; }
        /// <summary>
        /// Hands resultCode, type and value to the buffer in that order, each by ref.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_type); _buf.field(ref _m_value); }
    }
}
