/*
 * Runs the general shop window, with hero, guild, merchant and mystery tabs. The arena tab,
 * refresh area, merchant panel, tip and all red-dot icons are hidden once at init. The selected
 * shop type is kept across showings and set by OpenWindow or a tab. On show, the window subscribes
 * to shop updates, the per-second timer and the notice message, requests fresh shop data and draws
 * at once. RefreshGoods fills the container and takes the shop currency from the first goods; that
 * currency then drives the icon, the held-amount label and the source button.
 */
using System.Collections.Generic;
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 商店：英雄、联盟、商人、神秘商店的页签，列出所选商店的商品，显示商店货币的持有量与到每日重置的时间。
    /// 商店表里没有竞技场商店，竞技场页签不显示。
    /// </summary>
    public class GUIWndShop : SLGBasicUIWnd<GUIWndShop, GUIMonoShop>
    {
        private GUIWndShopContainer _m_wContainer;
        private WCGGuiWndSprite _m_wCurrency;
        /// <summary>
        /// Kept across hide and show, so reopening without OpenWindow returns to the last shop.
        /// </summary>
        private EnumShopType _m_eShopType = EnumShopType.HeroShop;
        /// <summary>
        /// Currency of the current goods list; 0 means the list is empty, which hides the currency
        /// area and turns off the currency button and the label refresh.
        /// </summary>
        private int _m_iCurrencyId;

        public GUIWndShop() : base(EALUIWndLayer.NORMAL)
        {
        }

        protected override string _monoAssetPath { get { return GUIMonoShop.assetPath; } }
        protected override string _monoObjName { get { return GUIMonoShop.objName; } }
        protected override ALResourceCore _resourceCore { get { return SLGGameResModule.instance; } }

        protected override void _onWndInitDone()
        {
            if (null == wnd)
            {
                return;
            }
            _m_wContainer = new GUIWndShopContainer(wnd.ShopContainerMono);
            if (wnd.imgCurrency != null)
            {
                _m_wCurrency = new WCGGuiWndSprite(wnd.imgCurrency);
            }
            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
            ALUGUICommon.combineBtnClick(wnd.btnCurrency, OnClickCurrency);
            wnd.tgHero.onValueChanged.AddListener(_isOn => OnToggle(_isOn, EnumShopType.HeroShop));
            wnd.tgGuild.onValueChanged.AddListener(_isOn => OnToggle(_isOn, EnumShopType.GuildShop));
            wnd.tgMerchantman.onValueChanged.AddListener(_isOn => OnToggle(_isOn, EnumShopType.MerchantMan));
            wnd.tgMystery.onValueChanged.AddListener(_isOn => OnToggle(_isOn, EnumShopType.Mystery));
            // These parts are hidden only here at init, and nothing in this window turns them back
            // on.
            ALUGUICommon.setGameObjEnable(wnd.tgArena, false);
            ALUGUICommon.setGameObjEnable(wnd.goRefresh, false);
            ALUGUICommon.setGameObjEnable(wnd.goMerchantman, false);
            ALUGUICommon.setGameObjEnable(wnd.goTip, false);
            ALUGUICommon.setGameObjEnable(wnd.goHeroRedIcon, false);
            ALUGUICommon.setGameObjEnable(wnd.goGuildRedIcon, false);
            ALUGUICommon.setGameObjEnable(wnd.goArenaRedIcon, false);
            ALUGUICommon.setGameObjEnable(wnd.goMerchantmanIcon, false);
            ALUGUICommon.setGameObjEnable(wnd.goMysteryIcon, false);
        }

        protected override void _onShowWnd()
        {
            SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, RefreshTime);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_SHOP_GOODSLIST, RefreshGoods);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_SHOP_GOODS, RefreshGoods);
            // The notice message refreshes only the held-currency label, not the goods.
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_NOTICE, RefreshCurrency);
            Singleton<ShopMgr>.instance.ReqShopInfo();
            _toggleOf(_m_eShopType).isOn = true;
            RefreshGoods(null);
            RefreshTime(null);
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, RefreshTime);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_SHOP_GOODSLIST, RefreshGoods);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_SHOP_GOODS, RefreshGoods);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_NOTICE, RefreshCurrency);
            // The container is hidden and reset together with the window, and RefreshGoods shows
            // it again.
            if (_m_wContainer != null)
            {
                _m_wContainer.hideWnd();
            }
        }

        protected override void _onReset()
        {
            if (_m_wContainer != null)
            {
                _m_wContainer.resetWnd();
            }
        }

        protected override void _onDiscard()
        {
            if (_m_wContainer != null)
            {
                _m_wContainer.discard();
                _m_wContainer = null;
            }
            if (_m_wCurrency != null)
            {
                _m_wCurrency.discard();
                _m_wCurrency = null;
            }
        }

        /// <summary>
        /// 打开某一商店
        /// </summary>
        public void OpenWindow(EnumShopType _shopType)
        {
            _m_eShopType = _shopType;
            showWnd();
        }

        /// <summary>
        /// Unlisted shop types, HeroShop included, map to the hero toggle.
        /// </summary>
        private UnityEngine.UI.Toggle _toggleOf(EnumShopType _shopType)
        {
            switch (_shopType)
            {
                case EnumShopType.GuildShop: return wnd.tgGuild;
                case EnumShopType.MerchantMan: return wnd.tgMerchantman;
                case EnumShopType.Mystery: return wnd.tgMystery;
            }
            return wnd.tgHero;
        }

        private void OnClickClose(GameObject _go)
        {
            OnReturn();
        }

        /// <summary>打开商店货币的获取途径</summary>
        private void OnClickCurrency(GameObject _go)
        {
            // Does nothing when the current shop has no goods.
            if (_m_iCurrencyId != 0)
            {
                GUIWndSource.instance.OpenWnd(_m_iCurrencyId);
            }
        }

        /// <summary>只处理打开的页签（关掉的页签也会发一次事件）</summary>
        private void OnToggle(bool _isOn, EnumShopType _shopType)
        {
            if (!_isOn)
            {
                return;
            }
            _m_eShopType = _shopType;
            // If the window is not shown, only the shop type is stored and _onShowWnd draws it
            // later.
            if (isShow)
            {
                RefreshGoods(null);
            }
        }

        /// <summary>
        /// 列出所选商店的商品；商店货币取第一件商品的价格货币，没有商品时不显示货币
        /// </summary>
        private void RefreshGoods(object _obj)
        {
            List<GoodsInfo> _t_goods = Singleton<ShopMgr>.instance.GetGoodsList(_m_eShopType);
            _m_wContainer.showWnd();
            _m_wContainer.RefreshContainer(_t_goods);
            // Only the first goods' currency is used: if later goods are priced in another
            // currency, the first one is still shown.
            _m_iCurrencyId = _t_goods.Count > 0 ? _t_goods[0].currencyId : 0;
            ALUGUICommon.setGameObjEnable(wnd.goCurrency, _m_iCurrencyId != 0);
            // The icon is set only when a currency exists; otherwise the area is hidden and the
            // old texture stays on the sprite.
            if (_m_iCurrencyId != 0 && _m_wCurrency != null)
            {
                Item _t_item = ItemTable.ItemsByKey(_m_iCurrencyId);
                _m_wCurrency.setTexture(_t_item.Icon(0).Value.MainId, _t_item.Icon(0).Value.SubId);
            }
            RefreshCurrency(null);
        }

        private void RefreshCurrency(object _obj)
        {
            if (_m_iCurrencyId != 0)
            {
                // The held count is formatted by UintConversionReal before it is displayed.
                ALUGUICommon.setLabelTxt(wnd.txtCurrency, StringUtil.UintConversionReal(Singleton<ItemMgr>.instance.GetItemCount(_m_iCurrencyId)));
            }
        }

        /// <summary>商品与限购每日重置：显示到下一次重置的时间</summary>
        private void RefreshTime(object _obj)
        {
            // Gives the seconds until the next daily reset, such as 3725 an hour before. A
            // negative delta after the reset time is shown as 0.
            int _t_seconds = (int)TimeUtil.GetDeltaTimeInSeconds(TimeUtil.GetNextResetTimeByClient(), TimeUtil.GetCurrentTimeByClient());
            ALUGUICommon.setLabelTxt(wnd.txtTime, TimeUtil.ConvertSecondsToStringByActivity(_t_seconds > 0 ? _t_seconds : 0, false));
        }
    }
}
