/*
 * Lays out the gift list for the older gift screen. InitData drops gifts missing from GiftDocTable
 * and splits the rest into ordinary gifts and Pay-type diamond gifts. The grid gets one row per
 * ordinary gift, plus one extra row when any diamond gifts exist. _refreshItemwnd maps each row
 * index back: rows below the ordinary count show a single gift, and the row equal to that count
 * shows all the diamond gifts.
 */
using System.Collections.Generic;
using GarvaFen;
using GC2GS;
using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>
    /// 礼包格子（旧的礼包界面 GuiWndRechargeGift）：每个礼包一行，钻石礼包合在最后一行
    /// </summary>
    public class GuiWndRechargeGiftGrid : _AALUGUIBasicGridSubWnd<GuiMonoRechargeGiftGridItem, GuiMonoRechargeGiftGrid, GuiWndRechargeGiftGridItem>
    {
        private List<GC2GS_GiftInfo> gifts = new List<GC2GS_GiftInfo>();
        private List<GC2GS_GiftInfo> diamondGifts = new List<GC2GS_GiftInfo>();

        public GuiWndRechargeGiftGrid(GuiMonoRechargeGiftGrid _containerMono) : base(_containerMono)
        {
        }

        protected override GuiWndRechargeGiftGridItem _createItemWnd(GuiMonoRechargeGiftGridItem _itemMono)
        {
            return new GuiWndRechargeGiftGridItem(_itemMono);
        }

        protected override void _onDiscard()
        {
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onWndInitDone()
        {
        }

        protected override void _refreshItemwnd(GuiWndRechargeGiftGridItem _itemWnd, int _itemIdx)
        {
            if (_itemIdx < gifts.Count)
            {
                _itemWnd.SetGiftInfo(gifts[_itemIdx]);
            }
            else if (_itemIdx == gifts.Count && diamondGifts.Count > 0)
            {
                _itemWnd.SetDiamondGifts(diamondGifts);
            }
        }

        /// <summary>
        /// 礼包表里没有的礼包不显示
        /// </summary>
        public void InitData(List<GC2GS_GiftInfo> _gifts)
        {
            // Fresh lists replace the previous ones, so rows from an earlier call never remain.
            gifts = new List<GC2GS_GiftInfo>();
            diamondGifts = new List<GC2GS_GiftInfo>();
            for (int i = 0; i < _gifts.Count; i++)
            {
                if (!GiftDocTable.ContainsKey(_gifts[i].getGiftId()))
                {
                    continue;
                }
                // Pay-type gifts are grouped into the diamond row; every other type gets a row of
                // its own.
                if (GiftDocTable.GiftDocsByKey(_gifts[i].getGiftId()).Type == EnumGiftType.Pay)
                {
                    diamondGifts.Add(_gifts[i]);
                }
                else
                {
                    gifts.Add(_gifts[i]);
                }
            }
            // 3 ordinary and 4 diamond gifts give 4 rows, with row 3 showing the 4 diamond gifts;
            // with no diamond gifts there are 3 rows.
            setInitItemCount(gifts.Count + (diamondGifts.Count > 0 ? 1 : 0));
        }
    }
}
