/*
 * Lets the player choose how many of one held item to sell, shows the gold that count would earn,
 * and sends the sale. OpenWnd stores the item and sets the selector's maximum to the backpack
 * count. On show, or at once if the window is already open, _refresh fills the item cell and calls
 * the selector's Refresh. That Refresh calls _refreshSellGold through onCountRefresh. The sell
 * button sends the item id and the chosen count, then hides the window.
 */
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 批量出售一种物品：滑条与加减按钮选择数量（1 到持有数），显示得到的金币（物品的 Price 乘数量），
    /// 出售经 006_005 发出（数量的选择见 ItemCountSelector）
    /// </summary>
    public class GUIWndResBundleBatchSell : SLGBasicUIWnd<GUIWndResBundleBatchSell, GUIMonoResBundleBatchSell>
    {
        private GUIWndBackpackItem _m_wItem;
        private ItemInfo _m_vItem;
        private ItemCountSelector _m_count = new ItemCountSelector();

        public GUIWndResBundleBatchSell()
            : base(EALUIWndLayer.NORMAL)
        {
        }

        protected override string _monoAssetPath { get { return GUIMonoResBundleBatchSell.assetPath; } }
        protected override string _monoObjName { get { return GUIMonoResBundleBatchSell.objName; } }
        protected override ALResourceCore _resourceCore { get { return SLGGameResModule.instance; } }

        protected override void _onWndInitDone()
        {
            if (null != wnd.itemDetail)
                _m_wItem = new GUIWndBackpackItem(wnd.itemDetail);
            ALUGUICommon.combineBtnClick(wnd.btnClose, _onClickClose);
            ALUGUICommon.combineBtnClick(wnd.btnSell, _onClickSell);
            // The selector calls this after every count change, whether from the slider, the
            // buttons or Refresh, so the gold label always follows the count.
            _m_count.onCountRefresh = _refreshSellGold;
            _m_count.Init(wnd.sliderUse, wnd.btnReduce, wnd.btnAdd, wnd.btnSell, wnd.txtCurNum, wnd.txtMaxNum);
        }

        protected override void _onShowWnd()
        {
            _refresh();
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
            if (null != _m_wItem)
                _m_wItem.discard();
            _m_wItem = null;
            _m_vItem = null;
        }

        public void OpenWnd(ItemInfo _info)
        {
            if (null == _info)
                return;
            _m_vItem = _info;
            // SetMax only stores numbers, so it works before the view exists. A count of 0 selects
            // 0, which keeps the sell button disabled and makes _onClickSell return.
            _m_count.SetMax(Singleton<ItemMgr>.instance.GetItemCount(_info.itemRef.Id));
            // An open window is refreshed in place; otherwise showing it runs _refresh through
            // _onShowWnd.
            if (isShow)
                _refresh();
            else
                showWnd();
        }

        private void _refresh()
        {
            if (null == _m_vItem)
                return;
            if (null != _m_wItem)
                _m_wItem.SetItemData(_m_vItem, true, false);
            _m_count.Refresh();
        }

        /// <summary>
        /// 得到的金币：物品的 Price 乘数量
        /// </summary>
        private void _refreshSellGold()
        {
            // Price is widened to long before multiplying. For example, 50000 × 60000 =
            // 3,000,000,000 stays correct, where an int product would wrap.
            ALUGUICommon.setLabelTxt(wnd.txtSellGold, StringUtil.UintConversion((long)_m_vItem.itemRef.Price * _m_count.Count));
        }

        private void _onClickSell(GameObject _go)
        {
            // Count is 0 only when the backpack held none of the item when the window was opened.
            if (_m_count.Count <= 0)
                return;
            WCGGSClientListener.instance.sendMesByLog(GCWriter_006_005_ItemSell.make_006_005_ItemSell(_m_vItem.itemRef.Id, _m_count.Count));
            hideWnd();
        }

        private void _onClickClose(GameObject _go)
        {
            hideWnd();
        }
    }
}
