/*
 * Lets the player choose how many units of one goods to buy. The input field, slider and plus and
 * minus buttons all go through SetNum, which clamps the number, syncs the other controls without
 * re-firing their events, and shows total amount and total price. OpenWindow stores the goods and
 * the use-after-buy flag, then shows the window, and _onShowWnd works out the maximum units. Buy
 * checks the total price against the held currency, sends the purchase through the shop manager
 * and closes.
 */
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// 商品购买：选择份数（输入、滑条、加减按钮），显示总数量与总价，货币够时购买
    /// </summary>
    public class GUIWndRechargeShopItemUse : SLGBasicUIWnd<GUIWndRechargeShopItemUse, GUIMonoRechargeShopItemUse>
    {
        private GoodsInfo _m_vGoodsInfo;
        /// <summary>买后立即使用</summary>
        private bool _m_bIsUse;
        /// <summary>
        /// The chosen number of units, kept between 1 and _m_iMaxNum by SetNum.
        /// </summary>
        private int _m_iNum = 1;
        /// <summary>
        /// Upper bound on the units, recomputed every time the window shows.
        /// </summary>
        private int _m_iMaxNum = 1;
        private GUIWndBackpackItem _m_wItem;
        private WCGGuiWndSprite _m_wCost;

        public GUIWndRechargeShopItemUse() : base(EALUIWndLayer.ADDITION)
        {
        }

        protected override string _monoAssetPath { get { return GUIMonoRechargeShopItemUse.assetPath; } }
        protected override string _monoObjName { get { return GUIMonoRechargeShopItemUse.objName; } }
        protected override ALResourceCore _resourceCore { get { return SLGGameResModule.instance; } }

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
            if (wnd.imgCost != null)
            {
                _m_wCost = new WCGGuiWndSprite(wnd.imgCost);
            }
            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
            ALUGUICommon.combineBtnClick(wnd.btnAdd, OnClickAdd);
            ALUGUICommon.combineBtnClick(wnd.btnReduce, OnClickReduce);
            ALUGUICommon.combineBtnClick(wnd.btnBuy, OnClickBuy);
            if (wnd.slider != null)
            {
                // Whole numbers let the slider value convert to a unit count with no fraction.
                wnd.slider.wholeNumbers = true;
                wnd.slider.onValueChanged.AddListener(OnSliderChanged);
            }
            if (wnd.inputText != null)
            {
                // Typing is limited to integers, but OnInputEnd still parses because the text can
                // be left empty or hold only a sign.
                wnd.inputText.contentType = InputField.ContentType.IntegerNumber;
                wnd.inputText.onEndEdit.AddListener(OnInputEnd);
            }
        }

        protected override void _onShowWnd()
        {
            // Nothing is drawn unless OpenWindow has set the goods.
            if (_m_vGoodsInfo == null)
            {
                return;
            }
            Item _t_currency = ItemTable.ItemsByKey(_m_vGoodsInfo.currencyId);
            if (_m_wCost != null)
            {
                _m_wCost.setTexture(_t_currency.Icon(0).Value.MainId, _t_currency.Icon(0).Value.SubId);
            }
            if (_m_wItem != null)
            {
                _m_wItem.SetItemData(_m_vGoodsInfo, true, true);
            }
            ALUGUICommon.setLabelTxt(wnd.txtDec, SLGLanguageSqlite.instance.GetLanguage(_m_vGoodsInfo.itemRef.Des));

            // 限购的最多买剩余次数；不限购的最多买货币够买的份数（至少一份）
            if (_m_vGoodsInfo.GetMaxLimitTimes() > 0)
            {
                // For limited goods the maximum is the remaining purchases: a limit of 5 with 2
                // bought allows up to 3. If the limit is used up, the maximum is still 1.
                _m_iMaxNum = Mathf.Max(1, _m_vGoodsInfo.GetMaxLimitTimes() - _m_vGoodsInfo.purchaseTimes);
            }
            else if (_m_vGoodsInfo.GetCurrencyNum() > 0)
            {
                // For unlimited goods the maximum is held currency divided by unit price, in whole
                // units: 250 held at 100 each allows 2. Holding less than one price still allows
                // 1, which the buy check then rejects.
                _m_iMaxNum = Mathf.Max(1, Singleton<ItemMgr>.instance.GetItemCount(_m_vGoodsInfo.currencyId) / _m_vGoodsInfo.GetCurrencyNum());
            }
            else
            {
                // Goods with no price fall back to a single unit.
                _m_iMaxNum = 1;
            }
            if (wnd.slider != null)
            {
                // The slider range is set before SetNum, so the value set there fits the new
                // bounds.
                wnd.slider.minValue = 1;
                wnd.slider.maxValue = _m_iMaxNum;
            }
            // Every showing starts at one unit.
            SetNum(1);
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
        }

        protected override void _onDiscard()
        {
            if (_m_wItem != null)
            {
                _m_wItem.discard();
                _m_wItem = null;
            }
            if (_m_wCost != null)
            {
                _m_wCost.discard();
                _m_wCost = null;
            }
        }

        /// <summary>
        /// 打开购买窗口：_isUse 为买后立即使用（不显示获得的道具）
        /// </summary>
        public void OpenWindow(GoodsInfo _info, bool _isUse = false)
        {
            _m_vGoodsInfo = _info;
            // Stored for OnClickBuy, which passes the flag and its negation to BuyGoods.
            _m_bIsUse = _isUse;
            showWnd();
        }

        private void OnClickClose(GameObject _go)
        {
            hideWnd();
        }

        private void OnClickAdd(GameObject _go)
        {
            // The sum may pass the maximum, but SetNum clamps it, so pressing plus at the maximum
            // leaves the number unchanged.
            SetNum(_m_iNum + 1);
        }

        private void OnClickReduce(GameObject _go)
        {
            SetNum(_m_iNum - 1);
        }

        private void OnSliderChanged(float _value)
        {
            // Slider values are whole numbers here, so the cast loses nothing.
            SetNum((int)_value);
        }

        private void OnInputEnd(string _text)
        {
            int _t_num;
            // Text that does not parse, such as an empty field, resets to one unit.
            SetNum(int.TryParse(_text, out _t_num) ? _t_num : 1);
        }

        /// <summary>
        /// 份数限制在 1 到最多份数之间，刷新输入、滑条、总数量与总价（货币不够时标红）
        /// </summary>
        private void SetNum(int _num)
        {
            // The clamp runs before the null check, so the number stays in range even with no
            // goods set. With a maximum of 3, input 7 becomes 3 and 0 becomes 1.
            _m_iNum = Mathf.Clamp(_num, 1, _m_iMaxNum);
            if (_m_vGoodsInfo == null)
            {
                return;
            }
            if (wnd.inputText != null)
            {
                // The without-notify setters keep the input and the slider from calling back into
                // SetNum.
                wnd.inputText.SetTextWithoutNotify(_m_iNum.ToString());
            }
            if (wnd.slider != null)
            {
                wnd.slider.SetValueWithoutNotify(_m_iNum);
            }
            // Total amount is units times the goods amount: 3 units of a 10-pack show 30.
            ALUGUICommon.setLabelTxt(wnd.txtTotal, _m_vGoodsInfo.count * _m_iNum);
            // Total price is units times unit price: 3 units at 100 each cost 300, and the label
            // turns red when less than 300 is held.
            int _t_cost = _m_vGoodsInfo.GetCurrencyNum() * _m_iNum;
            ALUGUICommon.setLabelTxt(wnd.txtCost, _t_cost);
            ALUGUICommon.setUIObjColor(wnd.txtCost, Singleton<ItemMgr>.instance.GetItemCount(_m_vGoodsInfo.currencyId) >= _t_cost
                ? DmConstant.DmColorGreen : DmConstant.DmColorRed);
        }

        /// <summary>
        /// 货币不够时提示去获取货币，够时购买并关闭窗口
        /// </summary>
        private void OnClickBuy(GameObject _go)
        {
            if (_m_vGoodsInfo == null)
            {
                return;
            }
            // Recomputed from the current units at click time rather than read back from the
            // label.
            int _t_cost = _m_vGoodsInfo.GetCurrencyNum() * _m_iNum;
            if (Singleton<ItemMgr>.instance.GetItemCount(_m_vGoodsInfo.currencyId) < _t_cost)
            {
                Item _t_currency = ItemTable.ItemsByKey(_m_vGoodsInfo.currencyId);
                string _t_name = SLGLanguageSqlite.instance.getLanguage(_t_currency.NameKey);
                // The obtain route is asked for the full total price, not the price of one unit.
                SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd(
                    SLGLanguageSqlite.instance.getLanguage("ConfirmLackOfResource", _t_name, _t_name),
                    delegate () { TransitionUtil.GetTargetItem(_t_currency, _t_cost); }, null, true);
                return;
            }
            // The window closes right after the purchase request is sent.
            Singleton<ShopMgr>.instance.BuyGoods(_m_vGoodsInfo.goodsId, _m_iNum, _m_bIsUse, true, !_m_bIsUse);
            hideWnd();
        }
    }
}
