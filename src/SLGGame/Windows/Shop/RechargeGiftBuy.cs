/*
 * Shared buying and item reading for gift packs. Buy looks up the gift's table entry and SDK goods
 * info and starts an SDK payment. On success it marks the gift id returned by the payment
 * callback, then runs the optional callback. GetItems reads a gift's table items into two parallel
 * lists.
 */
using System;
using System.Collections.Generic;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 礼包的购买（礼包格子、礼包详情、月卡界面共用；与礼包列表 GuiWndSubRechargeGiftGridItem 的购买相同）
    /// </summary>
    public static class RechargeGiftBuy
    {
        /// <summary>
        /// 购买礼包 _giftId：需要SDK商品信息，且礼包不在购买保护中；付款成功后礼包进入购买保护，再调用 _onBought
        /// </summary>
        public static void Buy(int _giftId, Action _onBought)
        {
            GiftDoc _doc = GiftDocTable.GiftDocsByKey(_giftId);
            var goodsInfo = WCGSingleton<WCGPHPGoodsConfigMgr>.instance.getGoodsInfo(_giftId);
            // Payment starts only when goods info exists and IsRechargeGiftTimeOut is false for
            // the gift; otherwise only an error is logged and _onBought never runs.
            if (goodsInfo != null && !Singleton<RechargeGiftMgr>.instance.IsRechargeGiftTimeOut(_doc.Id))
            {
                WCGSingleton<WCGSDKAPIPayMgr>.instance.buy(goodsInfo.recharge_price,
                    _doc.DiamondNum.ToString(), _doc.Id.ToString(), SLGLanguageSqlite.instance.getLanguage(_doc.Name),
                    goodsInfo.sdkGoodsId, string.Empty, (bool _isOk, string _id) =>
                    {
                        if (!_isOk)
                            return;
                        int _t_giftId = 0;
                        // The callback gives the gift id as text; if it does not parse, TryParse
                        // leaves 0.
                        int.TryParse(_id, out _t_giftId);
                        Singleton<RechargeGiftMgr>.instance.SetRechargeGiftTimeOutProtect(_t_giftId);
                        if (null != _onBought)
                            _onBought();
                    });
            }
            else
            {
                Debug.LogError("找不到SDK商品信息 giftId:" + _giftId);
            }
        }

        /// <summary>
        /// 礼包中的道具 id 与数量（id 为 0 的空位不算）
        /// </summary>
        public static void GetItems(GiftDoc _doc, List<int> _ids, List<int> _nums)
        {
            // Appends without clearing, so callers pass fresh lists; index i of _ids pairs with
            // index i of _nums.
            for (int i = 0; i < _doc.ItemLength; i++)
            {
                if (_doc.Item(i).Value.ItemId != 0)
                {
                    _ids.Add(_doc.Item(i).Value.ItemId);
                    _nums.Add(_doc.Item(i).Value.ItemNum);
                }
            }
        }
    }
}
