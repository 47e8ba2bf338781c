/*
 * One tab of a hero list tab bar. It exposes the tab kind from its mono, forwards toggle clicks to
 * clickSelectDelegate, and lets its owner set the red marker and the toggle state. Selecting other
 * tabs is left to the owner.
 */
using System;
using GarvaFen;
namespace SLGGame
{
    public class GUIWndSubHeroListTab:_ATALBasicUISubWnd<GUIMonoSubHeroListTab>
    {
        public HeroListTabType tabType { get { return wnd.tabBookmark; } }
        /// <summary>
        /// If this is null, clicks are ignored. The owner gets this tab and can read tabType from
        /// it.
        /// </summary>
        public Action<GUIWndSubHeroListTab> clickSelectDelegate;
        public GUIWndSubHeroListTab(GUIMonoSubHeroListTab _wnd):base(_wnd)
        {
        }
        protected override void _onWndInitDone()
        {
            // The click handler is bound once, at init, to the toggle's game object.
            ALUGUICommon.combineBtnClick(wnd.togType.gameObject, _onClickSelectButton);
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

        void _onClickSelectButton(UnityEngine.GameObject _go)
        {
            if (null != clickSelectDelegate)
            {
                clickSelectDelegate(this);
            }
        }
        public void SetRedIconShow(bool _isShow)
        {
            ALUGUICommon.setButtonEnable(wnd.goRedIcon, _isShow);
        }
        
        public void SetSelected(bool _isSelect)
        {
            // Does nothing when the mono or its toggle is missing.
            if (null == wnd)
            {
                return;
            }
            if(null != wnd.togType)
            {
                wnd.togType.isOn = _isSelect;
            }
        }
    }
}
