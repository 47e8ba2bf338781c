/*
 * Shows one app login platform's icon and title and, when clicked, opens the app change window for
 * that platform. OpenWnd must set platType before calling showWnd, because _onShowWnd looks up
 * both the icon and the title by it.
 */
using UnityEngine;
using GarvaFen;
using UnityEngine.UI;
using Entitas;

namespace SLGGame
{
    public class GUIWndSubAppSwitch : _ATALBasicUISubWnd<GUIMonoSubAppSwitch>
    {
        public GUIWndSubAppSwitch(GUIMonoSubAppSwitch _wnd) : base(_wnd)
        {

        }

        // rt
        private BRIDAVEXAppLoginPlatformType platType;

        // ref
        private WCGPGuiWndSprite appIcon;

        // event
        protected override void _onWndInitDone()
        {
            // Without a bound view, neither the click handler nor the icon wrapper is set up.
            if (null == wnd)
            {
                return;
            }

            ALUGUICommon.combineBtnClick(wnd.btnApp, OnClickApp);

            if (null != wnd.imgApp)
            {
                appIcon = new WCGPGuiWndSprite(wnd.imgApp);
            }
        }
        protected override void _onShowWnd()
        {
            if (null != appIcon)
            {
                // The icon is looked up from the platform reference map by the numeric value of
                // platType.
                WCGAppLoginPlatformRefObj appRef = WCGSingleton<WCGPRefCoreMgr>.instance.appLoginPlatformMap.getRef((int)platType);
                appIcon.setTexture(appRef.icon);
            }

            if (null != wnd.txtApp)
            {
                ALUGUICommon.setLabelTxt(wnd.txtApp, Singleton<SettingMgr>.instance.GetPlatTitle(platType));
            }
        }
        protected override void _onHideWnd()
        {

        }
        protected override void _onReset()
        {
            if (null != appIcon)
            {
                // Reset only releases the texture; _onDiscard releases the wrapper and clears it
                // so later calls skip it.
                appIcon.discardTexture();
            }
        }
        protected override void _onDiscard()
        {
            if (null != appIcon)
            {
                appIcon.discard();
                appIcon = null;
            }
        }

        // event call
        private void OnClickApp(GameObject _go)
        {
            // Passes the same platform that this sub-window shows to the app change window.
            SLGBasicUIWnd<GuiWndAppChange, GuiMonoAppChange>.instance.OpenWnd(platType);
        }

        // opt
        public void OpenWnd(BRIDAVEXAppLoginPlatformType _type)
        {
            platType = _type;
            showWnd();
        }
    }
}
