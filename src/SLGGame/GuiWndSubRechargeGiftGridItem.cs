/*
 * Controls one gift card in the grid. setGiftBagInfo looks up the gift's reference doc and the
 * server goods config, then fills the name, background, discount, price, diamond count, countdown,
 * reward list and description. Rewards and price come from goods config when it exists, and from
 * the doc otherwise. While the card is shown, a per-second timer message drives updateTime to
 * refresh the countdown, and the buy button starts an SDK payment for the stored gift id.
 */
using System;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    // 每日礼包道具
    public class GuiWndSubRechargeGiftGridItem : _ATALUGUIBasicGridItemWnd<GuiMonoSubRechargeGiftGridItem>
    {
        #region member fields

        /// <summary>
        /// Doc Id of the displayed gift; the key for goods config, time data and purchase. It stays
        /// 0 until setGiftBagInfo runs.
        /// </summary>
        private int giftId1 = 0;
        /// <summary>
        /// True when RechargeGiftMgr holds time data for this gift; the countdown then uses that
        /// stored time instead of the clock-based one.
        /// </summary>
        private bool isRealTime = false;
        /// <summary>
        /// Gates updateTime; false for FirstPay gifts and after hiding.
        /// </summary>
        private bool isUpdateTime = false;
        /// <summary>
        /// Seconds left on the countdown, clamped so it never goes below 0.
        /// </summary>
        private int remainTime = 0;
        private GuiWndRechargeGiftBagDetailsGrid rewardGrid = null;

        /// <summary>
        /// Exists only when the view has a topBgImg, so every use checks for null.
        /// </summary>
        private WCGGuiWndSprite topBg = null;
        private GC2GS.GC2GS_GiftInfo gift;

        #endregion

        #region constructors

        public GuiWndSubRechargeGiftGridItem(GuiMonoSubRechargeGiftGridItem _wnd)
            : base(_wnd)
        {
        }

        #endregion

        #region overrides

        /// <summary>
        /// Releases child controllers; topBg is nulled even when it was never created.
        /// </summary>
        protected override void _onDiscard()
        {
            if (rewardGrid != null)
            {
                rewardGrid.discard();
                rewardGrid = null;
            }
            if (topBg != null)
            {
                topBg.discard();
            }
            topBg = null;
        }

        protected override void _onHideWnd()
        {
            // Unregisters the timer and stops updates. _onShowWnd does not restore isUpdateTime;
            // only the next setGiftBagInfo does.
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, updateTime);
            isUpdateTime = false;
        }

        protected override void _onReset()
        {
        }

        protected override void _onShowWnd()
        {
            // Registers updateTime for once-per-second timer messages, as long as the card is
            // visible.
            SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, updateTime);
        }

        protected override void _onWndInitDone()
        {
            if (null == wnd)
            {
                return;
            }
            // Bound once at init; the handler reads giftId1 when clicked, so it always acts on the
            // gift most recently set.
            ALUGUICommon.combineBtnClick(wnd.buyBtn, onClickBuyBtn);

            rewardGrid = new GuiWndRechargeGiftBagDetailsGrid(wnd.rewardGrid);
            if (wnd.topBgImg != null)
            {
                topBg = new WCGGuiWndSprite(wnd.topBgImg);
            }
        }
        #endregion

        #region Event

        private void onClickBuyBtn(GameObject _go)
        {
            // The doc is looked up by giftId1, so setGiftBagInfo must have run before a click.
            RefData.GiftDoc _doc = RefData.GiftDocTable.GiftDocsByKey(giftId1);

            var goodsInfo = WCGSingleton<WCGPHPGoodsConfigMgr>.instance.getGoodsInfo(giftId1);
            
            // Buys only when goods config exists and the gift has not timed out. The error log is
            // written in either failing case, including the timeout case.
            if (goodsInfo != null && !Singleton<RechargeGiftMgr>.instance.IsRechargeGiftTimeOut(_doc.Id))
            {
                // Sends the config price, doc diamond count and id as strings, the localized name
                // and the SDK goods id; the result comes back through BuyGiftCallBack.
                WCGSingleton<WCGSDKAPIPayMgr>.instance.buy(goodsInfo.recharge_price,
                    _doc.DiamondNum.ToString(), _doc.Id.ToString(), SLGLanguageSqlite.instance.getLanguage(_doc.Name),
                    goodsInfo.sdkGoodsId, string.Empty,
                    BuyGiftCallBack);
            }
            else
            {
                Debug.LogError("找不到SDK商品信息 giftId:" + giftId1);
            }
        }

        /// <summary>
        /// Failure is ignored. On success an unparsable id leaves giftId as 0 before the timeout
        /// protect is set.
        /// </summary>
        private void BuyGiftCallBack(bool _isOk, string _id)
        {
            if (_isOk)
            {
                var giftId = 0;
                int.TryParse(_id, out giftId);
                Singleton<RechargeGiftMgr>.instance.SetRechargeGiftTimeOutProtect(giftId);
            }
        }

        private void OnClickRewardItem(GUIWndBackpackItem _item)
        {
            // Opens the item detail tooltip for the given backpack item.
            Singleton<ItemToolTips>.instance.ShowItemDetail(_item);
        }

        /// <summary>
        /// Runs each second while registered and recomputes the label exactly as setGiftBagInfo
        /// does.
        /// </summary>
        private void updateTime(object _objs)
        {
            if (!isUpdateTime)
            {
                return;
            }
            if (isRealTime)
            {
                // The remaining time is the difference between the gift's stored time and the
                // client's current time; a past time gives a negative value, which is clamped to
                // 0.
                remainTime = (int) TimeUtil.GetDeltaTimeInSeconds(
                    Singleton<RechargeGiftMgr>.instance.GetRechargeGiftTimeData(giftId1),
                    TimeUtil.GetCurrentTimeByClient());
                if (remainTime < 0)
                {
                    remainTime = 0;
                }
                ALUGUICommon.setLabelTxt(wnd.timeTxt,
                                    TimeUtil.ConvertSecondsToStringByActivity(remainTime, false));
            }
            else
            {
                // Without stored time, shows the time to the next full hour; at 14:20:15 the label
                // reads 00:39:44.
                ALUGUICommon.setLabelTxt(wnd.timeTxt, string.Format("00:{0}:{1}",
                                    (59 - DateTime.Now.Minute).ToString("d2"), (59 - DateTime.Now.Second).ToString("d2")));
            }

        }

        #endregion

        #region Ui Method

        /// <summary>
        /// Fills every field of the card. Without a view, nothing is set, not even gift or giftId1.
        /// </summary>
        public void setGiftBagInfo(GC2GS.GC2GS_GiftInfo _gift, int _index)
        {
            if (null == wnd)
            {
                return;
            }

            gift = _gift;
            // 商品奖励
            var _doc = RefData.GiftDocTable.GiftDocsByKey(_gift.getGiftId());
            // Later lookups use the doc Id instead of calling getGiftId again.
            giftId1 = _doc.Id;
            // 商品名称
            ALUGUICommon.setLabelTxt(wnd.nameTxt, SLGLanguageSqlite.instance.getLanguage(_doc.Name));
            // 顶部背景图片
            if (topBg != null)
            {
                // Only the first Background entry of the doc is used.
                topBg.setTexture(_doc.Background(0).Value.MainId, _doc.Background(0).Value.SubId);
            }
            // A Discount of 0 or less hides the tag. Otherwise it is shown as a rounded
            // percentage: 0.256 gives 25.6 + 0.5 = 26.1, which is truncated to "26%".
            if (_doc.Discount > 0)
            {
                // 折扣标签
                ALUGUICommon.setLabelTxt(wnd.discountTxt, (int) (_doc.Discount*100 + 0.5f) + "%");
                ALUGUICommon.setGameObjEnable(wnd.discountGo, true);
            }
            else
            {
                ALUGUICommon.setGameObjEnable(wnd.discountGo, false);
            }
            // Server goods config is preferred. Without it, the price label shows an error text
            // with the id, and the diamond count falls back to the doc.
            var goodsInfo = WCGSingleton<WCGPHPGoodsConfigMgr>.instance.getGoodsInfo(giftId1);
            if (goodsInfo != null)
            {
                // 价格
                ALUGUICommon.setLabelTxt(wnd.priceTxt, goodsInfo.getShowPrice());
                // 额外获得钻石数量
                ALUGUICommon.setLabelTxt(wnd.diamondNumTxt, goodsInfo.gem_count);
            }
            else
            {
                ALUGUICommon.setLabelTxt(wnd.priceTxt, "获取不到 sdkGoodsInfo :" + giftId1);
                ALUGUICommon.setLabelTxt(wnd.diamondNumTxt, _doc.DiamondNum);
            }
            // FirstPay gifts have no countdown, so the label is hidden and updateTime does
            // nothing.
            if (_doc.Type == RefData.EnumGiftType.FirstPay)
            {
                ALUGUICommon.setGameObjEnable(wnd.timeTxt, false);
                isUpdateTime = false;
            }
            else
            {
                isUpdateTime = true;
                ALUGUICommon.setGameObjEnable(wnd.timeTxt, true);
                // This choice fixes which countdown updateTime uses until the next setGiftBagInfo
                // call.
                isRealTime = Singleton<RechargeGiftMgr>.instance.IsHaveGiftTimeData(giftId1);
                if (isRealTime)
                {
                    remainTime = (int) TimeUtil.GetDeltaTimeInSeconds(
                        Singleton<RechargeGiftMgr>.instance.GetRechargeGiftTimeData(giftId1),
                        TimeUtil.GetCurrentTimeByClient());
                    if (remainTime < 0)
                    {
                        remainTime = 0;
                    }
                    ALUGUICommon.setLabelTxt(wnd.timeTxt,
                                        TimeUtil.ConvertSecondsToStringByActivity(remainTime, false));
                }
                else
                {
                    ALUGUICommon.setLabelTxt(wnd.timeTxt, string.Format("00:{0}:{1}",
                                        (59 - DateTime.Now.Minute).ToString("d2"),
                                        (59 - DateTime.Now.Second).ToString("d2")));
                }
            }
            // 奖励Id列表
            var ids = new System.Collections.Generic.List<int>();
            // 物品数量列表
            var nums = new System.Collections.Generic.List<int>();
            // 总价
            var _totalPrice = 0;
            // ids and nums stay index-aligned, with regular rewards first, then guild rewards.
            // _totalPrice adds DiamondPrice times count for each; for example, 2 of an item at 50
            // plus 1 at 100 give 200.
            if (goodsInfo != null)
            {
                if (goodsInfo.reward_list != null)
                {
                    int i = 0;
                    for (i = 0; i < goodsInfo.reward_list.Count; i++)
                    {
                        ids.Add((int)goodsInfo.reward_list[i].uniform_id);
                        nums.Add(goodsInfo.reward_list[i].num);
                        var _item = RefData.ItemTable.ItemsByKey((int) goodsInfo.reward_list[i].uniform_id);
                        _totalPrice += _item.DiamondPrice*goodsInfo.reward_list[i].num;
                    }
                }
                if (goodsInfo.guildReward_list != null)
                {
                    int i = 0;
                    for (i = 0; i < goodsInfo.guildReward_list.Count; i++)
                    {
                        ids.Add((int)goodsInfo.guildReward_list[i].uniform_id);
                        nums.Add(goodsInfo.guildReward_list[i].num);
                        var _item = RefData.ItemTable.ItemsByKey((int)goodsInfo.guildReward_list[i].uniform_id);
                        _totalPrice += _item.DiamondPrice * goodsInfo.guildReward_list[i].num;
                    }
                }
            }
            else
            {
                // In the doc fallback, entries with ItemId 0 are skipped, so empty slots add
                // neither a reward nor a price.
                for (int i = 0; i < _doc.ItemLength; i++)
                {
                    if (_doc.Item(i).Value.ItemId != 0)
                    {
                        ids.Add(_doc.Item(i).Value.ItemId);
                        nums.Add(_doc.Item(i).Value.ItemNum);
                        var _item = RefData.ItemTable.ItemsByKey(_doc.Item(i).Value.ItemId);
                        _totalPrice += _item.DiamondPrice*_doc.Item(i).Value.ItemNum;
                    }
                }
                for (int i = 0; i < _doc.GuildRewardLength; i++)
                {
                    if (_doc.GuildReward(i).Value.ItemId != 0)
                    {
                        ids.Add(_doc.GuildReward(i).Value.ItemId);
                        nums.Add(_doc.GuildReward(i).Value.ItemNum);
                        var _item = RefData.ItemTable.ItemsByKey(_doc.GuildReward(i).Value.ItemId);
                        _totalPrice += _item.DiamondPrice*_doc.GuildReward(i).Value.ItemNum;
                    }
                }
            }
            // 描述
            ALUGUICommon.setLabelTxt(wnd.desTxt, SLGLanguageSqlite.instance.getLanguage(_doc.Des, _totalPrice));

            // The grid is shown, refilled with the aligned lists, then scrolled to the top so a
            // reused card starts at its first reward.
            rewardGrid.showWnd();
            rewardGrid.InitData(ids, nums, true, false);
			rewardGrid.moveToTop ();
        }
        #endregion
    }
}
