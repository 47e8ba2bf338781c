/*
 * Shows the first-pay tab. Reward slots are wrapped once at init. On each show, RefreshRewards
 * picks a first-pay gift id and fills the slots from that gift's table items. The id comes from
 * the gift manager's current list first, then from the gift table, so the tab can still show
 * rewards when the list holds no first-pay gift. The go button hands control to the recharge gift
 * window, and tapping a reward opens its item details.
 */
using System.Collections.Generic;
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    // 首充：首充礼包的奖励，前往按钮切到有首充礼包的页签
    public class GuiWndSubFirstPay : _ATALBasicUISubWnd<GuiMonoSubFirstPay>
    {
        private List<GUIWndBackpackItem> rewardItems = new List<GUIWndBackpackItem>();

        public GuiWndSubFirstPay(GuiMonoSubFirstPay _wnd) : base(_wnd)
        {
        }

        protected override void _onWndInitDone()
        {
            if (null == wnd)
            {
                return;
            }
            ALUGUICommon.combineBtnClick(wnd.gotoBtn, OnClickGotoBtn);
            if (wnd.rewards != null)
            {
                for (int i = 0; i < wnd.rewards.Length; i++)
                {
                    GUIWndBackpackItem _t_item = new GUIWndBackpackItem(wnd.rewards[i]);
                    // Each slot passes itself to the click handler, so the tooltip shows the item
                    // that slot currently holds.
                    _t_item._m_dClickItemDelegate = OnClickRewardItem;
                    rewardItems.Add(_t_item);
                }
            }
        }

        /// <summary>每次显示按当前的首充礼包刷新奖励</summary>
        protected override void _onShowWnd()
        {
            RefreshRewards();
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
            for (int i = 0; i < rewardItems.Count; i++)
            {
                rewardItems[i].discard();
            }
            rewardItems.Clear();
        }

        private void OnClickGotoBtn(GameObject _go)
        {
            SLGBasicUIWnd<GuiWndRechargeGiftBagList, GuiMonoRechargeGiftBagList>.instance.OnClickFirstPayGoto();
        }

        private void OnClickRewardItem(GUIWndBackpackItem _item)
        {
            Singleton<ItemToolTips>.instance.ShowItemDetail(_item);
        }

        /// <summary>
        /// 奖励取自礼包列表里的首充礼包；列表里没有时取礼包表里第一个首充礼包。多出的奖励格隐藏
        /// </summary>
        private void RefreshRewards()
        {
            int _t_giftId = _firstPayGiftId();
            // Counts filled slots: it is the next slot to fill, and after the loop it is where
            // hiding starts.
            int _t_count = 0;
            if (_t_giftId != 0)
            {
                GiftDoc _doc = GiftDocTable.GiftDocsByKey(_t_giftId);
                // Skips empty table entries and stops when slots run out: with 3 slots and items
                // A, 0, B, C, D, the slots get A, B and C, and D is not shown.
                for (int i = 0; i < _doc.ItemLength && _t_count < rewardItems.Count; i++)
                {
                    if (_doc.Item(i).Value.ItemId == 0)
                    {
                        continue;
                    }
                    rewardItems[_t_count].SetItemData(new ItemReward(_doc.Item(i).Value.ItemId, _doc.Item(i).Value.ItemNum), false, true);
                    rewardItems[_t_count].showWnd();
                    _t_count++;
                }
            }
            // Hides every slot left unfilled; when no first-pay gift id was found, that is all of
            // them.
            for (int i = _t_count; i < rewardItems.Count; i++)
            {
                rewardItems[i].hideWnd();
            }
        }

        private static int _firstPayGiftId()
        {
            // The first match in the manager's list wins; ids the table lacks are passed over, so
            // GiftDocsByKey is never asked for them.
            List<GC2GS.GC2GS_GiftInfo> _t_gifts = Singleton<RechargeGiftMgr>.instance.Gifts;
            for (int i = 0; i < _t_gifts.Count; i++)
            {
                int _t_id = _t_gifts[i].getGiftId();
                if (GiftDocTable.ContainsKey(_t_id) && GiftDocTable.GiftDocsByKey(_t_id).Type == EnumGiftType.FirstPay)
                {
                    return _t_id;
                }
            }
            for (int i = 0; i < GiftDocTable.Count; i++)
            {
                GiftDoc _doc = GiftDocTable.GiftDocs(i);
                if (_doc.Type == EnumGiftType.FirstPay)
                {
                    return _doc.Id;
                }
            }
            // 0 means no first-pay gift anywhere, which RefreshRewards handles by hiding every
            // slot.
            return 0;
        }
    }
}
