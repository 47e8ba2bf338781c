/*
 * Keeps the shop goods by id and carries the purchase options from request to result. SetGoodsList
 * rebuilds the dictionary from the server list and broadcasts the list update. BuyGoods stores the
 * count and the tip and reward flags in fields before sending. OnBuyGoodsRes reads those fields
 * and the pending action when the result arrives. Because the options live in single fields, a
 * result is always handled with the flags of the latest purchase request.
 */
using System;
using System.Collections.Generic;
using GC2GS;
using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>
    /// 商店：服务器下发的全部商品，购买请求与购买结果。
    /// 购买成功后已买次数更新，按请求广播 UPDATE_SHOP_GOODS（界面据此显示获得的道具），并执行 ReqGoodsAction 登记的动作。
    /// </summary>
    public class ShopMgr : Singleton<ShopMgr>
    {
        /// <summary>
        /// Keyed by goods id; when an id repeats in a server list, the last entry is kept.
        /// </summary>
        private Dictionary<int, GoodsInfo> _m_dicGoods = new Dictionary<int, GoodsInfo>();
        /// <summary>下一次购买成功后执行的动作</summary>
        private Action _m_dGoodsAction;
        private bool _m_bShowTip;
        private bool _m_bShowReward;

        public ShopMgr()
        {
        }

        /// <summary>最近一次购买的份数</summary>
        public int buyCount { get; private set; }

        public GoodsInfo GetGoodsInfo(int _goodsId)
        {
            GoodsInfo _t_goods;
            // An unknown id gives null.
            _m_dicGoods.TryGetValue(_goodsId, out _t_goods);
            return _t_goods;
        }

        /// <summary>
        /// 某一商店的商品，按商品id排列
        /// </summary>
        public List<GoodsInfo> GetGoodsList(EnumShopType _shopType)
        {
            List<GoodsInfo> _t_list = new List<GoodsInfo>();
            foreach (GoodsInfo _t_goods in _m_dicGoods.Values)
            {
                if (_t_goods.shopType == _shopType)
                {
                    _t_list.Add(_t_goods);
                }
            }
            // Dictionary order is not fixed, so both list getters sort by id to keep the display
            // order stable.
            _t_list.Sort((_a, _b) => _a.goodsId.CompareTo(_b.goodsId));
            return _t_list;
        }

        /// <summary>
        /// 用钻石买的商品中某一分类的（推荐页为全部标为推荐的），按商品id排列
        /// </summary>
        public List<GoodsInfo> GetDiamondGoodsList(EnumGoodsType _type)
        {
            List<GoodsInfo> _t_list = new List<GoodsInfo>();
            foreach (GoodsInfo _t_goods in _m_dicGoods.Values)
            {
                if (_t_goods.goodsType == _type
                    && RefData.ItemTable.ItemsByKey(_t_goods.currencyId).ItemType == RefData.EnumItemType.Diamond)
                {
                    _t_list.Add(_t_goods);
                }
            }
            _t_list.Sort((_a, _b) => _a.goodsId.CompareTo(_b.goodsId));
            return _t_list;
        }

        /// <summary>
        /// 服务器下发的全部商品（替换原有的）
        /// </summary>
        public void SetGoodsList(List<GC2GS_ShopGoodsInfo> _list)
        {
            // Cleared first, so goods missing from the new list disappear.
            _m_dicGoods.Clear();
            for (int i = 0; i < _list.Count; i++)
            {
                GoodsInfo _t_goods = new GoodsInfo();
                _t_goods.SetData(_list[i]);
                _m_dicGoods[_t_goods.goodsId] = _t_goods;
            }
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_SHOP_GOODSLIST);
        }

        /// <summary>
        /// 向服务器要全部商店的商品（商店界面打开时），到达后广播 UPDATE_SHOP_GOODSLIST
        /// </summary>
        public void ReqShopInfo()
        {
            WCGGSClientListener.instance.sendMesByLog(Writer_021_ShopOp.make_001_LoadShopInfo());
        }

        /// <summary>
        /// 登记下一次购买成功后执行的动作（先登记，再购买）
        /// </summary>
        public void ReqGoodsAction(Action _action)
        {
            _m_dGoodsAction = _action;
        }

        /// <summary>
        /// 购买商品
        /// </summary>
        /// <param name="_goodsId">商品id</param>
        /// <param name="_count">份数</param>
        /// <param name="_isUse">买后立即使用</param>
        /// <param name="_isShowTip">成功后提示</param>
        /// <param name="_isShowReward">成功后显示获得的道具</param>
        public void BuyGoods(int _goodsId, int _count, bool _isUse, bool _isShowTip, bool _isShowReward)
        {
            buyCount = _count;
            _m_bShowTip = _isShowTip;
            _m_bShowReward = _isShowReward;
            // OnBuyGoodsRes receives only the result, the goods id and the purchase times, so the
            // flags have to be kept here until then.
            WCGGSClientListener.instance.sendMesByLog(Writer_021_ShopOp.make_003_BuyGoods(_goodsId, _count, _isUse));
        }

        /// <summary>
        /// 一键购买并使用：买一份卖这个道具的商品并立即使用（_isUse 为 false 时只买不用）
        /// </summary>
        public void OneKeyBuyGoods(int _itemRefId, bool _isUse = true)
        {
            // The first goods in dictionary order that sells the item is bought; if none does,
            // only an error is logged.
            foreach (GoodsInfo _t_goods in _m_dicGoods.Values)
            {
                if (_t_goods.itemRef.Id == _itemRefId)
                {
                    BuyGoods(_t_goods.goodsId, 1, _isUse, true, false);
                    return;
                }
            }
            UnityEngine.Debug.LogErrorFormat("没有卖道具 {0} 的商品", _itemRefId);
        }

        /// <summary>
        /// 购买结果：失败时丢掉登记的动作
        /// </summary>
        public void OnBuyGoodsRes(int _resultCode, int _goodsId, int _purchaseTimes)
        {
            // The action is taken and cleared before the result check, so a failure drops it and a
            // later purchase cannot run it.
            Action _t_action = _m_dGoodsAction;
            _m_dGoodsAction = null;
            if (_resultCode != 0)
            {
                UnityEngine.Debug.LogError("购买商品失败 错误ID:" + _resultCode);
                return;
            }

            GoodsInfo _t_goods = GetGoodsInfo(_goodsId);
            if (_t_goods != null)
            {
                // purchaseTimes takes the server's total, not an increment.
                _t_goods.purchaseTimes = _purchaseTimes;
            }
            if (_m_bShowTip)
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("BuySuccess"));
            }
            if (_m_bShowReward)
            {
                SlgMsgSend.SendMsg(SlgMsgType.UPDATE_SHOP_GOODS, new SlgMsgBuyGoods(_goodsId, 0));
            }
            if (_t_action != null)
            {
                _t_action();
            }
        }
    }
}
