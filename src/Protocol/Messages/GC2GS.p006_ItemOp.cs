// The game protocol's messages in GC2GS.p006_ItemOp: ids, fields, getters and setters, and their binary form (ALProtocolBuf).
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace GC2GS.p006_ItemOp
{
    /// <summary>
    /// Carries an item id and a count under the pair (6, 1); the constructor hands that pair to
    /// _AALProtocolStructure, matching the 006_001 in the class name.
    /// </summary>
    public class GC2GS_006_001_ItemUse : _AALProtocolStructure
    {
        public GC2GS_006_001_ItemUse() : base(6, 1) { }
        private int _m_itemId;
        public int getItemId() { return _m_itemId; }
        public void setItemId(int _value) { _m_itemId = _value; }
        private int _m_num;
        public int getNum() { return _m_num; }
        public void setNum(int _value) { _m_num = _value; }
        /// <summary>
        /// Both ints go through _buf in this order, itemId then num, so this order is the body's
        /// layout; swapping the two calls would make the other side read the count as the item id.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_itemId); _buf.field(ref _m_num); }
    }

    /// <summary>
    /// Same two-int body as the use request, but under (6, 2), so only the pair tells a buy-to-use
    /// apart from a use.
    /// </summary>
    public class GC2GS_006_002_ItemBuyToUse : _AALProtocolStructure
    {
        public GC2GS_006_002_ItemBuyToUse() : base(6, 2) { }
        private int _m_itemId;
        public int getItemId() { return _m_itemId; }
        public void setItemId(int _value) { _m_itemId = _value; }
        private int _m_num;
        public int getNum() { return _m_num; }
        public void setNum(int _value) { _m_num = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_itemId); _buf.field(ref _m_num); }
    }

    /// <summary>
    /// Under (6, 3), with the same itemId-then-num body as (6, 1) and (6, 2).
    /// </summary>
    public class GC2GS_006_003_ItemSynthesis : _AALProtocolStructure
    {
        public GC2GS_006_003_ItemSynthesis() : base(6, 3) { }
        private int _m_itemId;
        public int getItemId() { return _m_itemId; }
        public void setItemId(int _value) { _m_itemId = _value; }
        private int _m_num;
        public int getNum() { return _m_num; }
        public void setNum(int _value) { _m_num = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_itemId); _buf.field(ref _m_num); }
    }

    /// <summary>
    /// Under (6, 4) with an empty body: _fields adds nothing to the buffer, so the message is its
    /// pair alone.
    /// </summary>
    public class GC2GS_006_004_ItemReduction : _AALProtocolStructure
    {
        public GC2GS_006_004_ItemReduction() : base(6, 4) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_006_005_ItemSell : _AALProtocolStructure
    {
        public GC2GS_006_005_ItemSell() : base(6, 5) { }
        private int _m_itemId;
        public int getItemId() { return _m_itemId; }
        public void setItemId(int _value) { _m_itemId = _value; }
        private int _m_num;
        public int getNum() { return _m_num; }
        public void setNum(int _value) { _m_num = _value; }
        /// <summary>
        /// Under (6, 5), again itemId then num; num is a plain int, so any value, zero or negative
        /// included, passes through unchanged.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_itemId); _buf.field(ref _m_num); }
    }
}
