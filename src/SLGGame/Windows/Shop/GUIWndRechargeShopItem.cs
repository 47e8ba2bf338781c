/*
 * Fills one cell of the diamond shop grid from a GoodsInfo. It shows the goods item view, the
 * price currency's icon, description, amount and today's purchase limit. The price is coloured
 * green or red by whether the player holds enough of that currency. Buy checks the currency again
 * at click time: when short, a confirm dialog offers a way to obtain it; otherwise the quantity
 * purchase window opens for these goods.
 */
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// 钻石商店的一件商品：道具、说明、数量、今日限购、价格（够不够用颜色标出）、已售完
    /// </summary>
    public class GUIWndRechargeShopItem : _ATALUGUIBasicGridItemWnd<GUIMonoRechargeShopItem>
    {
        /// <summary>
        /// The item view and the currency sprite are optional parts of the prefab. Each is created
        /// only if present, and every later use checks it for null.
        /// </summary>
        private GUIWndBackpackItem _m_wItem;
        private WCGGuiWndSprite _m_wCurrency;
        private GoodsInfo _m_vGoodsInfo;

        public GUIWndRechargeShopItem(GUIMonoRechargeShopItem _wnd) : base(_wnd)
        {
        }

        protected override void _onWndInitDone()
        {
            if (null == wnd)
            {
                return;
            }
            if (wnd.monoItem != null)
            {
                _m_wItem = new GUIWndBackpackItem(wnd.monoItem);
            }
            if (wnd.imgCurrency != null)
            {
                _m_wCurrency = new WCGGuiWndSprite(wnd.imgCurrency);
            }
            ALUGUICommon.combineBtnClick(wnd.btnBuy, OnClickBuy);
            ALUGUICommon.combineBtnClick(wnd.btnView, OnClickView);
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
            if (_m_wItem != null)
            {
                _m_wItem.resetWnd();
            }
            if (_m_wCurrency != null)
            {
                _m_wCurrency.discardTexture();
            }
        }

        protected override void _onDiscard()
        {
            if (_m_wItem != null)
            {
                _m_wItem.discard();
                _m_wItem = null;
            }
            if (_m_wCurrency != null)
            {
                _m_wCurrency.discard();
                _m_wCurrency = null;
            }
        }

        private void OnClickView(GameObject _go)
        {
            // Shows the tooltip for the goods last passed to RefreshItem.
            ItemToolTips.instance.ShowItemTips(wnd.btnView, UGUISide.Top, _m_vGoodsInfo);
        }

        /// <summary>
        /// 钻石不够时提示去获取，够时打开购买窗口
        /// </summary>
        private void OnClickBuy(GameObject _go)
        {
            if (_m_vGoodsInfo == null)
            {
                return;
            }
            // Compares the held currency with the price of a single unit, so being able to afford
            // one unit is enough to open the quantity window.
            if (Singleton<ItemMgr>.instance.GetItemCount(_m_vGoodsInfo.currencyId) < _m_vGoodsInfo.GetCurrencyNum())
            {
                Item _t_currency = ItemTable.ItemsByKey(_m_vGoodsInfo.currencyId);
                string _t_name = SLGLanguageSqlite.instance.getLanguage(_t_currency.NameKey);
                // The dialog's callback leads to obtaining the currency and asks for the price of
                // one unit.
                SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd(
                    SLGLanguageSqlite.instance.getLanguage("ConfirmLackOfResource", _t_name, _t_name),
                    delegate () { TransitionUtil.GetTargetItem(_t_currency, _m_vGoodsInfo.GetCurrencyNum()); }, null, true);
                return;
            }
            SLGBasicUIWnd<GUIWndRechargeShopItemUse, GUIMonoRechargeShopItemUse>.instance.OpenWindow(_m_vGoodsInfo);
        }

        public void RefreshItem(GoodsInfo _info)
        {
            _m_vGoodsInfo = _info;
            // Icon(0) is read with no length check, so every price currency item must have at
            // least one icon.
            Item _t_currency = ItemTable.ItemsByKey(_info.currencyId);
            if (_m_wCurrency != null)
            {
                _m_wCurrency.setTexture(_t_currency.Icon(0).Value.MainId, _t_currency.Icon(0).Value.SubId);
            }
            if (_m_wItem != null)
            {
                _m_wItem.SetItemData(_info, true, true);
            }
            ALUGUICommon.setLabelTxt(wnd.txtDes, SLGLanguageSqlite.instance.GetLanguage(_info.itemRef.Des));
            ALUGUICommon.setLabelTxt(wnd.txtItemNum, _info.count);
            // This cell always hides these two markers.
            ALUGUICommon.setGameObjEnable(wnd.goGoods, false);
            ALUGUICommon.setGameObjEnable(wnd.goSign, false);
            ALUGUICommon.setLabelTxt(wnd.txtCurrency, _info.GetCurrencyNum());
            // Green when the held amount is at least the price: 100 held against a price of 100 is
            // green, while 99 is red.
            ALUGUICommon.setUIObjColor(wnd.txtCurrency, Singleton<ItemMgr>.instance.GetItemCount(_info.currencyId) >= _info.GetCurrencyNum()
                ? DmConstant.DmColorGreen : DmConstant.DmColorRed);

            // 今日限购：剩余/上限，限购为 0 的不显示
            ALUGUICommon.setGameObjEnable(wnd.goLimitTimes, _info.GetMaxLimitTimes() > 0);
            // The text is built even when the row is hidden. With a limit of 5 and 2 bought, it
            // reads 3/5 after the localized prefix.
            ALUGUICommon.setLabelTxt(wnd.txtLimitTimes, StringUtil.StringBuild(SLGLanguageSqlite.instance.getLanguage("ShoplimitBuy_Today"),
                _info.GetMaxLimitTimes() - _info.purchaseTimes, "/", _info.GetMaxLimitTimes()));
            // Only limited goods can sell out. With a limit of 5 and 5 bought, the buy button
            // hides and the purchased mark shows; goods with limit 0 never sell out.
            bool _t_isPurchased = _info.GetMaxLimitTimes() > 0 && _info.purchaseTimes >= _info.GetMaxLimitTimes();
            ALUGUICommon.setGameObjEnable(wnd.btnBuy, !_t_isPurchased);
            ALUGUICommon.setGameObjEnable(wnd.goPurchased, _t_isPurchased);
        }
    }
}
