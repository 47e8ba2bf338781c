/*
 * Wraps one privilege text row of the VIP window. It does no lifecycle work, and InitializeInfo
 * sets the row's text and sign look.
 */
using GarvaFen;

namespace SLGGame
{
    public class GUIWndVipItem : _ATALBasicUISubWnd<GUIMonoVipItem>
    {
        public GUIWndVipItem(GUIMonoVipItem _wnd) : base(_wnd){}

        protected sealed override void _onWndInitDone()
        {
        }

        protected sealed override void _onShowWnd()
        {

        }

        protected sealed override void _onHideWnd()
        {

        }

        protected sealed override void _onDiscard()
        {

        }

        protected sealed override void _onReset()
        {

        }

        public void InitializeInfo(string _context, bool _active , string _activeColor , string _noActiveColor)
        {
            // The text is wrapped between the chosen color string and DmColorEnd, and the sign
            // image turns white when active and gray otherwise.
            var _dmColor = _active ? _activeColor : _noActiveColor;
            ALUGUICommon.setLabelTxt(wnd.txtContent, StringUtil.StringBuild(_dmColor, _context, DmConstant.DmColorEnd));
            wnd.imgSign.color = _active ? DmConstant.DmColorWhite : DmConstant.DmColorGray;
        }
    }
}
