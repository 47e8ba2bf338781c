/*
 * One bundle row. RefreshItem builds a fresh ItemInfo from the id, with its count taken from the
 * backpack, fills the cell and texts, and chooses which buttons to show. When the item is held,
 * Use sends a request for one, and Batch Use appears when more than one is held. When none is held
 * and a diamond price exists, Buy checks diamonds, asks for confirmation and sends a buy-and-use
 * request for one. _bindBatchUse is a partial method, so its call in init compiles to nothing when
 * the body is absent.
 */
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 一行资源包（道具）：图标、名字、说明；背包里有时可使用（多于一个时可批量使用），没有时可花钻石购买并使用
    /// </summary>
    public partial class GUIWndResBundleUseItem : _ATALBasicUISubWnd<GUIMonoResBundleUseItem>
    {
        private GUIWndBackpackItem _m_wItem;
        private ItemInfo _m_vItemInfo;

        public GUIWndResBundleUseItem(GUIMonoResBundleUseItem _wnd) : base(_wnd)
        {
        }

        protected override void _onWndInitDone()
        {
            if (null != wnd.guiMonoBackpackItem)
                _m_wItem = new GUIWndBackpackItem(wnd.guiMonoBackpackItem);
            ALUGUICommon.combineBtnClick(wnd.btnUse, OnClickUse);
            _bindBatchUse();
            ALUGUICommon.combineBtnClick(wnd.btnBuy, OnClickBuy);
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
            if (null != _m_wItem)
                _m_wItem.resetWnd();
        }

        protected override void _onDiscard()
        {
            if (null != _m_wItem)
                _m_wItem.discard();
            _m_wItem = null;
            _m_vItemInfo = null;
        }

        /// <summary>
        /// 显示一个道具，数量取背包里现有的
        /// </summary>
        public void RefreshItem(int _itemId)
        {
            // A new ItemInfo is built on every refresh, so count is the backpack count at that
            // moment. The row changes again only when the container refreshes it.
            _m_vItemInfo = new ItemInfo(_itemId);
            if (null != _m_wItem)
                _m_wItem.SetItemData(_m_vItemInfo, false, true);

            ALUGUICommon.setLabelTxt(wnd.txtName, TransitionUtil.GetQualityString(_m_vItemInfo.itemRef.Quality, SLGLanguageSqlite.instance.GetLanguage(_m_vItemInfo.itemRef.NameKey)));
            ALUGUICommon.setLabelTxt(wnd.txtDes, SLGLanguageSqlite.instance.GetLanguage(_m_vItemInfo.itemRef.Des));

            int _t_price = _m_vItemInfo.itemRef.DiamondPrice;
            bool _t_have = _m_vItemInfo.count > 0;
            ALUGUICommon.setGameObjEnable(wnd.btnUse, _t_have);
            ALUGUICommon.setGameObjEnable(wnd.btnBatchUse, _m_vItemInfo.count > 1);
            // Buy and its price show only when none is held and DiamondPrice is above 0. For
            // example, count 0 at price 50 shows Buy; count 2 shows Use and Batch Use instead.
            ALUGUICommon.setGameObjEnable(wnd.btnBuy, !_t_have && _t_price > 0);
            ALUGUICommon.setGameObjEnable(wnd.txtCost, !_t_have && _t_price > 0);
            // 钻石（道具 id 1）不够时价格标红
            ALUGUICommon.setLabelTxt(wnd.txtCost, Singleton<ItemMgr>.instance.GetStringNeedItemCount(1, _t_price));
        }

        /// <summary>使用一个</summary>
        private void OnClickUse(GameObject _go)
        {
            if (null == _m_vItemInfo || _m_vItemInfo.count <= 0)
                return;
            // This sends a request for one and does not change the stored count; the row shows a
            // new count only after its next RefreshItem.
            WCGGSClientListener.instance.sendMesByLog(GCWriter_006_001_ItemUse.make_006_001_ItemUse(_m_vItemInfo.itemRef.Id, 1));
        }

        /// <summary>
        /// 批量使用按钮的绑定（GUIWndResBundleUseItem.Batch.cs，与批量使用窗口一起进入构建）
        /// </summary>
        partial void _bindBatchUse();

        /// <summary>花钻石买一个并使用；钻石不够时提示</summary>
        private void OnClickBuy(GameObject _go)
        {
            if (null == _m_vItemInfo)
                return;
            int _t_price = _m_vItemInfo.itemRef.DiamondPrice;
            // Diamonds are read at click time rather than at refresh, and a balance exactly equal
            // to the price passes.
            if (Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Diamond) < _t_price)
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("ConfirmLackOfDiamond"));
                return;
            }
            // Id and name are copied to locals so the confirm callback acts on this item, even if
            // the row is refreshed with another id before the player confirms.
            int _t_itemId = _m_vItemInfo.itemRef.Id;
            string _t_name = SLGLanguageSqlite.instance.GetLanguage(_m_vItemInfo.itemRef.NameKey);
            SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd(
                SLGLanguageSqlite.instance.getLanguage("BuyAndUse", _t_price, _t_name),
                () => { WCGGSClientListener.instance.sendMesByLog(GCWriter_006_002_ItemBuyToUse.make_006_002_ItemBuyToUse(_t_itemId, 1)); },
                null, true);
        }
    }
}
