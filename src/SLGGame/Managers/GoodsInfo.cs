/*
 * Holds one shop item on top of ItemInfo's itemRef and count: price, purchase limit, purchase
 * count and lock flag. SetData fills it straight from a server goods message, while SetGoods
 * copies the fields from the object ShopMgr already holds for the same goods id.
 */
using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>
    /// 商店里的一件商品：卖的道具（itemRef 与每份数量 count），价格（货币道具 currencyId 与数量），限购与已买次数。
    /// 数据来自服务器下发的商品（ShopMgr）。
    /// </summary>
    public class GoodsInfo : ItemInfo
    {
        public int goodsId;
        public EnumShopType shopType;
        public EnumGoodsType goodsType;
        public int currencyId;
        public int currencyNum;
        /// <summary>限购次数，0 或以下为不限购</summary>
        public int limitTimes;
        public int purchaseTimes;
        public bool isLock;

        public GoodsInfo()
        {
        }

        public void SetData(GC2GS.GC2GS_ShopGoodsInfo _data)
        {
            goodsId = _data.getGoodsId();
            shopType = (EnumShopType)_data.getShopType();
            goodsType = (EnumGoodsType)_data.getGoodsType();
            // Resolves the item definition from the item table by the message's item id.
            itemRef = ItemTable.ItemsByKey(_data.getItemId());
            count = _data.getCount();
            currencyId = _data.getCurrencyId();
            currencyNum = _data.getCurrencyNum();
            limitTimes = _data.getLimitTimes();
            purchaseTimes = _data.getPurchaseTimes();
            isLock = _data.getIsLock();
        }

        /// <summary>
        /// 按商品id取服务器下发的商品信息；没有这件商品时只记下商品id
        /// </summary>
        public void SetGoods(int _goodsId)
        {
            // Set before the lookup, so even a missing goods id is recorded; the remaining fields
            // then keep whatever values they held before.
            goodsId = _goodsId;
            GoodsInfo _t_goods = Singleton<ShopMgr>.instance.GetGoodsInfo(_goodsId);
            if (_t_goods == null)
            {
                UnityEngine.Debug.LogErrorFormat("商品 {0} 不存在", _goodsId);
                return;
            }
            shopType = _t_goods.shopType;
            goodsType = _t_goods.goodsType;
            itemRef = _t_goods.itemRef;
            count = _t_goods.count;
            currencyId = _t_goods.currencyId;
            currencyNum = _t_goods.currencyNum;
            limitTimes = _t_goods.limitTimes;
            purchaseTimes = _t_goods.purchaseTimes;
            isLock = _t_goods.isLock;
        }

        public int GetMaxLimitTimes()
        {
            // Returned unchanged, so callers see 0 or a negative value for goods without a
            // purchase limit.
            return limitTimes;
        }

        /// <summary>一份的价格</summary>
        public int GetCurrencyNum()
        {
            return currencyNum;
        }
    }
}
