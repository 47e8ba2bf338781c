/*
 * Backs one selectable guild-flag cell, pairing a sprite wrapper for the icon with a toggle.
 * SetGuildFlagIcon sets the texture and remembers the main and sub IDs. Clicking the toggle, or
 * calling RefreshSelect, passes that ID pair to _m_dClickItemDelegate, which the owner assigns.
 */
using GarvaFen;
using UnityEngine;
using System;

using UT = UnityEngine;
using UU = UnityEngine.UI;

namespace SLGGame
{
	// # class GUIWndGuildFlagContainerItem
	public class GUIWndGuildFlagContainerItem : _ATALBasicUISubWnd<GUIMonoGuildFlagContainerItem>
	{
		public GUIWndGuildFlagContainerItem(GUIMonoGuildFlagContainerItem _wnd):
			base(_wnd)
		{}

		/// <summary>
		/// Either widget may be absent: without imgIcon there is no sprite wrapper, and without
		/// tgSelect clicks are never wired.
		/// </summary>
		protected override void _onWndInitDone()
		{
            if (null == wnd)
            {
                return;
            }

            if (null != wnd.imgIcon)
            {
                _m_wIcon = new WCGGuiWndSprite(wnd.imgIcon);
            }

            if (null != wnd.tgSelect)
            {
                ALUGUICommon.combineBtnClick(
                    wnd.tgSelect.gameObject,
                    OnClickBtnSelect);
            }
        }

		protected override void _onShowWnd()
        {
        }

		protected override void _onHideWnd()
        {
        }

		/// <summary>
		/// Only the texture is dropped here; the wrapper stays so the cell can be filled again,
		/// whereas _onDiscard discards the wrapper and clears the delegate.
		/// </summary>
		protected override void _onReset()
        {
            if (null != _m_wIcon)
            {
                _m_wIcon.discardTexture();
            }
        }

		protected override void _onDiscard()
        {
            if (null != _m_wIcon)
            {
                _m_wIcon.discard();
            }
            _m_wIcon = null;

            _m_dClickItemDelegate = null;
        }

        void OnClickBtnSelect(GameObject _go)
        {
            if (null != _m_dClickItemDelegate )
            {
                _m_dClickItemDelegate(_m_wMainID, _m_wSubID);
            }
        }

        /// <summary>
        /// The IDs are stored only when an icon wrapper exists, so without one a click reports the
        /// previous pair (0, 0 at first).
        /// </summary>
        public void SetGuildFlagIcon(int _mainID, int _subID)
        {
            if(null != _m_wIcon)
            {
                _m_wIcon.setTexture(_mainID, _subID);
                this._m_wMainID = _mainID;
                this._m_wSubID = _subID;
            }
        }

        public void SetTgGroup(UU.ToggleGroup _group)
        {
            if(wnd.tgSelect != null)
            {
                wnd.tgSelect.group = _group;
            }
        }

        /// <summary>
        /// Setting isOn does not call OnClickBtnSelect, so it is called directly to make the
        /// owner's delegate fire as if the user had clicked.
        /// </summary>
        public void RefreshSelect()
        {
            if (wnd.tgSelect != null)
            {
                wnd.tgSelect.isOn = true;
                OnClickBtnSelect(wnd.tgSelect.gameObject);
            }
        }

        WCGGuiWndSprite _m_wIcon;
        /// <summary>
        /// Set by the owner and cleared on discard; it receives (mainID, subID) from the last
        /// successful SetGuildFlagIcon.
        /// </summary>
        public Action<int, int> _m_dClickItemDelegate;
        int _m_wMainID;
        int _m_wSubID;
	} // end class GUIWndGuildFlagContainerItem
} // end namespace SLGGame
