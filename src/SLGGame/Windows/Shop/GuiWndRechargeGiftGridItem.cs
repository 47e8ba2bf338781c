/*
 * One row of the gift list, showing either a single gift or the group of diamond gifts, depending
 * on whether SetGiftInfo or SetDiamondGifts was called last. The isGift field records which kind
 * the row holds. Sprites, reward slots and diamond items are built once in _onWndInitDone from the
 * mono's arrays and then reused; each Set call shows or hides them to fit. While the row is shown,
 * it follows the per-second timer to refresh its countdown, which only runs for single-gift rows.
 * The buy and details buttons use the gift and giftId stored by the last SetGiftInfo.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using GC2GS;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 礼包格子的一行：一个礼包（背景、名称、剩余时间、额外钻石、奖励、价格、折扣与促销标签，信息在左或右），
    /// 或全部钻石礼包
    /// </summary>
    public class GuiWndRechargeGiftGridItem : _ATALUGUIBasicGridItemWnd<GuiMonoRechargeGiftGridItem>
    {
        private GC2GS_GiftInfo gift;
        private int giftId;
        /// <summary>
        /// Gates updateTime, since diamond rows have no countdown.
        /// </summary>
        private bool isGift = false;
        private WCGGuiWndSprite bg;
        private WCGGuiWndSprite saleSprite;
        private WCGGuiWndSprite leftDiscount;
        private WCGGuiWndSprite rightDiscount;
        /// <summary>
        /// The number of slots is fixed by the mono's arrays, so a gift with more rewards than
        /// slots only shows the first ones.
        /// </summary>
        private List<GUIWndBackpackItem> rewardItems = new List<GUIWndBackpackItem>();
        private List<GuiWndRechargeGiftDiamonItem> diamondItems = new List<GuiWndRechargeGiftDiamonItem>();

        public GuiWndRechargeGiftGridItem(GuiMonoRechargeGiftGridItem _wnd) : base(_wnd)
        {
        }

        protected override void _onWndInitDone()
        {
            if (null == wnd)
            {
                return;
            }
            bg = new WCGGuiWndSprite(wnd.bgImg);
            saleSprite = new WCGGuiWndSprite(wnd.saleImg);
            leftDiscount = new WCGGuiWndSprite(wnd.leftDiscountImg);
            rightDiscount = new WCGGuiWndSprite(wnd.rightDiscountImg);
            // Tapping a reward opens the item tooltip.
            if (wnd.rewardItems != null)
            {
                for (int i = 0; i < wnd.rewardItems.Length; i++)
                {
                    GUIWndBackpackItem _t_item = new GUIWndBackpackItem(wnd.rewardItems[i]);
                    _t_item._m_dClickItemDelegate = OnClickRewardItem;
                    rewardItems.Add(_t_item);
                }
            }
            if (wnd.diamondItemList != null)
            {
                for (int i = 0; i < wnd.diamondItemList.Length; i++)
                {
                    diamondItems.Add(new GuiWndRechargeGiftDiamonItem(wnd.diamondItemList[i]));
                }
            }
            ALUGUICommon.combineBtnClick(wnd.buyBtn, OnClickBuyBtn);
            ALUGUICommon.combineBtnClick(wnd.detailsBtn, OnClickDetailsBtn);
        }

        protected override void _onShowWnd()
        {
            // Pairs with the UnregisterMsg call in _onHideWnd, so only visible rows receive the
            // per-second ticks.
            SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, updateTime);
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, updateTime);
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
            // Any sprite may still be null if _onWndInitDone returned early, so each one is
            // checked before release.
            WCGGuiWndSprite[] _t_sprites = { bg, saleSprite, leftDiscount, rightDiscount };
            for (int i = 0; i < _t_sprites.Length; i++)
            {
                if (_t_sprites[i] != null)
                {
                    _t_sprites[i].discard();
                }
            }
            bg = saleSprite = leftDiscount = rightDiscount = null;
            for (int i = 0; i < rewardItems.Count; i++)
            {
                rewardItems[i].discard();
            }
            rewardItems.Clear();
            for (int i = 0; i < diamondItems.Count; i++)
            {
                diamondItems[i].discard();
            }
            diamondItems.Clear();
        }

        private void OnClickRewardItem(GUIWndBackpackItem _item)
        {
            Singleton<ItemToolTips>.instance.ShowItemDetail(_item);
        }

        private void OnClickDetailsBtn(GameObject _go)
        {
            SLGBasicUIWnd<GuiWndRechargeGiftBagDetails, GuiMonoRechargeGiftBagDetails>.instance.OpenWnd(gift);
        }

        /// <summary>
        /// 与礼包列表相同的购买（RechargeGiftBuy）
        /// </summary>
        private void OnClickBuyBtn(GameObject _go)
        {
            // The null callback leaves the list open after a purchase.
            RechargeGiftBuy.Buy(giftId, null);
        }

        /// <summary>
        /// 限时礼包显示到结束的时间，其余显示到下一个整点
        /// </summary>
        private void updateTime(object _obj)
        {
            if (!isGift)
            {
                return;
            }
            if (Singleton<RechargeGiftMgr>.instance.IsHaveGiftTimeData(giftId))
            {
                // Remaining seconds are clamped to 0, so an expired gift shows zero.
                int _t_remain = (int)TimeUtil.GetDeltaTimeInSeconds(Singleton<RechargeGiftMgr>.instance.GetRechargeGiftTimeData(giftId), TimeUtil.GetCurrentTimeByClient());
                ALUGUICommon.setLabelTxt(wnd.timeTxt, TimeUtil.ConvertSecondsToStringByActivity(_t_remain > 0 ? _t_remain : 0, false));
            }
            else
            {
                // Without time data, the row counts down to the next full hour on the local clock.
                // At 14:20:15 it shows 00:39:44.
                ALUGUICommon.setLabelTxt(wnd.timeTxt, string.Format("00:{0}:{1}",
                    (59 - DateTime.Now.Minute).ToString("d2"), (59 - DateTime.Now.Second).ToString("d2")));
            }
        }

        private static void _setSprite(WCGGuiWndSprite _sprite, StructCommonResource? _res)
        {
            // A null resource hides the image; otherwise the texture comes from that resource's
            // ids.
            bool _t_has = _res.HasValue;
            ALUGUICommon.setGameObjEnable(_sprite.image, _t_has);
            if (_t_has)
            {
                _sprite.setTexture(_res.Value.MainId, _res.Value.SubId);
            }
        }

        public void SetGiftInfo(GC2GS_GiftInfo _gift)
        {
            gift = _gift;
            isGift = true;
            GiftDoc _doc = GiftDocTable.GiftDocsByKey(_gift.getGiftId());
            giftId = _doc.Id;
            ALUGUICommon.setGameObjEnable(wnd.giftBagGo, true);
            ALUGUICommon.setGameObjEnable(wnd.diamondBagGo, false);

            // 信息与提示在右边或左边
            ALUGUICommon.setGameObjEnable(wnd.rightInfoGo, _doc.IsRight);
            ALUGUICommon.setGameObjEnable(wnd.rightTipsGo, _doc.IsRight);
            ALUGUICommon.setGameObjEnable(wnd.leftInfoGo, !_doc.IsRight);
            ALUGUICommon.setGameObjEnable(wnd.leftTipsGo, !_doc.IsRight);
            ALUGUICommon.setGameObjEnable(wnd.infoGo, true);
            bool _t_hasTips = !string.IsNullOrEmpty(_doc.LabelTips);
            ALUGUICommon.setGameObjEnable(wnd.tipsGo, _t_hasTips);
            if (_t_hasTips)
            {
                ALUGUICommon.setLabelTxt(wnd.tipsTxt, SLGLanguageSqlite.instance.getLanguage(_doc.LabelTips));
            }

            ALUGUICommon.setLabelTxt(wnd.nameTxt, SLGLanguageSqlite.instance.getLanguage(_doc.Name));
            // Only the first entry of each background or label list is used; an empty list hides
            // the sprite.
            _setSprite(bg, _doc.BackgroundLength > 0 ? _doc.Background(0) : null);
            _setSprite(saleSprite, _doc.PromotionLabelLength > 0 ? _doc.PromotionLabel(0) : null);
            StructCommonResource? _t_discountLabel = _doc.DiscountLabelLength > 0 ? _doc.DiscountLabel(0) : null;
            // The discount label goes to the side chosen by IsRight; passing null hides the other
            // side.
            _setSprite(leftDiscount, _doc.IsRight ? null : _t_discountLabel);
            _setSprite(rightDiscount, _doc.IsRight ? _t_discountLabel : null);
            ALUGUICommon.setGameObjEnable(wnd.discountGo, _doc.Discount > 0);
            if (_doc.Discount > 0)
            {
                // The discount fraction is rounded half up to a whole percent. For example, 0.256
                // becomes 25.6 + 0.5 = 26.1, which truncates to 26%.
                ALUGUICommon.setLabelTxt(wnd.discountTxt, (int)(_doc.Discount * 100 + 0.5f) + "%");
            }

            // FirstPay gifts have no countdown label.
            ALUGUICommon.setGameObjEnable(wnd.timeTxt, _doc.Type != EnumGiftType.FirstPay);
            updateTime(null);

            var goodsInfo = WCGSingleton<WCGPHPGoodsConfigMgr>.instance.getGoodsInfo(giftId);
            // The price and diamonds come from the SDK goods config; the diamonds fall back to the
            // doc when the config is missing.
            ALUGUICommon.setLabelTxt(wnd.priceTxt, goodsInfo != null ? goodsInfo.getShowPrice() : "获取不到 sdkGoodsInfo :" + giftId);
            ALUGUICommon.setLabelTxt(wnd.diamondNumTxt, goodsInfo != null ? goodsInfo.gem_count : _doc.DiamondNum);

            // 奖励：个人奖励在前、联盟奖励在后，多出的格子隐藏
            int _t_count = 0;
            // Personal and guild rewards are walked as one index range, stopping when the slots
            // run out. With ItemLength 2, index 3 maps to GuildReward(1).
            for (int i = 0; i < _doc.ItemLength + _doc.GuildRewardLength && _t_count < rewardItems.Count; i++)
            {
                StructRewardItemlList _t_reward = i < _doc.ItemLength ? _doc.Item(i).Value : _doc.GuildReward(i - _doc.ItemLength).Value;
                // Empty entries with id 0 are skipped without using up a slot.
                if (_t_reward.ItemId == 0)
                {
                    continue;
                }
                rewardItems[_t_count].SetItemData(new ItemReward(_t_reward.ItemId, _t_reward.ItemNum), false, true);
                rewardItems[_t_count].showWnd();
                _t_count++;
            }
            // Leftover slots are hidden, so rewards from a previously shown gift don't linger.
            for (int i = _t_count; i < rewardItems.Count; i++)
            {
                rewardItems[i].hideWnd();
            }
        }

        public void SetDiamondGifts(List<GC2GS_GiftInfo> _gifts)
        {
            // Clearing the gift and isGift stops countdown updates for this row.
            isGift = false;
            gift = null;
            ALUGUICommon.setGameObjEnable(wnd.giftBagGo, false);
            ALUGUICommon.setGameObjEnable(wnd.diamondBagGo, true);
            // Extra diamond items are hidden, and gifts beyond the number of items are not shown.
            for (int i = 0; i < diamondItems.Count; i++)
            {
                if (i < _gifts.Count)
                {
                    diamondItems[i].showWnd();
                    diamondItems[i].setDiamondBagInfo(_gifts[i]);
                }
                else
                {
                    diamondItems[i].hideWnd();
                }
            }
        }
    }
}
