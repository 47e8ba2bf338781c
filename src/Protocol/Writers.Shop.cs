// The shop requests: load every shop's goods, buy goods.
namespace SLGGame
{
    public static partial class Writer_021_ShopOp
    {
        /// <summary>
        /// Returns a new load request with no fields. Nothing is kept between calls.
        /// </summary>
        public static global::GC2GS.p021_ShopOp.GC2GS_021_001_LoadShopInfo make_001_LoadShopInfo()
        {
            global::GC2GS.p021_ShopOp.GC2GS_021_001_LoadShopInfo _t_mes = new global::GC2GS.p021_ShopOp.GC2GS_021_001_LoadShopInfo();
            return _t_mes;
        }

        /// <summary>
        /// Copies the three arguments onto a fresh BuyGoods message unchanged, so a count of 0 or
        /// below goes out as is.
        /// </summary>
        public static global::GC2GS.p021_ShopOp.GC2GS_021_003_BuyGoods make_003_BuyGoods(int _goodsId, int _count, bool _isUse)
        {
            global::GC2GS.p021_ShopOp.GC2GS_021_003_BuyGoods _t_mes = new global::GC2GS.p021_ShopOp.GC2GS_021_003_BuyGoods();
            _t_mes.setGoodsId(_goodsId);
            _t_mes.setCount(_count);
            _t_mes.setIsUse(_isUse);
            return _t_mes;
        }
    }
}
