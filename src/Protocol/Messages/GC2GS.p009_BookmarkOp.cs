// The game protocol's messages in GC2GS.p009_BookmarkOp: ids, fields, getters and setters, and their binary form (ALProtocolBuf).
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace GC2GS.p009_BookmarkOp
{
    /// <summary>
    /// Under (9, 1) with an empty body, so the request is its pair alone.
    /// </summary>
    public class GC2GS_009_001_BookmarkList : _AALProtocolStructure
    {
        public GC2GS_009_001_BookmarkList() : base(9, 1) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    /// <summary>
    /// Under (9, 2): one GC2GS_BookmarkInfo, null until setInfo is called.
    /// </summary>
    public class GC2GS_009_002_BookmarkAdd : _AALProtocolStructure
    {
        public GC2GS_009_002_BookmarkAdd() : base(9, 2) { }
        private global::GC2GS.GC2GS_BookmarkInfo _m_info;
        public global::GC2GS.GC2GS_BookmarkInfo getInfo() { return _m_info; }
        public void setInfo(global::GC2GS.GC2GS_BookmarkInfo _value) { _m_info = _value; }
        /// <summary>
        /// The whole BookmarkInfo goes through a single field call; its inner layout is whatever
        /// GC2GS_BookmarkInfo defines.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_info); }
    }

    /// <summary>
    /// (9, 3) has the same body as (9, 2); only the pair sets an update apart from an add.
    /// </summary>
    public class GC2GS_009_003_BookmarkUpdate : _AALProtocolStructure
    {
        public GC2GS_009_003_BookmarkUpdate() : base(9, 3) { }
        private global::GC2GS.GC2GS_BookmarkInfo _m_info;
        public global::GC2GS.GC2GS_BookmarkInfo getInfo() { return _m_info; }
        public void setInfo(global::GC2GS.GC2GS_BookmarkInfo _value) { _m_info = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_info); }
    }

    public class GC2GS_009_004_BookmarkDelete : _AALProtocolStructure
    {
        public GC2GS_009_004_BookmarkDelete() : base(9, 4) { }
        /// <summary>
        /// The request names the bookmark by this long alone, which is zero if setBId is never
        /// called.
        /// </summary>
        private long _m_bId;
        public long getBId() { return _m_bId; }
        public void setBId(long _value) { _m_bId = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_bId); }
    }
}
