/*
 * Slot sub-window that remembers its index. On init it wraps the embedded item view, when there is
 * one, and sends the main and sign button clicks to handlers in the partial class.
 */
using UnityEngine;
using UnityEngine.UI;
using XLua;
using GarvaFen;

namespace SLGGame
{
    public partial class GUIWndSubGeneralItemSlot : GarvaFen._ATALBasicUISubWnd<GUIMonoSubGeneralItemSlot>
    {
        public GUIWndSubGeneralItemSlot(GUIMonoSubGeneralItemSlot _wnd, int _index) : base(_wnd)
        {
            slotIndex = _index;
        }

        protected override void _onWndInitDone()
        {
			// Without an item view, item stays null and SetItem only stores the data.
			if (null != wnd.monoItem) {
				item = new GUIWndBackpackItem(wnd.monoItem);
			}
            ALUGUICommon.combineBtnClick(wnd.btnClick, OnClickItem);
            ALUGUICommon.combineBtnClick(wnd.btnItemSign, OnClickItemSign);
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
    }
}
