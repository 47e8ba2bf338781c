/*
 * Drives the month card tab, which shows a hero card and a king card. OpenWnd stores both gift
 * ids, then refreshes each card through _refreshCard. That method switches between a not-bought
 * view with price and rewards and a bought view with remaining days and the daily claim button,
 * using the gift manager's month card info. Only the hero card also owns a MonthlyCardHeroPanel
 * for the chosen hero. The buy and claim buttons act on the ids stored by the last OpenWnd.
 */
using System.Collections.Generic;
using GarvaFen;
using GC2GS;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    // 月卡：英雄月卡（贵族月卡）与国王月卡，未购买时显示奖励与价格，购买后显示剩余天数与每日奖励
    public class GuiWndSubMonthCard : _ATALBasicUISubWnd<GuiMonoSubMonthCard>
    {
        #region member fields

        /// <summary>英雄月卡的礼包id（60001 首购 / 60003），0 为没有</summary>
        private int heroGiftId = 0;
        /// <summary>国王月卡的礼包id（60002 首购 / 60004），0 为没有</summary>
        private int kingGiftId = 0;

        /// <summary>
        /// Each card has two grids: the first is filled in the not-bought view, the second in the
        /// bought view.
        /// </summary>
        private GuiWndRechargeGiftBagDetailsGrid heroRewardGrid;
        private GuiWndRechargeGiftBagDetailsGrid heroRewardGrid2;
        private GuiWndRechargeGiftBagDetailsGrid kingRewardGrid;
        private GuiWndRechargeGiftBagDetailsGrid kingRewardGrid2;
        /// <summary>
        /// Created and wired in _onWndInitDone, refreshed only with the hero card, and discarded
        /// with the window.
        /// </summary>
        private MonthlyCardHeroPanel heroPanel;

        #endregion

        public GuiWndSubMonthCard(GuiMonoSubMonthCard _wnd) : base(_wnd)
        {
        }

        #region overrides

        protected override void _onWndInitDone()
        {
            if (null == wnd)
            {
                return;
            }
            heroRewardGrid = new GuiWndRechargeGiftBagDetailsGrid(wnd.heroMonthCardRewardGrid);
            heroRewardGrid2 = new GuiWndRechargeGiftBagDetailsGrid(wnd.heroMonthCardRewardGrid2);
            kingRewardGrid = new GuiWndRechargeGiftBagDetailsGrid(wnd.kingMonthCardRewardGrid);
            kingRewardGrid2 = new GuiWndRechargeGiftBagDetailsGrid(wnd.kingMonthCardRewardGrid2);
            heroPanel = new MonthlyCardHeroPanel();
            heroPanel.Init(wnd.heroSelectGrid, wnd.heroCardIconImg, wnd.heroCardFrameImg, wnd.heroCardNameTxt,
                wnd.heroCardNullGo, wnd.selectHeroGo, wnd.heroCardBtn, wnd.selectHeroBtn);

            ALUGUICommon.combineBtnClick(wnd.heroMonthCardBuyBtn, OnClickHeroBuyBtn);
            ALUGUICommon.combineBtnClick(wnd.kingMonthCardBuyBtn, OnClickKingBuyBtn);
            ALUGUICommon.combineBtnClick(wnd.heroMonthCardGetDailyRewardBtn, OnClickHeroDailyRewardBtn);
            ALUGUICommon.combineBtnClick(wnd.kingMonthCardGetDailyRewardBtn, OnClickKingDailyRewardBtn);
            // The hero picker starts closed; only the hero panel's card button opens it.
            ALUGUICommon.setGameObjEnable(wnd.selectHeroGo, false);
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onHideWnd()
        {
            // Closes the hero picker on hide so it is not still open the next time the tab shows.
            ALUGUICommon.setGameObjEnable(wnd.selectHeroGo, false);
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
            _discardGrid(ref heroRewardGrid);
            _discardGrid(ref heroRewardGrid2);
            _discardGrid(ref kingRewardGrid);
            _discardGrid(ref kingRewardGrid2);
            if (heroPanel != null)
            {
                heroPanel.Discard();
                heroPanel = null;
            }
        }

        /// <summary>
        /// Takes the field by reference so the field itself becomes null; a second discard then
        /// finds null and does nothing.
        /// </summary>
        private static void _discardGrid(ref GuiWndRechargeGiftBagDetailsGrid _grid)
        {
            if (_grid != null)
            {
                _grid.discard();
                _grid = null;
            }
        }

        #endregion

        #region Ui event

        private void OnClickHeroBuyBtn(GameObject _go)
        {
            _buy(heroGiftId);
        }

        private void OnClickKingBuyBtn(GameObject _go)
        {
            _buy(kingGiftId);
        }

        private void OnClickHeroDailyRewardBtn(GameObject _go)
        {
            WCGGSClientListener.instance.sendMesByLog(Writer_030_GiftOp.make_004_GainMonthGiftItems(heroGiftId));
        }

        private void OnClickKingDailyRewardBtn(GameObject _go)
        {
            WCGGSClientListener.instance.sendMesByLog(Writer_030_GiftOp.make_004_GainMonthGiftItems(kingGiftId));
        }

        /// <summary>
        /// 与其它礼包相同的购买（RechargeGiftBuy）
        /// </summary>
        private void _buy(int _giftId)
        {
            // An id of 0, or one missing from the gift table, does nothing, the same cases in
            // which _refreshCard hides both views.
            if (_giftId == 0 || !GiftDocTable.ContainsKey(_giftId))
            {
                return;
            }
            RechargeGiftBuy.Buy(_giftId, null);
        }

        #endregion

        #region Ui method

        public void OpenWnd(int _heroGiftId, int _kingGiftId)
        {
            // Stored before the refreshes because both refresh methods and every button handler
            // read these fields.
            heroGiftId = _heroGiftId;
            kingGiftId = _kingGiftId;
            showWnd();
            RefreshHeroMonthlyCardInfo();
            RefreshKingMonthlyCardInfo();
        }

        public void RefreshHeroMonthlyCardInfo()
        {
            // The last argument is the gift id whose not-bought view also shows the first-buy
            // price text; for any other hero card id that text is hidden.
            _refreshCard(heroGiftId, wnd.heroMonthCardNotBuyGo, wnd.heroMonthCardHaveBuyGo, heroRewardGrid, heroRewardGrid2,
                wnd.heroMonthCardPriceTxt, wnd.heroMonthCardFirstBuyPriceTxt, wnd.heroMonthCardRewardCount, wnd.heroMonthCardGetDailyRewardBtn,
                60001);
            // Only the hero card has the hero panel, so the king refresh leaves it alone.
            heroPanel.Refresh();
        }

        public void RefreshKingMonthlyCardInfo()
        {
            _refreshCard(kingGiftId, wnd.kingMonthCardNotBuyGo, wnd.kingMonthCardHaveBuyGo, kingRewardGrid, kingRewardGrid2,
                wnd.kingMonthCardPriceTxt, wnd.kingMonthCardFirstBuyPriceTxt, wnd.kingMonthCardRewardCount, wnd.kingMonthCardGetDailyRewardBtn,
                60002);
        }

        /// <summary>
        /// 一张月卡：没有买时显示价格（首购的礼包另显示首购价）与奖励；买了显示剩余天数、每日奖励与领取按钮（今天未领时）
        /// </summary>
        private void _refreshCard(int _giftId, GameObject _notBuyGo, GameObject _haveBuyGo,
            GuiWndRechargeGiftBagDetailsGrid _rewardGrid, GuiWndRechargeGiftBagDetailsGrid _rewardGrid2,
            UnityEngine.UI.Text _priceTxt, UnityEngine.UI.Text _firstBuyPriceTxt, UnityEngine.UI.Text _rewardCountTxt, GameObject _getBtn,
            int _firstBuyGiftId)
        {
            // An unknown or zero id hides both views, so the card shows neither a price nor
            // remaining days.
            if (_giftId == 0 || !GiftDocTable.ContainsKey(_giftId))
            {
                ALUGUICommon.setGameObjEnable(_notBuyGo, false);
                ALUGUICommon.setGameObjEnable(_haveBuyGo, false);
                return;
            }
            GiftDoc _doc = GiftDocTable.GiftDocsByKey(_giftId);
            var ids = new List<int>();
            var nums = new List<int>();
            // The table's item ids and counts, with empty entries skipped, fill whichever grid the
            // current view uses.
            RechargeGiftBuy.GetItems(_doc, ids, nums);

            GC2GS_MonthGiftInfo _info = Singleton<RechargeGiftMgr>.instance.GetMonthlyCardInfo(_giftId);
            // Bought means month card info exists with at least one day left; info with 0 days
            // falls back to the not-bought view with its price.
            bool _t_haveBuy = _info != null && _info.getRemainDays() > 0;
            ALUGUICommon.setGameObjEnable(_notBuyGo, !_t_haveBuy);
            ALUGUICommon.setGameObjEnable(_haveBuyGo, _t_haveBuy);
            if (_t_haveBuy)
            {
                ALUGUICommon.setLabelTxt(_rewardCountTxt, _info.getRemainDays());
                // The claim button shows only while the info's gain flag says today's reward is
                // not yet taken.
                ALUGUICommon.setGameObjEnable(_getBtn, !_info.getIsGain());
                _rewardGrid2.showWnd();
                _rewardGrid2.InitData(ids, nums, true, false);
            }
            else
            {
                var goodsInfo = WCGSingleton<WCGPHPGoodsConfigMgr>.instance.getGoodsInfo(_giftId);
                // Without SDK goods info, the price text shows a fallback message with the gift id
                // instead of a price.
                string _t_price = goodsInfo != null ? goodsInfo.getShowPrice() : "获取不到 sdkGoodsInfo :" + _giftId;
                ALUGUICommon.setLabelTxt(_priceTxt, _t_price);
                // Example: on the hero card, gift 60001 shows the first-buy price text and 60003
                // hides it.
                ALUGUICommon.setGameObjEnable(_firstBuyPriceTxt, _giftId == _firstBuyGiftId);
                ALUGUICommon.setLabelTxt(_firstBuyPriceTxt, _t_price);
                _rewardGrid.showWnd();
                _rewardGrid.InitData(ids, nums, true, false);
            }
        }

        #endregion
    }
}
