/*
 * Draws one shop offer: the item, its price icon and amount, the purchase-limit text, and the
 * purchased and in-team markers. The buy and view buttons lead either to a purchase window or to a
 * shortfall prompt. RefreshItem binds a GoodsInfo, and the message handlers and buttons read that
 * stored offer later. While shown, the window listens for currency, notice and shop-goods
 * messages, and it unregisters the same set when hidden. Currency updates recolour the price, and
 * a matching goods message refreshes the limit text and opens the reward scene for the bought
 * items.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;
using SLGGame.RefData;
using System.Collections.Generic;

namespace SLGGame
{
    public class GUIWndShopItem : _ATALBasicUISubWnd<GUIMonoShopItem>
    {
        /// <summary>
        /// The nested item icon window and the currency sprite are only created when their mono
        /// references exist, so every later use checks them for null.
        /// </summary>
        private GUIWndBackpackItem _m_wItem;
        private WCGGuiWndSprite _m_wCurrency;
        /// <summary>
        /// The offer last passed to RefreshItem. It stays null until then, and the handlers skip
        /// their work while it is null.
        /// </summary>
        private GoodsInfo _m_vGoodsInfo;
        private int _m_vCurrencyNum;

        public GUIWndShopItem(GUIMonoShopItem _wnd) : base(_wnd)
        {
            // The reward list is created here because RefreshGoods clears and refills it on every
            // purchase message.
            list = new List<ItemReward>();
        }

        protected override void _onWndInitDone()
        {  
            if(null == wnd)
            {
                return;
            }

            if(null != wnd.monoItem)
            { 
                _m_wItem = new GUIWndBackpackItem(wnd.monoItem);
            }

            if(null != wnd.imgCurrency)
            {
                _m_wCurrency = new WCGGuiWndSprite(wnd.imgCurrency);
            }

            // Both buttons are wired once at init. Their handlers always act on whichever offer is
            // currently stored.
            ALUGUICommon.combineBtnClick(wnd.btnView,OnClickView);
            ALUGUICommon.combineBtnClick(wnd.btnBuy, OnClickBuy);
        }

        protected override void _onShowWnd()
        {
            // Registration happens on every show and is undone in _onHideWnd, so only visible
            // items react to these messages.
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_DIAMOND, RefreshNotice);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_SHOP_GOODS, RefreshGoods);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_IRON, RefreshNotice);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_IRON_S, RefreshNotice);

            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_WOOD, RefreshNotice);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_WOOD_S, RefreshNotice);

            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_STONE, RefreshNotice);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_STONE_S, RefreshNotice);

            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_GRAIN, RefreshNotice);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_GRAIN_S, RefreshNotice);

            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_GOLD, RefreshNotice);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_GOLD_S, RefreshNotice);

            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_NOTICE, RefreshNotice);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_GUILDCURRENCY, RefreshNotice);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_MEDAL, RefreshNotice);
        }

        protected override void _onHideWnd()
        {
            // This removes the same fifteen message bindings that _onShowWnd added, with the same
            // handlers, so an item does not stay subscribed after it is hidden.
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_DIAMOND, RefreshNotice);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_IRON, RefreshNotice);

            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_IRON_S, RefreshNotice);

            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_WOOD, RefreshNotice);

            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_WOOD_S, RefreshNotice);

            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_STONE, RefreshNotice);

            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_STONE_S, RefreshNotice);

            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_GRAIN, RefreshNotice);

            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_GRAIN_S, RefreshNotice);

            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_GOLD, RefreshNotice);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_GOLD_S, RefreshNotice);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_SHOP_GOODS, RefreshGoods);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_NOTICE, RefreshNotice);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_GUILDCURRENCY, RefreshNotice);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_MEDAL, RefreshNotice);
        }

        protected override void _onReset()
        {            
            // Reset keeps the sub-windows but clears the item view and drops the currency texture.
            // Discard, below, also releases and nulls them.
            if(_m_wItem != null)
            {
                _m_wItem.resetWnd();
            }

            if(_m_wCurrency != null)
            {
                _m_wCurrency.discardTexture();
            }
        }

        protected override void _onDiscard()
        {
            if(_m_wItem != null)
            {
                _m_wItem.discard();
            }
            _m_wItem = null;

            if(_m_wCurrency != null)
            {
                _m_wCurrency.discard();
            }    
            _m_wCurrency = null;            
        }

        private void RefreshGoods(object _obj)
        {
            // The payload is expected to be a SlgMsgBuyGoods. Only the item whose stored offer has
            // the same goodsId reacts, so other items in the shop ignore the message.
            SlgMsgBuyGoods param = (SlgMsgBuyGoods)_obj;
            if (null != _m_vGoodsInfo && _m_vGoodsInfo.goodsId == param.goodsId)
            {
                // The limit label uses a different language key while the recharge shop window is
                // showing.
                string limitby = "ShoplimitBuy";
                if (SLGBasicUIWnd<GUIWndRechargeShop, GUIMonoRechargeShop>.instance.isShow)
                {
                    limitby = "ShoplimitBuy_Today";
                }
                // The label shows the localized prefix followed by remaining/max. For example, a
                // limit of 5 with 2 purchases shows "3/5".
                GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtLimitTimes, StringUtil.StringBuild(SLGLanguageSqlite.instance.getLanguage(limitby),
                _m_vGoodsInfo.GetMaxLimitTimes() - _m_vGoodsInfo.purchaseTimes, "/", _m_vGoodsInfo.GetMaxLimitTimes()));
                GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtCurrency, _m_vGoodsInfo.GetCurrencyNum());

                // The sold-out marker appears only when a real limit exists (max > 0) and it has
                // been reached. A limit of 0 means unlimited.
                if(_m_vGoodsInfo.purchaseTimes >= _m_vGoodsInfo.GetMaxLimitTimes() && _m_vGoodsInfo.GetMaxLimitTimes() > 0)
                {
                    GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goPurchased, true);
                    GarvaFen.ALUGUICommon.setGameObjEnable(wnd.btnBuy, false);
                }

                // The shared reward list is emptied before each purchase so that rewards from
                // earlier purchases do not reappear.
                list.Clear();

                ItemReward item = new ItemReward(_m_vGoodsInfo);
                // The reward count is the offer's count times the buy count held by ShopMgr. For
                // example, 2 per offer bought 3 times gives 6.
                item.count = item.count * ShopMgr.instance.buyCount;

                // A hero card for a hero the player does not yet own is split. The first card is
                // shown as the hero itself and any remaining cards stay as hero cards.
                if(item.itemType == EnumItemType.HeroCard && !HeroModule.BizHero.IsHaveHero(item.itemRef.Id))
                {
                    if(item.count == 1)
                    {
                        item.itemType = EnumItemType.Hero;
                        list.Add(item);
                    }
                    else
                    {
                        // Example: 3 cards of an unowned hero become a Hero entry with count 1
                        // followed by a HeroCard entry with count 2.
                        ItemReward item_new = new ItemReward(_m_vGoodsInfo);
                        item_new.count = 1;
                        item_new.itemType = EnumItemType.Hero;
                        item.count -= 1;
                        list.Add(item_new);
                        list.Add(item);
                    }
                }
                else
                {
                    list.Add(item);
                }

                // The receive scene is entered with the rebuilt reward list.
                _ATWCGBasicAdditionUIScene<GUIAddSceneItemReceive>.instance.EnterScene(list);
            }
        }

        /// <summary>
        /// The message payload is ignored. Whatever the update, the price colour is recomputed from
        /// the player's current holding of the offer's currency.
        /// </summary>
        private void RefreshNotice(object _obj)
        {
            if (_m_vGoodsInfo != null)
            {
                // Green when the held amount covers the price and red otherwise. For example,
                // holding 100 against a price of 120 gives red.
                GarvaFen.ALUGUICommon.setUIObjColor((Graphic)wnd.txtCurrency, Singleton<ItemMgr>.instance.GetItemCount(_m_vGoodsInfo.currencyId) 
                    >= _m_vGoodsInfo.GetCurrencyNum() ? DmConstant.DmColorGreen : DmConstant.DmColorRed);
            }
        }

        private void OnClickView(GameObject _go)
        {
            ItemToolTips.instance.ShowItemTips(wnd.btnView, UGUISide.Top, _m_vGoodsInfo);
        }

        /// <summary>
        /// Nothing happens until an offer is bound. Otherwise the click either prompts about a
        /// shortage of the currency or opens the purchase window.
        /// </summary>
        private void OnClickBuy(GameObject _go)
        {
            if (_m_vGoodsInfo != null)
            {
                if (Singleton<ItemMgr>.instance.GetItemCount(_m_vGoodsInfo.currencyId) < _m_vGoodsInfo.GetCurrencyNum())
                {
                    var currency = ItemTable.ItemsByKey(_m_vGoodsInfo.currencyId);
                    string currenName = SLGLanguageSqlite.instance.getLanguage(currency.NameKey);
                    // The localized shortfall message takes the currency name twice. Confirming
                    // the prompt passes the currency item and the full price to
                    // TransitionUtil.GetTargetItem.
                    SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd(SLGLanguageSqlite.instance
                        .getLanguage("ConfirmLackOfResource", currenName, currenName), delegate()
                    {
                        TransitionUtil.GetTargetItem(currency, _m_vGoodsInfo.GetCurrencyNum());
                    });
                }
                else
                {
                    // When the player has enough currency, the offer goes to the recharge-shop
                    // item-use window, which carries on the purchase.
                    SLGBasicUIWnd<GUIWndRechargeShopItemUse, GUIMonoRechargeShopItemUse>.instance.OpenWindow(_m_vGoodsInfo);
                }
            }
        }


        /// <summary>
        /// Called by the container for each goods entry. A null entry leaves the previous display
        /// and the stored offer untouched.
        /// </summary>
        public void RefreshItem(GoodsInfo _info)
        {
            if (_info == null)
            {
                return;
            }

            // The offer is stored first so that the message handlers and buttons work on this
            // entry from now on.
            _m_vGoodsInfo = _info;

            // The currency icon is taken from the first icon entry of the currency's item row.
            Item itemData = ItemTable.ItemsByKey(_info.currencyId);
            if(_m_wCurrency != null)
            {
                _m_wCurrency.setTexture(itemData.Icon(0).Value.MainId, itemData.Icon(0).Value.SubId);
            }

            int goodsAmount = 1;
            // The extra amount badge depends on the item's kind. For resource bundles it shows the
            // bundle quantity, for speed-ups their time, and for anything else it stays hidden.
            if (ResBundleTable.ContainsKey(_info.itemRef.Id))
            {
                ResBundle bundle = ResBundleTable.ResBundlesByKey(_info.itemRef.Id);

                if(_m_wItem != null)
                {
                    // For bundles, a fresh ItemInfo built from the item id and the offer count is
                    // shown. The other branches pass the offer itself.
                    ItemInfo item = new ItemInfo(_info.itemRef.Id);
                    item.count = _info.count;
                    _m_wItem.SetItemData(item, true, true);
                }                

                goodsAmount = bundle.Quantity;
                // The badge appears only for amounts above 1. For example, a bundle quantity of 1
                // hides it and a quantity of 1000 shows it.
                GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goGoods, goodsAmount > 1);
                GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtGoods, StringUtil.UintConversionReal(goodsAmount));
            }
            else if (SpeedUpTable.ContainsKey(_info.itemRef.Id))
            {
                if(_m_wItem != null)
                {
                    _m_wItem.SetItemData(_info, true, true);
                }

                SpeedUp speed = SpeedUpTable.SpeedUpsByKey(_info.itemRef.Id);
                // A speed-up shows its duration instead of a quantity.
                goodsAmount = speed.Time;
                GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goGoods, goodsAmount > 1);
                GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtGoods, TimeUtil.GetFormatTime(goodsAmount));
            }
            else
            {
                // Items that are neither bundles nor speed-ups never show the amount badge.
                if(_m_wItem != null)
                {
                    _m_wItem.SetItemData(_info, true, true);
                }
                GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goGoods, false);
            }

            string des = SLGLanguageSqlite.instance.GetLanguage(_info.itemRef.Des);
            GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtDes, des);
            GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtItemNum, _info.count);
            GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtCurrency, _info.GetCurrencyNum());
            // The limit panel appears only when the offer has a positive purchase limit.
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goLimitTimes, _info.GetMaxLimitTimes() >0);
            string limitby = "ShoplimitBuy";
            if(SLGBasicUIWnd<GUIWndRechargeShop, GUIMonoRechargeShop>.instance.isShow)
            {
                limitby = "ShoplimitBuy_Today";
            }
            GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtLimitTimes, StringUtil.StringBuild(SLGLanguageSqlite.instance.getLanguage(limitby),
                _info.GetMaxLimitTimes() - _info.purchaseTimes, "/", _info.GetMaxLimitTimes()));
            // This is the same sold-out rule RefreshGoods uses. Here both the buy button and the
            // purchased marker are set explicitly, so a reused window is restored correctly.
            bool isPurchased = _info.GetMaxLimitTimes() > 0 && _info.purchaseTimes >= _info.GetMaxLimitTimes();
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.btnBuy, !isPurchased);
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goPurchased, isPurchased);     
            ALUGUICommon.setUIObjColor((Graphic)wnd.txtCurrency, Singleton<ItemMgr>.instance.GetItemCount(_info.currencyId) 
                >= _info.GetCurrencyNum() ? DmConstant.DmColorGreen : DmConstant.DmColorRed);

            int heroId = _info.itemRef.Id;
            // A hero card shard is mapped to its card id so that the team check below looks at the
            // hero rather than the shard.
            if (_info.itemRef.ItemType == EnumItemType.HeroCardShard && HeroCardShardTable.ContainsKey(heroId))
            {
                HeroCardShard cardshard = HeroCardShardTable.HeroCardShardsByKey(heroId);
                heroId = cardshard.CardId;
            }
            // IsHeroInBattleTeam returns -1 when the hero is not in a team, so the sign appears
            // only for hero cards or shards whose hero is in a battle team.
            bool inteam = (_info.itemRef.ItemType == EnumItemType.HeroCard || _info.itemRef.ItemType == EnumItemType.HeroCardShard) && Singleton<BattleTeamMgr>.instance.IsHeroInBattleTeam(heroId) !=-1;
            ALUGUICommon.setGameObjEnable(wnd.goSign, inteam);
        }

        /// <summary>
        /// This reward list is reused by RefreshGoods for each purchase message.
        /// </summary>
        private List<ItemReward> list;
    }
}
