/*
 * Drives one resource cost row. SetInfo looks the item up in the item table, shows its icon and a
 * have/need label, toggles the enough and not-enough markers, and remembers the item type and the
 * shortfall. The add button is shown only when the player is short, and it uses those remembered
 * values to open the resource bundle window for exactly the missing amount.
 */
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 兵营招募、医院治疗的一项资源消耗：图标，"拥有/需要"，够与不够的标记；不够时加号打开该资源的补充界面
    /// </summary>
    public class GUIWndSoliderResourceItem : _ATALBasicUISubWnd<GuiMonoSoliderResourceItem>
    {
        private WCGGuiWndSprite _m_wIcon;
        private EnumItemType _m_itemType;
        /// <summary>
        /// Need minus have when short, else 0; for example, need 500 and have 320 gives 180.
        /// </summary>
        private int _m_lackNum;

        public GUIWndSoliderResourceItem(GuiMonoSoliderResourceItem _wnd) : base(_wnd)
        {
        }

        protected override void _onWndInitDone()
        {
            if (null == wnd)
                return;
            _m_wIcon = new WCGGuiWndSprite(wnd.icon);
            ALUGUICommon.combineBtnClick(wnd.addBtn, _onClickAddBtn);
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
            if (null != _m_wIcon)
                _m_wIcon.discardTexture();
        }

        protected override void _onDiscard()
        {
            if (null != _m_wIcon)
                _m_wIcon.discard();
            _m_wIcon = null;
        }

        /// <summary>
        /// 显示物品 _itemId 需要 _needNum 个；返回拥有的是否足够
        /// </summary>
        public bool SetInfo(int _itemId, int _needNum)
        {
            if (null == wnd)
                return false;
            Item _t_item = ItemTable.ItemsByKey(_itemId);
            // An item without icons leaves the icon the row showed before.
            if (_t_item.IconLength > 0)
                RefIcon.SetIcon(_m_wIcon, _t_item.Icon(0).Value.MainId, _t_item.Icon(0).Value.SubId);
            // The amount owned is looked up by the item's type, not by its id.
            int _t_have = CurrencyMgr.instance.GetItemAllValue(_t_item.ItemType);
            ALUGUICommon.setLabelTxt(wnd.num, ItemMgr.instance.GetBasicNeedCount(_t_have, _needNum));
            bool _t_enough = _t_have >= _needNum;
            _m_itemType = _t_item.ItemType;
            _m_lackNum = _t_enough ? 0 : _needNum - _t_have;
            ALUGUICommon.setGameObjEnable(wnd.trueGo, _t_enough);
            ALUGUICommon.setGameObjEnable(wnd.falseGo, !_t_enough);
            ALUGUICommon.setGameObjEnable(wnd.addBtn, !_t_enough);
            return _t_enough;
        }

        public void SetVisible(bool _visible)
        {
            ALUGUICommon.setGameObjEnable(wnd.parentGo, _visible);
        }

        private void _onClickAddBtn(GameObject _go)
        {
            // Guards against a click before SetInfo, or when nothing is missing.
            if (_m_lackNum > 0)
                SLGBasicUIWnd<GUIWndResBundleUse, GUIMonoResBundleUse>.instance.OpenWindow(_m_itemType, _m_lackNum);
        }
    }
}
