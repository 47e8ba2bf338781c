/*
 * Shows one gift's details in an addition-layer window and lets the player buy it through
 * RechargeGiftBuy. OpenWnd stores the gift and shows the window. _onShowWnd subscribes updateTime
 * to the per-second timer and redraws, and _onHideWnd unsubscribes, so the countdown only ticks
 * while the window is visible. RefreshInfo takes the name, background and description from
 * GiftDoc. It takes the price, diamonds and rewards from the SDK goods config, falling back to the
 * doc when the config is missing. The giftId field is set inside RefreshInfo, so buying and the
 * countdown use the id of the last drawn gift.
 */
using System.Collections.Generic;
using GarvaFen;
using GC2GS;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 礼包详情：名称、描述、剩余时间、价格、额外钻石和全部奖励，可直接购买
    /// </summary>
    public class GuiWndRechargeGiftBagDetails : SLGBasicUIWnd<GuiWndRechargeGiftBagDetails, GuiMonoRechargeGiftBagDetails>
    {
        /// <summary>
        /// Set by OpenWnd and kept between openings, so a later plain show redraws the same gift.
        /// </summary>
        private GC2GS_GiftInfo gift;
        private int giftId;
        private GuiWndRechargeGiftBagDetailsGrid rewardGrid;
        /// <summary>
        /// Only created when the mono has bgImg, so every use checks it for null first.
        /// </summary>
        private WCGGuiWndSprite bg;

        public GuiWndRechargeGiftBagDetails() : base(EALUIWndLayer.ADDITION)
        {
        }

        protected override string _monoAssetPath { get { return GuiMonoRechargeGiftBagDetails.assetPath; } }
        protected override string _monoObjName { get { return GuiMonoRechargeGiftBagDetails.objName; } }
        protected override ALResourceCore _resourceCore { get { return SLGGameResModule.instance; } }

        protected override void _onDiscard()
        {
            if (rewardGrid != null)
            {
                rewardGrid.discard();
                rewardGrid = null;
            }
            if (bg != null)
            {
                bg.discard();
                bg = null;
            }
        }

        protected override void _onHideWnd()
        {
            // Pairs with the RegisterMsg call in _onShowWnd. Without it, updateTime would keep
            // firing while the window is hidden.
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, updateTime);
        }

        protected override void _onReset()
        {
        }

        protected override void _onShowWnd()
        {
            SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, updateTime);
            // Showing the window before any OpenWnd call subscribes the timer but draws nothing.
            if (gift != null)
            {
                RefreshInfo();
            }
        }

        protected override void _onWndInitDone()
        {
            if (null == wnd)
            {
                return;
            }
            rewardGrid = new GuiWndRechargeGiftBagDetailsGrid(wnd.grid);
            if (wnd.bgImg != null)
            {
                bg = new WCGGuiWndSprite(wnd.bgImg);
            }
            ALUGUICommon.combineBtnClick(wnd.closeBtn, OnClickCloseBtn);
            ALUGUICommon.combineBtnClick(wnd.buyBtn, OnClickBuyBtn);
        }

        private void OnClickCloseBtn(GameObject _go)
        {
            hideWnd();
        }

        /// <summary>
        /// 与礼包列表相同的购买（RechargeGiftBuy），买到后关闭
        /// </summary>
        private void OnClickBuyBtn(GameObject _go)
        {
            // Passing hideWnd as the callback closes the details window after the purchase.
            RechargeGiftBuy.Buy(giftId, hideWnd);
        }

        private void updateTime(object _obj)
        {
            // Gifts without time data leave timeTxt untouched; RefreshInfo has already hidden it
            // for them.
            if (gift == null || !Singleton<RechargeGiftMgr>.instance.IsHaveGiftTimeData(giftId))
            {
                return;
            }
            // Remaining seconds are clamped to 0, so an expired gift shows zero rather than a
            // negative time.
            int _t_remain = (int)TimeUtil.GetDeltaTimeInSeconds(Singleton<RechargeGiftMgr>.instance.GetRechargeGiftTimeData(giftId), TimeUtil.GetCurrentTimeByClient());
            ALUGUICommon.setLabelTxt(wnd.timeTxt, TimeUtil.ConvertSecondsToStringByActivity(_t_remain > 0 ? _t_remain : 0, false));
        }

        public void OpenWnd(GC2GS_GiftInfo _gift)
        {
            gift = _gift;
            showWnd();
        }

        private void RefreshInfo()
        {
            GiftDoc _doc = GiftDocTable.GiftDocsByKey(gift.getGiftId());
            // giftId takes the doc's Id, which is the key that was just looked up from the gift.
            giftId = _doc.Id;
            ALUGUICommon.setLabelTxt(wnd.nameTxt, SLGLanguageSqlite.instance.getLanguage(_doc.Name));
            if (bg != null && _doc.BackgroundLength > 0)
            {
                // Only the first background entry is used.
                bg.setTexture(_doc.Background(0).Value.MainId, _doc.Background(0).Value.SubId);
            }

            // 限时礼包显示剩余时间，其余不显示
            bool _t_hasTime = Singleton<RechargeGiftMgr>.instance.IsHaveGiftTimeData(giftId);
            ALUGUICommon.setGameObjEnable(wnd.timeTxt, _t_hasTime);
            // Called directly so the countdown text is right immediately instead of after the
            // first timer tick.
            updateTime(null);

            var ids = new List<int>();
            var nums = new List<int>();
            // Sums the diamond value of every listed reward; the total is then passed as the
            // argument of the localized description.
            int _totalPrice = 0;
            var goodsInfo = WCGSingleton<WCGPHPGoodsConfigMgr>.instance.getGoodsInfo(giftId);
            if (goodsInfo != null)
            {
                ALUGUICommon.setLabelTxt(wnd.priceTxt, goodsInfo.getShowPrice());
                ALUGUICommon.setLabelTxt(wnd.diamondNumTxt, goodsInfo.gem_count);
                // Personal rewards are appended before guild rewards, into the same parallel
                // lists.
                _addRewards(goodsInfo.reward_list, ids, nums, ref _totalPrice);
                _addRewards(goodsInfo.guildReward_list, ids, nums, ref _totalPrice);
            }
            else
            {
                ALUGUICommon.setLabelTxt(wnd.priceTxt, "获取不到 sdkGoodsInfo :" + giftId);
                ALUGUICommon.setLabelTxt(wnd.diamondNumTxt, _doc.DiamondNum);
                // The fallback path keeps the same personal-then-guild order, reading the rewards
                // from the doc.
                for (int i = 0; i < _doc.ItemLength; i++)
                {
                    _addReward(_doc.Item(i).Value.ItemId, _doc.Item(i).Value.ItemNum, ids, nums, ref _totalPrice);
                }
                for (int i = 0; i < _doc.GuildRewardLength; i++)
                {
                    _addReward(_doc.GuildReward(i).Value.ItemId, _doc.GuildReward(i).Value.ItemNum, ids, nums, ref _totalPrice);
                }
            }
            ALUGUICommon.setLabelTxt(wnd.desTxt, SLGLanguageSqlite.instance.getLanguage(_doc.Des, _totalPrice));

            // moveToTop runs after the fill, so a reopened window starts at the first reward.
            rewardGrid.showWnd();
            rewardGrid.InitData(ids, nums, true, false);
            rewardGrid.moveToTop();
        }

        private static void _addRewards(List<WCGCommonItemData> _list, List<int> _ids, List<int> _nums, ref int _totalPrice)
        {
            if (_list == null)
            {
                return;
            }
            for (int i = 0; i < _list.Count; i++)
            {
                _addReward((int)_list[i].uniform_id, _list[i].num, _ids, _nums, ref _totalPrice);
            }
        }

        /// <summary>
        /// 道具id为 0 的是空位，跳过；总价按道具的钻石价格累计
        /// </summary>
        private static void _addReward(int _itemId, int _num, List<int> _ids, List<int> _nums, ref int _totalPrice)
        {
            if (_itemId == 0)
            {
                return;
            }
            _ids.Add(_itemId);
            _nums.Add(_num);
            // A reward of 3 items with DiamondPrice 50 adds 150 to the total.
            _totalPrice += ItemTable.ItemsByKey(_itemId).DiamondPrice * _num;
        }
    }
}
