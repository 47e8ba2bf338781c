// The bookmark answers WCGGSMainDealer_009_LevelOp registers (sub dealers handing on to BookmarksMgr): the player's bookmarks (at login), a bookmark added or updated as the server keeps it (with its id), the position of a bookmark deleted.
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace GC2GS.p009_BookmarkOp
{
    /// <summary>
    /// Under (9, 1), the pair of the empty-bodied GC2GS_009_001_BookmarkList; its body is one list
    /// of GC2GS_BookmarkInfo.
    /// </summary>
    public class GC2GS_009_001_BookmarkListRes : _AALProtocolStructure
    {
        public GC2GS_009_001_BookmarkListRes() : base(9, 1) { }
        /// <summary>
        /// Starts empty, so an answer for a player with no bookmarks still holds a list; the setter
        /// stores the given reference.
        /// </summary>
        private List<global::GC2GS.GC2GS_BookmarkInfo> _m_bookmarks = new List<global::GC2GS.GC2GS_BookmarkInfo>();
        public List<global::GC2GS.GC2GS_BookmarkInfo> getBookmarks() { return _m_bookmarks; }
        public void setBookmarks(List<global::GC2GS.GC2GS_BookmarkInfo> _value) { _m_bookmarks = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_bookmarks); }
    }

    /// <summary>
    /// The (9, 2) answer's body is a single GC2GS_BookmarkInfo, the same shape as its request
    /// GC2GS_009_002_BookmarkAdd.
    /// </summary>
    public class GC2GS_009_002_BookmarkAddRes : _AALProtocolStructure
    {
        public GC2GS_009_002_BookmarkAddRes() : base(9, 2) { }
        /// <summary>
        /// Unlike the list, this field starts null and stays null until setInfo is called.
        /// </summary>
        private global::GC2GS.GC2GS_BookmarkInfo _m_info;
        public global::GC2GS.GC2GS_BookmarkInfo getInfo() { return _m_info; }
        public void setInfo(global::GC2GS.GC2GS_BookmarkInfo _value) { _m_info = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_info); }
    }

    /// <summary>
    /// Answer under (9, 3), again one GC2GS_BookmarkInfo, left null until setInfo is called.
    /// </summary>
    public class GC2GS_009_003_BookmarkUpdateRes : _AALProtocolStructure
    {
        public GC2GS_009_003_BookmarkUpdateRes() : base(9, 3) { }
        private global::GC2GS.GC2GS_BookmarkInfo _m_info;
        public global::GC2GS.GC2GS_BookmarkInfo getInfo() { return _m_info; }
        public void setInfo(global::GC2GS.GC2GS_BookmarkInfo _value) { _m_info = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_info); }
    }

    /// <summary>
    /// The (9, 4) answer's body is a GC2GS_PositionInfo, not the long id the request sent; _m_pos
    /// starts null.
    /// </summary>
    public class GC2GS_009_004_BookmarkDeleteRes : _AALProtocolStructure
    {
        public GC2GS_009_004_BookmarkDeleteRes() : base(9, 4) { }
        private global::GC2GS.GC2GS_PositionInfo _m_pos;
        public global::GC2GS.GC2GS_PositionInfo getPos() { return _m_pos; }
        public void setPos(global::GC2GS.GC2GS_PositionInfo _value) { _m_pos = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_pos); }
    }
}
