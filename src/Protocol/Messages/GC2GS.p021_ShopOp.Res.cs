// The shop answers: every shop's goods, and a purchase.
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace GC2GS
{
    /// <summary>一件商品：所在商店、商品分类、卖的道具与数量、价格（货币道具与数量）、限购次数、已买次数、是否锁定</summary>
    public class GC2GS_ShopGoodsInfo : _AALProtocolStructure
    {
        /// <summary>
        /// Unlike the numbered messages, this structure has no constructor passing ids. It travels
        /// as an element of GC2GS_021_001_LoadShopInfoRes's goods list, and its goodsId is the
        /// value that GC2GS_021_003_BuyGoodsRes and GC2GS_021_003_BuyGoods refer back to.
        /// </summary>
        private int _m_goodsId;
        public int getGoodsId() { return _m_goodsId; }
        public void setGoodsId(int _value) { _m_goodsId = _value; }
        /// <summary>
        /// Each entry carries its own shopType, so the single list in LoadShopInfoRes can hold
        /// goods of every shop at once.
        /// </summary>
        private int _m_shopType;
        public int getShopType() { return _m_shopType; }
        public void setShopType(int _value) { _m_shopType = _value; }
        private int _m_goodsType;
        public int getGoodsType() { return _m_goodsType; }
        public void setGoodsType(int _value) { _m_goodsType = _value; }
        private int _m_itemId;
        public int getItemId() { return _m_itemId; }
        public void setItemId(int _value) { _m_itemId = _value; }
        private int _m_count;
        public int getCount() { return _m_count; }
        public void setCount(int _value) { _m_count = _value; }
        private int _m_currencyId;
        public int getCurrencyId() { return _m_currencyId; }
        public void setCurrencyId(int _value) { _m_currencyId = _value; }
        private int _m_currencyNum;
        public int getCurrencyNum() { return _m_currencyNum; }
        public void setCurrencyNum(int _value) { _m_currencyNum = _value; }
        /// <summary>
        /// limitTimes and purchaseTimes travel side by side. BuyGoodsRes later resends only
        /// purchaseTimes for one goodsId, so the limit is known only from this list.
        /// </summary>
        private int _m_limitTimes;
        public int getLimitTimes() { return _m_limitTimes; }
        public void setLimitTimes(int _value) { _m_limitTimes = _value; }
        private int _m_purchaseTimes;
        public int getPurchaseTimes() { return _m_purchaseTimes; }
        public void setPurchaseTimes(int _value) { _m_purchaseTimes = _value; }
        /// <summary>
        /// The only bool in the structure, and the last field on the wire.
        /// </summary>
        private bool _m_isLock;
        public bool getIsLock() { return _m_isLock; }
        public void setIsLock(bool _value) { _m_isLock = _value; }
        /// <summary>
        /// Ten fields in declaration order, nine ints followed by the bool isLock. Both sides must
        /// list them the same way, or every later field is read into the wrong slot.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_goodsId); _buf.field(ref _m_shopType); _buf.field(ref _m_goodsType); _buf.field(ref _m_itemId); _buf.field(ref _m_count); _buf.field(ref _m_currencyId); _buf.field(ref _m_currencyNum); _buf.field(ref _m_limitTimes); _buf.field(ref _m_purchaseTimes); _buf.field(ref _m_isLock); }
    }
}

namespace GC2GS.p021_ShopOp
{
    /// <summary>全部商店的商品</summary>
    public class GC2GS_021_001_LoadShopInfoRes : _AALProtocolStructure
    {
        public GC2GS_021_001_LoadShopInfoRes() : base(21, 1) { }
        /// <summary>
        /// Starts empty. getGoodsList hands out this same list, and setGoodsList keeps the caller's
        /// reference without copying it.
        /// </summary>
        private List<global::GC2GS.GC2GS_ShopGoodsInfo> _m_goodsList = new List<global::GC2GS.GC2GS_ShopGoodsInfo>();
        public List<global::GC2GS.GC2GS_ShopGoodsInfo> getGoodsList() { return _m_goodsList; }
        public void setGoodsList(List<global::GC2GS.GC2GS_ShopGoodsInfo> _value) { _m_goodsList = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_goodsList); }
    }

    /// <summary>购买结果：商品与它的已买次数</summary>
    public class GC2GS_021_003_BuyGoodsRes : _AALProtocolStructure
    {
        public GC2GS_021_003_BuyGoodsRes() : base(21, 3) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        private int _m_goodsId;
        public int getGoodsId() { return _m_goodsId; }
        public void setGoodsId(int _value) { _m_goodsId = _value; }
        private int _m_purchaseTimes;
        public int getPurchaseTimes() { return _m_purchaseTimes; }
        public void setPurchaseTimes(int _value) { _m_purchaseTimes = _value; }
        /// <summary>
        /// The result code comes first, then goodsId and purchaseTimes. The last two mirror the
        /// same-named fields of GC2GS_ShopGoodsInfo, so a receiver can find the entry by goodsId
        /// and overwrite its purchase count.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_goodsId); _buf.field(ref _m_purchaseTimes); }
    }
}
