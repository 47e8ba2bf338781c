/*
 * Shows the two monthly cards side by side and lets the player buy each card, claim its daily
 * reward and preview its items. Every time the window is shown, it closes the popups and resolves
 * each card's gift id, first from the gift list and then from the owned card infos. It then
 * redraws both cards and the hero panel through RefreshMonthCard. Every button handler reads the
 * ids kept in heroGiftId and kingGiftId, so buy, claim and preview act on the ids resolved at the
 * last show. Nothing in this class redraws after a buy or a claim; the screen only changes when
 * RefreshMonthCard is called again.
 */
using System.Collections.Generic;
using GarvaFen;
using GC2GS;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    // 月卡界面（活动界面的月卡按钮打开）：英雄月卡（贵族月卡）与国王月卡的价格、获得的钻石、剩余天数、每日奖励与英雄选择
    public class GuiWndMonthlyCard : SLGBasicUIWnd<GuiWndMonthlyCard, GuiMonoMonthlyCard>
    {
        #region member fields

        /// <summary>英雄月卡的礼包id（60001 首购 / 60003），0 为没有</summary>
        private int heroGiftId = 0;
        /// <summary>国王月卡的礼包id（60002 首购 / 60004），0 为没有</summary>
        private int kingGiftId = 0;

        /// <summary>
        /// Each card has its own tip grid, so each reward popup keeps its own items. The grids are
        /// created once in _onWndInitDone and released in _onDiscard.
        /// </summary>
        private GuiWndRechargeGiftBagDetailsGrid heroTipGrid;
        private GuiWndRechargeGiftBagDetailsGrid kingTipGrid;
        /// <summary>
        /// The hero panel owns the hero-selection widgets. RefreshMonthCard refreshes it after both
        /// cards are drawn.
        /// </summary>
        private MonthlyCardHeroPanel heroPanel;

        #endregion

        public GuiWndMonthlyCard() : base(EALUIWndLayer.NORMAL)
        {
        }

        protected override string _monoAssetPath
        {
            get { return GuiMonoMonthlyCard.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GuiMonoMonthlyCard.objName; }
        }

        protected override ALResourceCore _resourceCore
        {
            get { return SLGGameResModule.instance; }
        }

        #region overrides

        protected override void _onWndInitDone()
        {
            // Without the mono, no grids, panel or button handlers are set up.
            if (null == wnd)
            {
                return;
            }
            heroTipGrid = new GuiWndRechargeGiftBagDetailsGrid(wnd.heroMonthlyCardTipGrid);
            kingTipGrid = new GuiWndRechargeGiftBagDetailsGrid(wnd.kingMonthlyCardTipGrid);
            heroPanel = new MonthlyCardHeroPanel();
            heroPanel.Init(wnd.heroSelectGrid, wnd.heroCardIconImg, wnd.heroCardFrameImg, wnd.heroCardNameTxt,
                wnd.heroCardNullGo, wnd.selectHeroGo, wnd.heroCardBtn, wnd.selectHeroBtn);

            // The hero and king handlers differ only in the gift id, popup and grid they pass to
            // the shared helpers.
            ALUGUICommon.combineBtnClick(wnd.closeBtn, OnClickCloseBtn);
            ALUGUICommon.combineBtnClick(wnd.heroMonthlyCardBuyBtn, OnClickHeroBuyBtn);
            ALUGUICommon.combineBtnClick(wnd.kingMonthlyCardBuyBtn, OnClickKingBuyBtn);
            ALUGUICommon.combineBtnClick(wnd.heroMonthlyCardRewardBtn, OnClickHeroRewardBtn);
            ALUGUICommon.combineBtnClick(wnd.kingMonthlyCardRewardBtn, OnClickKingRewardBtn);
            ALUGUICommon.combineBtnClick(wnd.heroMonthlyCardGiftBtn, OnClickHeroGiftBtn);
            ALUGUICommon.combineBtnClick(wnd.kingMonthlyCardGiftBtn, OnClickKingGiftBtn);
            ALUGUICommon.combineBtnClick(wnd.heroMonthlyCardTipCloseBtn, OnClickHeroTipCloseBtn);
            ALUGUICommon.combineBtnClick(wnd.kingMonthlyCardTipCloseBtn, OnClickKingTipCloseBtn);
        }

        /// <summary>
        /// 每次打开按当前的礼包列表（没有时按已购的月卡）找出两张月卡并刷新
        /// </summary>
        protected override void _onShowWnd()
        {
            // The popups and the hero selector are closed first, so reopening the window never
            // shows popups left open on the previous visit.
            ALUGUICommon.setGameObjEnable(wnd.heroMonthlyCardTipGo, false);
            ALUGUICommon.setGameObjEnable(wnd.kingMonthlyCardTipGo, false);
            ALUGUICommon.setGameObjEnable(wnd.selectHeroGo, false);
            // The ids are resolved on every show, so changes to the gift list or the owned cards
            // since the last visit are picked up before the redraw.
            heroGiftId = _findCardGiftId(60001, 60003);
            kingGiftId = _findCardGiftId(60002, 60004);
            RefreshMonthCard();
        }

        protected override void _onHideWnd()
        {
            // The hero selector is closed on hide as well as on show, so it never stays open
            // behind a hidden window.
            ALUGUICommon.setGameObjEnable(wnd.selectHeroGo, false);
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
            // Each helper is released and then set to null, so a repeated discard skips helpers
            // that are already gone.
            if (heroTipGrid != null)
            {
                heroTipGrid.discard();
                heroTipGrid = null;
            }
            if (kingTipGrid != null)
            {
                kingTipGrid.discard();
                kingTipGrid = null;
            }
            if (heroPanel != null)
            {
                heroPanel.Discard();
                heroPanel = null;
            }
        }

        #endregion

        #region Ui event

        private void OnClickCloseBtn(GameObject _go)
        {
            hideWnd();
        }

        private void OnClickHeroBuyBtn(GameObject _go)
        {
            _buy(heroGiftId);
        }

        private void OnClickKingBuyBtn(GameObject _go)
        {
            _buy(kingGiftId);
        }

        private void OnClickHeroRewardBtn(GameObject _go)
        {
            // The claim button is only enabled by _refreshCard when the card has remaining days
            // and today's reward is not yet taken.
            WCGGSClientListener.instance.sendMesByLog(Writer_030_GiftOp.make_004_GainMonthGiftItems(heroGiftId));
        }

        private void OnClickKingRewardBtn(GameObject _go)
        {
            WCGGSClientListener.instance.sendMesByLog(Writer_030_GiftOp.make_004_GainMonthGiftItems(kingGiftId));
        }

        /// <summary>月卡的奖励一览</summary>
        private void OnClickHeroGiftBtn(GameObject _go)
        {
            _showTip(heroGiftId, wnd.heroMonthlyCardTipGo, heroTipGrid);
        }

        private void OnClickKingGiftBtn(GameObject _go)
        {
            _showTip(kingGiftId, wnd.kingMonthlyCardTipGo, kingTipGrid);
        }

        private void OnClickHeroTipCloseBtn(GameObject _go)
        {
            ALUGUICommon.setGameObjEnable(wnd.heroMonthlyCardTipGo, false);
        }

        private void OnClickKingTipCloseBtn(GameObject _go)
        {
            ALUGUICommon.setGameObjEnable(wnd.kingMonthlyCardTipGo, false);
        }

        /// <summary>
        /// 与其它礼包相同的购买（RechargeGiftBuy）
        /// </summary>
        private void _buy(int _giftId)
        {
            // Id 0 means no card was found at show time. Ids missing from GiftDocTable are also
            // ignored. The null callback leaves this window open after a purchase.
            if (_giftId == 0 || !GiftDocTable.ContainsKey(_giftId))
            {
                return;
            }
            RechargeGiftBuy.Buy(_giftId, null);
        }

        #endregion

        #region Ui method

        /// <summary>
        /// 月卡、月卡英雄变化时（礼包与通知的处理）刷新；界面没有显示时不处理
        /// </summary>
        public void RefreshMonthCard()
        {
            // Calls that arrive while the window is hidden or before the mono exists are dropped;
            // the next _onShowWnd redraws everything anyway.
            if (!IsShow || null == wnd)
            {
                return;
            }
            // Both cards use one drawing routine; only the gift id, the first-buy id and the
            // widget set differ.
            _refreshCard(heroGiftId, 60001, wnd.heroMonthlyCardDiamondNumTxt, wnd.heroMonthlyCardBuyTxt,
                wnd.heroMonthlyCardRewardCountTxt, wnd.heroMonthlyCardRewardCountDesTxt, wnd.heroMonthlyCardBuyBtn,
                wnd.heroMonthlyCardRewardBtn, wnd.heroMonthlyCardGetGo);
            _refreshCard(kingGiftId, 60002, wnd.kingMonthlyCardDiamondNumTxt, wnd.kingMonthlyCardBuyTxt,
                wnd.kingMonthlyCardRewardCountTxt, wnd.kingMonthlyCardRewardCountDesTxt, wnd.kingMonthlyCardBuyBtn,
                wnd.kingMonthlyCardRewardBtn, wnd.kingMonthlyCardGetGo);
            heroPanel.Refresh();
        }

        /// <summary>
        /// 礼包列表中的月卡（_firstBuyGiftId 首购或 _giftId2 续购）；礼包列表没有时取已购的月卡，都没有为 0
        /// </summary>
        private static int _findCardGiftId(int _firstBuyGiftId, int _giftId2)
        {
            int _t_giftId = 0;
            // The gift list is scanned to the end, so when both ids of a card appear, the later
            // entry wins: a list of [60003, 60001] yields 60001.
            List<GC2GS_GiftInfo> _t_gifts = Singleton<RechargeGiftMgr>.instance.Gifts;
            for (int i = 0; _t_gifts != null && i < _t_gifts.Count; i++)
            {
                int _t_id = _t_gifts[i].getGiftId();
                // A matching id must also exist in GiftDocTable with Month type, otherwise it is
                // ignored.
                if ((_t_id == _firstBuyGiftId || _t_id == _giftId2) && GiftDocTable.ContainsKey(_t_id)
                    && GiftDocTable.GiftDocsByKey(_t_id).Type == EnumGiftType.Month)
                {
                    _t_giftId = _t_id;
                }
            }
            // The owned card infos are only consulted when the gift list offered neither id. They
            // are scanned the same way, so the last match wins.
            if (_t_giftId == 0)
            {
                List<GC2GS_MonthGiftInfo> _t_cards = Singleton<RechargeGiftMgr>.instance.MonthlyCardInfos;
                for (int i = 0; i < _t_cards.Count; i++)
                {
                    if (_t_cards[i].getGiftId() == _firstBuyGiftId || _t_cards[i].getGiftId() == _giftId2)
                    {
                        _t_giftId = _t_cards[i].getGiftId();
                    }
                }
            }
            return _t_giftId;
        }

        /// <summary>
        /// 一张月卡：获得的钻石；没有买时显示价格（首购礼包另有首购说明）与购买按钮；
        /// 买了显示剩余天数，今天未领时显示领取按钮，已领时显示已领取
        /// </summary>
        private void _refreshCard(int _giftId, int _firstBuyGiftId, UnityEngine.UI.Text _diamondTxt, UnityEngine.UI.Text _buyTxt,
            UnityEngine.UI.Text _countTxt, UnityEngine.UI.Text _countDesTxt, GameObject _buyBtn, GameObject _rewardBtn, GameObject _getGo)
        {
            // An unresolved or unknown card hides every buy, claim and count widget. The diamond
            // and price labels keep whatever text they had before.
            if (_giftId == 0 || !GiftDocTable.ContainsKey(_giftId))
            {
                ALUGUICommon.setGameObjEnable(_buyBtn, false);
                ALUGUICommon.setGameObjEnable(_rewardBtn, false);
                ALUGUICommon.setGameObjEnable(_getGo, false);
                ALUGUICommon.setGameObjEnable(_countTxt, false);
                ALUGUICommon.setGameObjEnable(_countDesTxt, false);
                return;
            }
            GiftDoc _doc = GiftDocTable.GiftDocsByKey(_giftId);
            ALUGUICommon.setLabelTxt(_diamondTxt, _doc.DiamondNum);

            GC2GS_MonthGiftInfo _info = Singleton<RechargeGiftMgr>.instance.GetMonthlyCardInfo(_giftId);
            // A card counts as owned only when an info exists with more than 0 remaining days. An
            // info with 0 days brings the buy button back.
            bool _t_haveBuy = _info != null && _info.getRemainDays() > 0;
            ALUGUICommon.setGameObjEnable(_buyBtn, !_t_haveBuy);
            ALUGUICommon.setGameObjEnable(_countTxt, _t_haveBuy);
            ALUGUICommon.setGameObjEnable(_countDesTxt, _t_haveBuy);
            // _info is only dereferenced after && has proved it non-null. The claim button and the
            // claimed marker exclude each other: with 5 days left and getIsGain false, the claim
            // button shows; once getIsGain is true, the marker shows instead.
            ALUGUICommon.setGameObjEnable(_rewardBtn, _t_haveBuy && !_info.getIsGain());
            ALUGUICommon.setGameObjEnable(_getGo, _t_haveBuy && _info.getIsGain());
            if (_t_haveBuy)
            {
                ALUGUICommon.setLabelTxt(_countTxt, _info.getRemainDays());
            }
            else
            {
                // The price comes from the SDK goods config, not from GiftDoc. When that lookup
                // fails, the label shows a fallback message containing the gift id.
                var goodsInfo = WCGSingleton<WCGPHPGoodsConfigMgr>.instance.getGoodsInfo(_giftId);
                ALUGUICommon.setLabelTxt(_buyTxt, goodsInfo != null ? goodsInfo.getShowPrice() : "获取不到 sdkGoodsInfo :" + _giftId);
            }
        }

        /// <summary>
        /// 月卡奖励一览：礼包中的道具
        /// </summary>
        private void _showTip(int _giftId, GameObject _tipGo, GuiWndRechargeGiftBagDetailsGrid _grid)
        {
            // An unresolved or unknown id leaves the popup closed.
            if (_giftId == 0 || !GiftDocTable.ContainsKey(_giftId))
            {
                return;
            }
            GiftDoc _doc = GiftDocTable.GiftDocsByKey(_giftId);
            var ids = new List<int>();
            var nums = new List<int>();
            // GetItems fills ids and nums as parallel lists from the doc.
            RechargeGiftBuy.GetItems(_doc, ids, nums);
            ALUGUICommon.setGameObjEnable(_tipGo, true);
            // New lists are built on every open because the grid keeps the list references passed
            // to InitData.
            _grid.showWnd();
            _grid.InitData(ids, nums, true, false);
        }

        #endregion
    }
}
