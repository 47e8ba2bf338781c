/*
 * Turns a backpack item cell into an equipment cell. GUIWndBackpackItem draws the icon, quality
 * and level and forwards its clicks here, while this class adds the worn marks and the selection
 * frame. SetDataInfo stores the usage context before the item, because the worn marks computed in
 * SetItemData depend on it. A null item resets the cell to empty.
 */
using System;
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 装备格：背包道具格的显示（图标、品质、等级）加上已穿戴标记与选中框
    /// 点击时交给 _m_dClickItemDelegate，并发出 UPDATE_HERO_EQUIP_DETAIL（带本格）让详情界面显示这件装备
    /// </summary>
    public class GUIWndEquipInfoItem : _ATALUGUIBasicGridItemWnd<GUIMonoEquipInfoItem>
    {
        //道具格的显示部分
        private GUIWndBackpackItem _m_wItem;
        /// <summary>
        /// Both Info and ItemData return this field.
        /// </summary>
        private EquipmentInfo _m_info;
        /// <summary>
        /// Usage context given to SetDataInfo; calling SetItemData alone keeps the previous one.
        /// </summary>
        private EquipUsageType _m_usageType;

        /// <summary>
        /// Called with this cell on click, before the detail message is sent.
        /// </summary>
        public Action<GUIWndEquipInfoItem> _m_dClickItemDelegate;

        public GUIWndEquipInfoItem(GUIMonoEquipInfoItem _wnd)
            : base(_wnd)
        {
        }

        /// <summary>显示的装备（空格为 null）</summary>
        public EquipmentInfo Info
        {
            get { return _m_info; }
        }

        public ItemInfo ItemData
        {
            get { return _m_info; }
        }

        protected override void _onWndInitDone()
        {
            _m_wItem = new GUIWndBackpackItem(wnd);
            // The inner cell's click is rerouted so every click goes through _onClickItem.
            _m_wItem._m_dClickItemDelegate = _onClickItem;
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
            // Reset clears the item and both worn marks but leaves the selection frame, which
            // SetDataInfo turns off separately for empty cells.
            _m_info = null;
            _setMarks(false, false);
        }

        protected override void _onDiscard()
        {
            if (null != _m_wItem)
                _m_wItem.discard();
            _m_wItem = null;
            _m_info = null;
            _m_dClickItemDelegate = null;
        }

        /// <summary>
        /// 显示装备 _info（null 为空格），_usageType 为装备格所在的用途
        /// </summary>
        public void SetDataInfo(EquipmentInfo _info, EquipUsageType _usageType)
        {
            // Stored even for a null item, so a later SetItemData uses this context.
            _m_usageType = _usageType;
            if (null == _info)
            {
                _onReset();
                ALUGUICommon.setGameObjEnable(wnd.goSelectFrame, false);
                return;
            }
            SetItemData(_info);
        }

        /// <summary>
        /// 显示装备 _info
        /// </summary>
        public void SetItemData(EquipmentInfo _info)
        {
            // A null item is ignored here and leaves the cell as it was; only SetDataInfo empties
            // a cell.
            if (null == _info)
                return;
            _m_info = _info;
            if (null != _m_wItem)
            {
                _m_wItem.showWnd();
                _m_wItem.SetItemData(new ItemReward(_info));
            }
            //已穿戴：英雄装备界面里穿在别的英雄身上的显示“他人穿戴”，其余用途显示“已穿戴”
            bool _t_worn = _info.ownerCardId > 0;
            // For example, an ownerCardId of 12 in HeroEquip turns on only goOtherWear, the same
            // item in any other usage turns on only goWear, and an ownerCardId of 0 turns both
            // off.
            _setMarks(_t_worn && _m_usageType != EquipUsageType.HeroEquip, _t_worn && _m_usageType == EquipUsageType.HeroEquip);
        }

        public void SetSelectFrame(bool _select)
        {
            ALUGUICommon.setGameObjEnable(wnd.goSelectFrame, _select);
        }

        private void _setMarks(bool _wear, bool _otherWear)
        {
            ALUGUICommon.setGameObjEnable(wnd.goWear, _wear);
            ALUGUICommon.setGameObjEnable(wnd.goOtherWear, _otherWear);
            // The self-worn and red-dot marks are always turned off here, whatever the item.
            ALUGUICommon.setGameObjEnable(wnd.goSelfWear, false);
            ALUGUICommon.setGameObjEnable(wnd.goRedIcon, false);
        }

        private void _onClickItem(GUIWndBackpackItem _item)
        {
            if (null != _m_dClickItemDelegate)
                _m_dClickItemDelegate(this);
            // The detail message is sent even when no delegate is set.
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_HERO_EQUIP_DETAIL, this);
        }
    }
}
