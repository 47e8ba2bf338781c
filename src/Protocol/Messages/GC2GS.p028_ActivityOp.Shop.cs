// The festival exchange and festival shop answers GSMainDealer_028_ActivityOp registers (part shop): panel info (ref id and per-entry counts) and a shop purchase.
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace GC2GS.p028_ActivityOp
{
    /// <summary>节日兑换面板：兑换表id与每一项已兑换的次数（按表中顺序）</summary>
    public class GC2GS_028_018_ActicityFestivalExchangePanelInfoRes : _AALProtocolStructure
    {
        public GC2GS_028_018_ActicityFestivalExchangePanelInfoRes() : base(28, 18) { }
        private int _m_refId;
        public int getRefId() { return _m_refId; }
        public void setRefId(int _value) { _m_refId = _value; }
        private List<int> _m_exchangedTimes = new List<int>();
        public List<int> getExchangedTimes() { return _m_exchangedTimes; }
        public void setExchangedTimes(List<int> _value) { _m_exchangedTimes = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_refId); _buf.field(ref _m_exchangedTimes); }
    }

    /// <summary>节日商店面板：商店表id与每一件商品已购买的次数（按表中顺序）</summary>
    public class GC2GS_028_020_ActicityFestivalShopPanelInfoRes : _AALProtocolStructure
    {
        public GC2GS_028_020_ActicityFestivalShopPanelInfoRes() : base(28, 20) { }
        private int _m_refId;
        public int getRefId() { return _m_refId; }
        public void setRefId(int _value) { _m_refId = _value; }
        private List<int> _m_buyTimes = new List<int>();
        public List<int> getBuyTimes() { return _m_buyTimes; }
        public void setBuyTimes(List<int> _value) { _m_buyTimes = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_refId); _buf.field(ref _m_buyTimes); }
    }

    /// <summary>节日商店购买：结果、商品下标与它已购买的次数</summary>
    public class GC2GS_028_021_ActicityFestivalShopBuyRes : _AALProtocolStructure
    {
        public GC2GS_028_021_ActicityFestivalShopBuyRes() : base(28, 21) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        private int _m_index;
        public int getIndex() { return _m_index; }
        public void setIndex(int _value) { _m_index = _value; }
        private int _m_buyTimes;
        public int getBuyTimes() { return _m_buyTimes; }
        public void setBuyTimes(int _value) { _m_buyTimes = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_index); _buf.field(ref _m_buyTimes); }
    }
}
