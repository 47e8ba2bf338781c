/*
 * Wraps one camp-type toggle tab: a click or long press on the toggle calls clickSelectDelegate
 * with this tab, so the owner can read tabType and then push the selection back with SetSelected.
 */
using GarvaFen;

namespace SLGGame
{
    public class GUIWndSubHeroCampTab : _ATALBasicUISubWnd<GUIMonoSubHeroCampTab>
    {
        /// <summary>
        /// Set by the owner; while it is null, clicks and long presses on the tab do nothing.
        /// </summary>
        public System.Action<GUIWndSubHeroCampTab> clickSelectDelegate;

        public GUIWndSubHeroCampTab(GUIMonoSubHeroCampTab _wnd) : base(_wnd)
        {
        }

        /// <summary>
        /// Read from the attached component on every access, so it always matches whatever campType
        /// that component holds.
        /// </summary>
        public RefData.EnumActorCampType tabType { get { return wnd.campType; } }


        protected override void _onWndInitDone()
        {
            // Click and long press both reach the same delegate call, through two handler
            // overloads: one takes the clicked object and one takes no argument.
            ALUGUICommon.combineBtnClick(wnd.togType.gameObject, _onClickSelectButton);
            ALUGUICommon.combineBtnLongPress(wnd.togType.gameObject, _onClickSelectButton);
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
        private void _onClickSelectButton(UnityEngine.GameObject _go)
        {
            if (clickSelectDelegate != null)
            {
                clickSelectDelegate(this);
            }
        }
        private void _onClickSelectButton()
        {
            if (clickSelectDelegate != null)
            {
                clickSelectDelegate(this);
            }
        }

        /// <summary>
        /// Does nothing if the component or its toggle is missing, so it can be called before the
        /// window is fully built.
        /// </summary>
        public void SetSelected(bool _isSelect)
        {
            if (null == wnd)
            {
                return;
            }
            if (null != wnd.togType)
            {
                wnd.togType.isOn = _isSelect;
            }
        }
    }
}
