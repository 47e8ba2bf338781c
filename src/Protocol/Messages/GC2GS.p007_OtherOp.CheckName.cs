// The game protocol's answer to the name check in GC2GS.p007_OtherOp: the kind of name checked and its result, and their binary form (ALProtocolBuf).
using ALBasicProtocolPack;

namespace GC2GS.p007_OtherOp
{
    /// <summary>名字检查的结果：名字类型（CreateNameType）与结果（CheckNameResEnum）</summary>
    public class GC2GS_007_002_CheckNameRes : _AALProtocolStructure
    {
        public GC2GS_007_002_CheckNameRes() : base(7, 2) { }
        private int _m_type;
        public int getType() { return _m_type; }
        public void setType(int _value) { _m_type = _value; }
        private int _m_result;
        public int getResult() { return _m_result; }
        public void setResult(int _value) { _m_result = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_type); _buf.field(ref _m_result); }
    }
}
