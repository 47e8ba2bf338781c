/*
 * Lists the resource bundles for one resource type and keeps the list current. OpenWindow stores
 * the type and the needed amount, then shows the window. RefreshWnd runs on show, on each
 * UPDATE_NOTICE while shown, and on a tab switch. It fills either the have/need panel (when a need
 * is given) or the five resource tabs. It then rebuilds the bundle id list, sorted by quantity,
 * and hands it to the container, which shows one row per id.
 */
using GarvaFen;
using System.Collections.Generic;
using SLGGame.RefData;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// 资源包使用：某类资源的资源包（ResBundle 表）列表，可使用、批量使用或购买；
    /// 打开时给了需要的数量就显示现有/需要，否则显示五种基础资源的切换页（现有的资源与背包里资源包的总量）
    /// </summary>
    public class GUIWndResBundleUse : SLGBasicUIWnd<GUIWndResBundleUse, GUIMonoResBundleUse>
    {
        private GUIWndResBundleUseContainer _m_wContainer;
        private WCGGuiWndSprite _m_wResIcon;
        private EnumItemType _m_eType;
        private int _m_iNeed;
        /// <summary>
        /// Reused buffer of bundle ids handed to the container; it is cleared and refilled on every
        /// RefreshWnd.
        /// </summary>
        private List<int> _m_lBundleIds = new List<int>();

        public GUIWndResBundleUse() : base(EALUIWndLayer.NORMAL)
        {
        }

        protected override string _monoAssetPath { get { return GUIMonoResBundleUse.assetPath; } }
        protected override string _monoObjName { get { return GUIMonoResBundleUse.objName; } }
        protected override ALResourceCore _resourceCore { get { return SLGGameResModule.instance; } }

        protected override void _onWndInitDone()
        {
            if (null != wnd.ResBundleUseContainerMono)
                _m_wContainer = new GUIWndResBundleUseContainer(wnd.ResBundleUseContainerMono);
            if (null != wnd.imgIcon)
                _m_wResIcon = new WCGGuiWndSprite(wnd.imgIcon);
            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
            _bindToggle(wnd.tgGold, EnumItemType.Gold);
            _bindToggle(wnd.tgWood, EnumItemType.Wood);
            _bindToggle(wnd.tgStone, EnumItemType.Stone);
            _bindToggle(wnd.tgIron, EnumItemType.Iron);
            _bindToggle(wnd.tgGrain, EnumItemType.Grain);
        }

        protected override void _onShowWnd()
        {
            // The listener is registered only while the window is shown and removed in _onHideWnd,
            // so resource changes refresh a visible window only.
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_NOTICE, OnUpdateNotice);
            if (null != _m_wContainer)
                _m_wContainer.showWnd();
            RefreshWnd();
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_NOTICE, OnUpdateNotice);
        }

        protected override void _onReset()
        {
            if (null != _m_wContainer)
                _m_wContainer.resetWnd();
        }

        protected override void _onDiscard()
        {
            if (null != _m_wContainer)
                _m_wContainer.discard();
            _m_wContainer = null;
            if (null != _m_wResIcon)
                _m_wResIcon.discard();
            _m_wResIcon = null;
        }

        /// <summary>
        /// 打开某类资源的资源包；_need 大于 0 时显示现有/需要
        /// </summary>
        public void OpenWindow(EnumItemType _type, int _need = 0)
        {
            _m_eType = _type;
            _m_iNeed = _need;
            // _m_iNeed stays until the next OpenWindow, so opening with the default of 0 returns
            // the window to tab mode.
            showWnd();
        }

        private void _bindToggle(Toggle _toggle, EnumItemType _type)
        {
            if (null == _toggle)
                return;
            // The listener also fires when _refreshToggle sets isOn. The checks for off events and
            // for the current type make those calls return instead of re-entering RefreshWnd.
            _toggle.onValueChanged.AddListener((bool _isOn) =>
            {
                if (!_isOn || _m_eType == _type)
                    return;
                _m_eType = _type;
                RefreshWnd();
            });
        }

        private void OnClickClose(GameObject _go)
        {
            hideWnd();
        }

        private void OnUpdateNotice(object _obj)
        {
            RefreshWnd();
        }

        private void RefreshWnd()
        {
            // A need above 0 shows the have/need panel and hides the tabs; 0 or below shows the
            // tabs.
            bool _t_showNeed = _m_iNeed > 0;
            ALUGUICommon.setGameObjEnable(wnd.goShowRes, _t_showNeed);
            ALUGUICommon.setGameObjEnable(wnd.goToggle, !_t_showNeed);
            if (_t_showNeed)
            {
                int _t_have = Singleton<CurrencyMgr>.instance.GetItemAllValue(_m_eType);
                ALUGUICommon.setLabelTxt(wnd.txtHaveRes, StringUtil.UintConversionReal(_t_have));
                // The need turns red only when the amount held is below it. Having 800 of a 1000
                // need shows a red 1000; having exactly 1000 shows it plain.
                ALUGUICommon.setLabelTxt(wnd.txtCostRes, _t_have >= _m_iNeed
                    ? StringUtil.UintConversionReal(_m_iNeed)
                    : StringUtil.StringBuild(DmConstant.DmColorStringRed, StringUtil.UintConversionReal(_m_iNeed), DmConstant.DmColorEnd));
                int _t_itemId = Singleton<ItemMgr>.instance.GetItemID(_m_eType);
                // Item id 0 means no item is mapped for this type, and the icon is left as it was.
                if (null != _m_wResIcon && _t_itemId != 0)
                {
                    Item _t_item = ItemTable.ItemsByKey(_t_itemId);
                    if (_t_item.IconLength > 0)
                        _m_wResIcon.setTexture(_t_item.Icon(0).Value.MainId, _t_item.Icon(0).Value.SubId);
                }
            }
            else
            {
                _refreshToggle(wnd.tgGold, wnd.goldNumTxt1, wnd.goldNumTxt2, EnumItemType.Gold);
                _refreshToggle(wnd.tgWood, wnd.woodNumTxt1, wnd.woodNumTxt2, EnumItemType.Wood);
                _refreshToggle(wnd.tgStone, wnd.stoneNumTxt1, wnd.stoneNumTxt2, EnumItemType.Stone);
                _refreshToggle(wnd.tgIron, wnd.ironNumTxt1, wnd.ironNumTxt2, EnumItemType.Iron);
                _refreshToggle(wnd.tgGrain, wnd.grainNumTxt1, wnd.grainNumTxt2, EnumItemType.Grain);
            }

            // Ids are added in the order _getBundles returns, smallest quantity first, so the
            // container rows follow that order.
            _m_lBundleIds.Clear();
            List<ResBundle> _t_bundles = _getBundles(_m_eType);
            for (int i = 0; i < _t_bundles.Count; i++)
                _m_lBundleIds.Add(_t_bundles[i].Id);
            if (null != _m_wContainer)
                _m_wContainer.RefreshItem(_m_lBundleIds);
        }

        /// <summary>
        /// 一种基础资源的页签：现有的数量与背包里这类资源包能给的总量
        /// </summary>
        private void _refreshToggle(Toggle _toggle, Text _txtHave, Text _txtBundle, EnumItemType _type)
        {
            // Setting isOn fires the tab listener, which returns at once here because the type is
            // already current or the event is an off event.
            if (null != _toggle)
                _toggle.isOn = _m_eType == _type;
            ALUGUICommon.setLabelTxt(_txtHave, StringUtil.UintConversionReal(Singleton<CurrencyMgr>.instance.GetItemAllValue(_type)));
            // The total is each bundle's quantity times the number held, summed in long. Bundles
            // of 1000 held ×3 and of 10000 held ×2 give 23000.
            long _t_total = 0;
            List<ResBundle> _t_bundles = _getBundles(_type);
            for (int i = 0; i < _t_bundles.Count; i++)
                _t_total += (long)_t_bundles[i].Quantity * Singleton<ItemMgr>.instance.GetItemCount(_t_bundles[i].Id);
            ALUGUICommon.setLabelTxt(_txtBundle, StringUtil.UintConversionReal(_t_total));
        }

        /// <summary>
        /// 给这类资源的资源包，按每包的数量从小到大
        /// </summary>
        private static List<ResBundle> _getBundles(EnumItemType _type)
        {
            List<ResBundle> _t_list = new List<ResBundle>();
            for (int i = 0; i < ResBundleTable.Count; i++)
            {
                ResBundle _t_bundle = ResBundleTable.ResBundles(i);
                if (_t_bundle.ItemType == _type)
                    _t_list.Add(_t_bundle);
            }
            // List.Sort is not stable, so bundles with equal Quantity may come out in any order.
            _t_list.Sort((ResBundle _a, ResBundle _b) => _a.Quantity.CompareTo(_b.Quantity));
            return _t_list;
        }
    }
}
