// The game protocol's messages in GC2GS.p021_ShopOp: ids, fields, getters and setters, and their binary form (ALProtocolBuf).
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace GC2GS.p021_ShopOp
{
    public class GC2GS_021_001_LoadShopInfo : _AALProtocolStructure
    {
        public GC2GS_021_001_LoadShopInfo() : base(21, 1) { }
        /// <summary>
        /// Writes no fields. It asks for the list that GC2GS_021_001_LoadShopInfoRes answers under
        /// the same pair (21, 1).
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_021_002_HandRefShopInfo : _AALProtocolStructure
    {
        public GC2GS_021_002_HandRefShopInfo() : base(21, 2) { }
        /// <summary>
        /// Also has no fields and uses (21, 2), so the request names no shop.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_021_003_BuyGoods : _AALProtocolStructure
    {
        public GC2GS_021_003_BuyGoods() : base(21, 3) { }
        private int _m_goodsId;
        public int getGoodsId() { return _m_goodsId; }
        public void setGoodsId(int _value) { _m_goodsId = _value; }
        private int _m_count;
        public int getCount() { return _m_count; }
        public void setCount(int _value) { _m_count = _value; }
        private bool _m_isUse;
        public bool getIsUse() { return _m_isUse; }
        public void setIsUse(bool _value) { _m_isUse = _value; }
        /// <summary>
        /// The layout is goodsId, count, isUse. The goodsId matches GC2GS_ShopGoodsInfo's goodsId,
        /// and the reply GC2GS_021_003_BuyGoodsRes shares the pair (21, 3).
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_goodsId); _buf.field(ref _m_count); _buf.field(ref _m_isUse); }
    }

    public class GC2GS_021_004_LockGoods : _AALProtocolStructure
    {
        public GC2GS_021_004_LockGoods() : base(21, 4) { }
        /// <summary>
        /// LockGoods and UnlockGoods write no fields, so neither names a goods entry; only the
        /// second ids, 4 and 5, tell them apart.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_021_005_UnlockGoods : _AALProtocolStructure
    {
        public GC2GS_021_005_UnlockGoods() : base(21, 5) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }
}
