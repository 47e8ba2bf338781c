/*
 * One halo icon in a list. InitializeInfo stores the halo, sets its icon and grays it unless its
 * id is in the active list. When the item is selectable, InitializeInfo also subscribes to
 * UPDATE_HALO_SELECTCHG. A click sends this item's HaloDoc with that message, and each subscribed
 * item lights its marker when the sent id equals its own. The subscription ends when the item is
 * hidden.
 */
using UnityEngine;
using System.Collections.Generic;
using GarvaFen;
using SLGGame.RefData;

namespace SLGGame
{
	public class GUIWndHaloItem : _ATALBasicUISubWnd<GUIMonoHaloItem>
	{
        private WCGGuiWndSprite _m_HaloIcon = null;
        private HaloDoc _m_Halo;
		public GUIWndHaloItem(GUIMonoHaloItem _wnd) : base(_wnd) {}

		#region override
		protected override void _onWndInitDone()
		{
            _m_HaloIcon = new WCGGuiWndSprite(wnd.imgHalo);
            ALUGUICommon.combineBtnClick(wnd.btnHaloItem.gameObject, BtnHaloItemOnClick);
		}

		protected override void _onShowWnd()
		{
			
		}
        private void BtnHaloItemOnClick(GameObject _go)
        {
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_HALO_SELECTCHG, _m_Halo);
        }
        public void InitializeInfo(HaloDoc _halo, List<int> _haloList,bool _canSelect=false)
        {
            _m_Halo = _halo;
            _m_HaloIcon.setTexture(_halo.HaloIcon.Value.MainId, _halo.HaloIcon.Value.SubId);
            RefreshActivate(_haloList);
            if (_canSelect)
            {
                // Unregistering first means a repeated InitializeInfo call does not depend on
                // RegisterMsg ignoring a handler already present.
                SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_HALO_SELECTCHG, UpdateHaloSelectchg);
                SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_HALO_SELECTCHG, UpdateHaloSelectchg);

                // Id 1 starts selected, which is the same halo GUIWndHaloOverview.ShowWnd loads by
                // key 1.
                ALUGUICommon.setGameObjEnable(wnd.goSelect, _m_Halo.Id == 1);
            }

        }

        private void UpdateHaloSelectchg(object _objs)
        {
            // The payload must be a HaloDoc, and _m_Halo must already be set by InitializeInfo.
            HaloDoc _halo = (HaloDoc)_objs;
            ALUGUICommon.setGameObjEnable(wnd.goSelect, _halo.Id == _m_Halo.Id);
        }
        /// <summary>
        /// Can be called alone to regray the icon after the active list changes. It requires
        /// _m_Halo from an earlier InitializeInfo.
        /// </summary>
        public void RefreshActivate(List<int> _haloList)
        {
            bool _isActivate = _haloList.Contains(_m_Halo.Id);
            if (_isActivate)
            {
                SLGGameCommonInfo.disgrayImage(wnd.imgHalo);
            }
            else {
                SLGGameCommonInfo.grayImage(wnd.imgHalo);
            }
        }
		protected override void _onHideWnd()
		{
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_HALO_SELECTCHG, UpdateHaloSelectchg);
        }

		protected override void _onDiscard()
		{
            if (_m_HaloIcon != null)
            {
                _m_HaloIcon.discard();
                _m_HaloIcon = null;
            }
		}

		protected override void _onReset()
		{
            if (_m_HaloIcon != null)
            {
                _m_HaloIcon.discardShowTexture();
            }
		}
		#endregion
	}
}
