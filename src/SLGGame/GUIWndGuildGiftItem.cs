/*
 * Shows one guild gift in the grid: the gift's item, its exp, and receive or clear buttons
 * according to the gift's state. Clicks send get or remove requests to the server by category.
 * When the GUILD_GIFT_GET message names this gift's sid, it plays fly animations for the received
 * items and the exp. The message handler is registered only while the item is shown, and SetData
 * must run before any click or message, since they read info.
 */
using UnityEngine;
using SLGGame.RefData;
using GarvaFen;
using System.Collections.Generic;

namespace SLGGame
{
    public class GUIWndGuildGiftItem : _ATALUGUIBasicGridItemWnd<GUIMonoGuildGiftItem>
    {
        /// <summary>
        /// Null when the mono has no item view; SetData checks before use.
        /// </summary>
        GUIWndBackpackItem item;
        GuildGift info;
        GuildGiftEnum category;
        public GUIWndGuildGiftItem(GUIMonoGuildGiftItem _wnd) : base(_wnd)
        {
        }

        protected override void _onWndInitDone()
        {
            if (null != wnd.monoItem)
            {
                item = new GUIWndBackpackItem(wnd.monoItem);
                // Clicks on the item icon go to OnClickItem for a tooltip.
                item._m_dClickItemDelegate = OnClickItem;
            }
            ALUGUICommon.combineBtnClick(wnd.btnClear, OnClickClear);
            ALUGUICommon.combineBtnClick(wnd.btnReceive, OnClickReceive);
        }

        protected override void _onShowWnd()
        {
            // Paired with the unregister in _onHideWnd so hidden items don't react to gift
            // messages.
            SlgMsgSend.RegisterMsg(SlgMsgType.GUILD_GIFT_GET, OnGiftGet);
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.GUILD_GIFT_GET, OnGiftGet);
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
        }
        void OnClickClear(GameObject _go)
        {
            // Normal and Rare gifts use different remove messages; any other category, such as the
            // None given to unused grid slots, only logs an error.
            switch(category)
            {
                case GuildGiftEnum.Normal: WCGGSClientListener.instance.sendMesByLog(GCWriter_010_079_RemoveGuildNormalGift.
                    make_010_079_RemoveGuildNormalGift(info.sid)); break;
                case GuildGiftEnum.Rare: WCGGSClientListener.instance.sendMesByLog(GCWriter_010_072_RemoveGuildBuyItemGift.make_010_072_RemoveGuildBuyItemGift(info.sid)); break;
                default: Debug.LogError("category error: " + category); break;
            }
        }
        void OnClickReceive(GameObject _go)
        {
            // Same split as OnClickClear, but with the get messages.
            switch (category)
            {
                case GuildGiftEnum.Normal: WCGGSClientListener.instance.sendMesByLog(GCWriter_010_078_GetGuildNormalGift.make_010_078_GetGuildNormalGift(info.sid)); break;
                case GuildGiftEnum.Rare: WCGGSClientListener.instance.sendMesByLog(GCWriter_010_071_GetGuildBuyItemGift.make_010_071_GetGuildBuyItemGift(info.sid)); break;
                default: Debug.LogError("category error: " + category); break;
            }
        }

        public void SetData(GuildGift _info, GuildGiftEnum _category)
        {
            if (_info == null)
                return;
            info = _info;
            category = _category;
            if (item != null)
            {
                item.SetItemData(_info.item, true, true);
            }
            // Reach shows only the receive button; Recieved shows the clear button and goReceive;
            // other states show none of them.
            ALUGUICommon.setGameObjEnable(wnd.btnReceive, _info.state == GuildGiftState.Reach);
            ALUGUICommon.setGameObjEnable(wnd.btnClear, _info.state == GuildGiftState.Recieved);
            ALUGUICommon.setGameObjEnable(wnd.goReceive, _info.state == GuildGiftState.Recieved);
            int id = _info.item.itemRef.Id;
            // Exp comes from the gift table keyed by the item's id; when the id is absent, the
            // following line hides the exp label.
            if (RefData.GuildGiftTable.ContainsKey(id))
            {
                RefData.GuildGift giftInfo = RefData.GuildGiftTable.GuildGiftsByKey(id);
                ALUGUICommon.setLabelTxt(wnd.txtExp, giftInfo.Exp);
            }
            ALUGUICommon.setGameObjEnable(wnd.txtExp, RefData.GuildGiftTable.ContainsKey(id));
        }
        void OnClickItem(GUIWndBackpackItem _item)
        {
            // Hero, hero card and hero card shard items show a tooltip by ref id; all other items
            // pass the full item data.
            if (_item.ItemData.itemRef.ItemType == EnumItemType.Hero || _item.ItemData.itemRef.ItemType == EnumItemType.HeroCard ||
                _item.ItemData.itemRef.ItemType == EnumItemType.HeroCardShard)
            {
                Singleton<ItemToolTips>.instance.ShowItemTips(_item.wnd.gameObject, UGUISide.Top, _item.ItemData.itemRef.Id);
            }
            else
            {
                Singleton<ItemToolTips>.instance.ShowItemTips(_item.wnd.gameObject, UGUISide.Top, _item.ItemData);
            }
        }

        void OnGiftGet(object _obj)
        {
            // The payload must be a boxed long sid; every shown item gets the message, and only
            // the one with the matching sid goes on.
            long sid = (long)_obj;
            if (sid != info.sid)
                return;

            List<int> typeIds = new List<int>();
            List<int> lstQuantity = new List<int>();
            
            // Expects GuildMgr.receivedItems to be filled before this message arrives; ids and
            // quantities go into parallel lists by index.
            for (int i = 0; i < Singleton<GuildMgr>.instance.receivedItems.Count; i++)
            {
                typeIds.Add(Singleton<GuildMgr>.instance.receivedItems[i].getItemId());
                lstQuantity.Add(Singleton<GuildMgr>.instance.receivedItems[i].getQuanity());
            }
            // Cleared once copied, so the next gift message needs a freshly filled list.
            Singleton< GuildMgr > .instance.receivedItems = null;

            // Items fly from this item's icon, and exp flies toward flyExpTargetGo, both from
            // world positions.
            Singleton<UiFlyItemMgr>.instance.CreatFlyItems(typeIds, lstQuantity, wnd.monoItem.imgIcon.transform.position);
            SLGBasicUIWnd<GUIWndGuildGift, GUIMonoGuildGift>.instance.StartFlyExp(wnd.flyExpTargetGo.transform.position);
        }
    }
}
