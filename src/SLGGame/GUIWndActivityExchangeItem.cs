/*
 * Drives one exchange row: a set of required item slots, one reward slot, an exchange count and a
 * receive button. SetData binds an ActivityExchangeListDoc to the slots. SetItemDynamic then
 * compares the player's holdings and ActivityMgr's exchanged count to decide which is visible: the
 * unreached marker, the receive button or the exchanged marker. Clicking receive sends the row's
 * index to the server, and clicking any slot opens an item tooltip.
 */
using System.Collections.Generic;
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    public class GUIWndActivityExchangeItem : _ATALBasicUISubWnd<GUIMonoActivityExchangeItem>
    {
        /// <summary>
        /// One backpack-item wrapper per condition slot in the prefab; the number of slots caps how
        /// many exchange pieces can be shown.
        /// </summary>
        private List<GUIWndBackpackItem> wndConditionItemList;
        private GUIWndBackpackItem wndExchangeItem;

        private ActivityExchangeListDoc refdata;
        private int exchangedTimes;
        /// <summary>
        /// Position of this row in the container list. It is both the server request argument and
        /// the key into ActivityMgr.exchangedTimesList.
        /// </summary>
        private int index;

        public GUIWndActivityExchangeItem(GUIMonoActivityExchangeItem _wnd)
            : base(_wnd)
        {
        }

        protected override void _onWndInitDone()
        {
            wndConditionItemList = new List<GUIWndBackpackItem>();
            if (null != wnd.monoConditionItemList)
            {
                for (var i = 0; i < wnd.monoConditionItemList.Count; i++)
                {
                    var item = new GUIWndBackpackItem(wnd.monoConditionItemList[i]);
                    item._m_dClickItemDelegate = OnClickItem;
                    wndConditionItemList.Add(item);
                }
            }

            if (null != wnd.monoExchangeItem)
            {
                wndExchangeItem = new GUIWndBackpackItem(wnd.monoExchangeItem);
                wndExchangeItem._m_dClickItemDelegate = OnClickItem;
            }

            ALUGUICommon.combineBtnClick(wnd.btnReceive, OnClickReceive);
        }
        protected override void _onShowWnd()
        {
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
        }

        private void OnClickReceive(GameObject _go)
        {
            WCGGSClientListener.instance.sendMesByLog(GCWriter_028_019_ActicityFestivalExchangeItem.make_028_019_ActicityFestivalExchangeItem(index));
        }

        public void SetData(ActivityExchangeListDoc _data, int _exchangedTimes, int _index)
        {
            refdata = _data;
            exchangedTimes = _exchangedTimes;
            index = _index;

            // Each condition slot gets the required item id and amount; slots past
            // ExchangePiecesLength are hidden below.
            for (var i = 0; i < _data.ExchangePiecesLength; i++)
            {
                var exchange = _data.ExchangePieces(i).Value;
                var itemInfo = new ItemInfo(exchange.ItemId, exchange.ItemNum);
                wndConditionItemList[i].SetItemData(itemInfo, true, true);
                wndConditionItemList[i].showWnd();
            }

            for (var i = _data.ExchangePiecesLength; i < wndConditionItemList.Count; i++)
            {
                wndConditionItemList[i].hideWnd();
            }

            if (wndExchangeItem != null)
            {
                // Only the first reward entry is shown, in the single reward slot.
                var exchange = _data.ExchangeReward(0).Value;
                wndExchangeItem.SetItemData(new ItemInfo(exchange.ItemId, exchange.ItemNum), true, true);
            }

            ALUGUICommon.setLabelTxt(wnd.txtExchangeNum, _data.ExchangeTimes);

            SetItemDynamic();
        }

        public void SetItemDynamic()
        {
            var numStr = string.Empty;
            var isEnough = true;
            // isEnough starts true and is ANDed per piece, so it stays true only if every required
            // item is held in sufficient quantity, or when there are no pieces.
            for (var i = 0; i < refdata.ExchangePiecesLength; i++)
            {
                var itemId = wndConditionItemList[i].ItemData.itemRef.Id;
                var count = wndConditionItemList[i].ItemData.count;
                numStr = Singleton<ItemMgr>.instance.GetStringItemCount(itemId, count);
                wndConditionItemList[i].SetCount(numStr);
                isEnough &= Singleton<ItemMgr>.instance.IsEnough(itemId, count);
            }

            // The exchanged count is read from ActivityMgr rather than the stored field, so a
            // refresh reflects later updates. Example: ExchangeTimes 3 with 1 already exchanged
            // gives 2 remaining. With enough items the receive button shows; without them the
            // unreached marker shows. At 0 remaining only the exchanged marker shows.
            var remainNum = refdata.ExchangeTimes - Singleton<ActivityMgr>.instance.exchangedTimesList[index];
            ALUGUICommon.setLabelTxt(wnd.txtRemainNum, remainNum);
            ALUGUICommon.setGameObjEnable(wnd.goUnReach, !isEnough && remainNum != 0);
            ALUGUICommon.setGameObjEnable(wnd.btnReceive, isEnough && remainNum != 0);
            ALUGUICommon.setGameObjEnable(wnd.goExchanged, remainNum == 0);
        }

        private void OnClickItem(GUIWndBackpackItem _item)
        {
            // Hero-related items get a tooltip keyed by item id only; other items pass the full
            // ItemData, including its count.
            if (_item.ItemData.itemRef.ItemType == EnumItemType.Hero ||
                _item.ItemData.itemRef.ItemType == EnumItemType.HeroCard ||
                _item.ItemData.itemRef.ItemType == EnumItemType.HeroCardShard)
            {
                Singleton<ItemToolTips>.instance.ShowItemTips(_item.wnd.gameObject, UGUISide.Top, _item.ItemData.itemRef.Id);
            }
            else
            {
                Singleton<ItemToolTips>.instance.ShowItemTips(_item.wnd.gameObject, UGUISide.Top, _item.ItemData);
            }
        }
    }
}
