/*
 * Holds one equipment slot cell. SetItem clears the cell, stores the info and slot, fills the item
 * view and sets two markers; a click reports the stored info and slot through
 * _m_dClickItemDelegate. The Head, Body, Leg and Weapon slots check unworn equipment for that
 * slot, and the None slot checks unworn artifacts instead.
 */
using GarvaFen;
using static SLGGame.HeroModule;
using SLGGame.RefData;
using System.Collections.Generic;
using UnityEngine;

namespace SLGGame
{
    public class GUIWndSubHeroEquipSlot : _ATALBasicUISubWnd<GUIMonoSubHeroEquipSlot>
    {
        /// <summary>
        /// Null when the component has no item view; SetItem then only stores the info and slot and
        /// leaves both markers untouched.
        /// </summary>
        private GUIWndEquipInfoItem item;
        private EquipmentInfo info;
        private EnumEquipSlot slot;

        public EquipmentInfo Info
        {
            get { return info; }
        }

        public System.Action<EquipmentInfo, EnumEquipSlot> _m_dClickItemDelegate;

        public bool isShowRedIcon;

        public GUIWndSubHeroEquipSlot(GUIMonoSubHeroEquipSlot _wnd) : base(_wnd)
        {
        }

        protected override void _onWndInitDone()
        {
            if (null != wnd.monoItem)
            {
                item = new GUIWndEquipInfoItem(wnd.monoItem);
            }
            ALUGUICommon.combineBtnClick(wnd.btnClick, OnClickItem);
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
        }

        /// <summary>
        /// For an empty slot the reported info is null, and the slot still tells the listener which
        /// cell was clicked.
        /// </summary>
        private void OnClickItem(GameObject _go)
        {
            if (null != _m_dClickItemDelegate)
            {
                _m_dClickItemDelegate(info, slot);
            }
        }

        public void SetItem(EquipmentInfo _info, EnumEquipSlot _slot)
        {
            // Clears first, so that the item view and the availability marker from earlier content
            // do not remain when the new info is null.
            Clear();
            info = _info;
            slot = _slot;
            if (item != null)
            {
                if (_info != null)
					item.SetItemData(_info);
                switch (_slot)
                {
                    case EnumEquipSlot.Head:
                    case EnumEquipSlot.Body:
                    case EnumEquipSlot.Leg:
                    case EnumEquipSlot.Weapon:
                        List<EquipmentInfo> EquipsList = Singleton<ItemMgr>.instance.GetAssignEquipSlotListWithNoWear(_slot);
                        // The availability marker appears only on an empty slot when at least one
                        // unworn item exists for that slot.
                        ALUGUICommon.setGameObjEnable(wnd.goItemExist, _info == null && EquipsList.Count > 0);
                        ALUGUICommon.setGameObjEnable(wnd.goItemRedIcon,_info != null 
													&& GUIWndHeroInfoNEW.instance.IsRecEquip(_slot));  //是否推荐装备icon开关
                        break;
                    case EnumEquipSlot.None:
                        List<EquipmentInfo> ArtifactList = Singleton<ItemMgr>.instance.GetAssignArtifactListWithNoWear();
                        ALUGUICommon.setGameObjEnable(wnd.goItemExist, _info == null && ArtifactList.Count > 0);
                        ALUGUICommon.setGameObjEnable(wnd.goItemRedIcon,_info != null 
													&& GUIWndHeroInfoNEW.instance.IsRecArtifact(GUIWndHeroInfoNEW.instance.CurHeroData.hero_id));  //是否推荐宝物icon开关
                        break;
                }
            }
        }

        /// <summary>
        /// Hides the availability marker and resets the item view, if there is one; the red icon is
        /// not touched here.
        /// </summary>
        private void Clear()
        {
            ALUGUICommon.setGameObjDisable(wnd.goItemExist);
            if (item != null)
                item.resetWnd();
        }
    }
}
