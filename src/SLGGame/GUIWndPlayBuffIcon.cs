/*
 * Drives a small battle buff icon. A sprite wrapper is created when the widget finishes
 * initialising and is filled from the item table by InitBuffInfo. Reset releases only its texture,
 * and discard destroys the wrapper.
 */
using SLGGame;
using GarvaFen;

namespace SLGGame
{
    /// <summary>
    /// 战斗BUFF小图标
    /// </summary>
    public class GUIWndPlayBuffIcon : _ATALBasicUISubWnd<GUIMonoPlayBuffIcon>
    {
        WCGGuiWndSprite _m_BuffIcon;

        public GUIWndPlayBuffIcon(GUIMonoPlayBuffIcon _wnd)
            : base(_wnd) { }

        protected override void _onWndInitDone()
        {
            _m_BuffIcon = new WCGGuiWndSprite(wnd.imgBuffIcon);
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onDiscard()
        {
            if (_m_BuffIcon != null)
            {
                _m_BuffIcon.discard();
                _m_BuffIcon = null;
            }
        }

        protected override void _onReset()
        {
            if (_m_BuffIcon != null)
            {
                _m_BuffIcon.discardTexture();
            }
        }

        public void InitBuffInfo(int _itemID)
        {
            RefData.Item itemTable = RefData.ItemTable.ItemsByKey(_itemID);
            // Uses the main and sub ids of the item's first icon entry. _m_BuffIcon is created in
            // _onWndInitDone, so that must have run before this call.
            _m_BuffIcon.setTexture(itemTable.Icon(0).Value.MainId, itemTable.Icon(0).Value.SubId);
        }
    }
}
