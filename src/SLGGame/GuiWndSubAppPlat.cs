/*
 * Drives one platform's account panel inside the account change window: it shows the platform
 * icon, title and login label, and routes four buttons. Close hides the whole account change
 * window, bind opens the binding window in binding mode, and device login starts a guest login
 * directly. The login button depends on whether the platform is SettingMgr's main one. For a main
 * Google or WeChat platform it asks for confirmation before starting that platform's login, and
 * for any non-main platform it opens the binding window in login mode. OpenWnd sets the platform
 * and then shows or refreshes the panel.
 */
using GarvaFen;
using SLGGame;
using UnityEngine;
using UnityEngine.UI;
namespace SLGGame
{
    /// <summary>
    /// 账户界面
    /// </summary>
    public class GuiWndSubAppPlat : _ATALBasicUISubWnd<GuiMonoSubAppPlat>
    {

        /// <summary>
        /// Platform shown by this panel; it is read by the show callback and by every button
        /// handler.
        /// </summary>
        private BRIDAVEXAppLoginPlatformType platType;
        private WCGPGuiWndSprite appIcon1;
        private WCGPGuiWndSprite appIcon2;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="_wnd"></param>
        public GuiWndSubAppPlat(GuiMonoSubAppPlat _wnd) : base(_wnd)
        {

        }

        /// <summary>
        /// 窗口初始化
        /// </summary>
        protected override void _onWndInitDone()
        {
            if (null == this.wnd)
            {
                return;
            }
            ALUGUICommon.combineBtnClick(this.wnd.btnClose, this.onClickCloseBtn);
            ALUGUICommon.combineBtnClick(this.wnd.btnBlind, this.onClickBindingBtn);
            ALUGUICommon.combineBtnClick(this.wnd.btnLogin, this.onClickLoginBtn);
            ALUGUICommon.combineBtnClick(this.wnd.btnDeviceLogin, this.onClickdeviceIdLoginBtn);

            // Either icon image may be absent in the prefab, so each wrapper is created only when
            // its image exists, and later uses null-check it.
            if(null != wnd.appImg1)
            {
                this.appIcon1 = new WCGPGuiWndSprite(wnd.appImg1);
            }
            if (null != wnd.appImg2)
            {
                this.appIcon2 = new WCGPGuiWndSprite(wnd.appImg2);
            }
        }


        /// <summary>
        /// 显示回调
        /// </summary>
        protected override void _onShowWnd()
        {
            // Icon config is looked up by the platform's integer value. Both icons share its
            // texture, and both are hidden when no entry exists.
            WCGAppLoginPlatformRefObj _ref = WCGSingleton<WCGPRefCoreMgr>.instance.appLoginPlatformMap.getRef((int)platType);
            if(_ref != null)
            {
                if (appIcon1 != null)
                {
                    appIcon1.setTexture(_ref.icon);
                    appIcon1.showWnd();
                }
                if (appIcon2 != null)
                {
                    appIcon2.setTexture(_ref.icon);
                    appIcon2.showWnd();
                }
            }
            else
            {
                if (appIcon1 != null)
                {
                    appIcon1.hideWnd();
                }
                if (appIcon2 != null)
                {
                    appIcon2.hideWnd();
                }
            }
            if (null != wnd.txtTitle)
            {
                // Title text comes from SettingMgr for the current platform.
                ALUGUICommon.setLabelTxt(wnd.txtTitle, Singleton<SettingMgr>.instance.GetPlatTitle(platType));
            }
            if (null != wnd.txtLogin)
            {
                ALUGUICommon.setLabelTxt(wnd.txtLogin, GetLoginLabel());
            }
        }

        /// <summary>
        /// 隐藏回调
        /// </summary>
        protected override void _onHideWnd()
        {
        }

        /// <summary>
        /// 重置回调
        /// </summary>
        protected override void _onReset()
        {
            // Reset only drops the textures; discard below also releases and nulls the wrappers.
            if(appIcon1 != null)
            {
                appIcon1.discardTexture();
            }
            if(appIcon2 != null)
            {
                appIcon2.discardTexture();
            }
        }

        /// <summary>
        /// 销毁回调
        /// </summary>
        protected override void _onDiscard()
        {
            if (appIcon1 != null)
            {
                appIcon1.discard();
                appIcon1 = null;
            }
            if (appIcon2 != null)
            {
                appIcon2.discard();
                appIcon2 = null;
            }
        }

        /// <summary>
        /// 点击关闭按钮
        /// </summary>
        /// <param name="_go"></param>
        private void onClickCloseBtn(GameObject _go)
        {
            // Closes the parent window rather than only this panel.
            SLGBasicUIWnd<GuiWndAppChange, GuiMonoAppChange>.instance.hideWnd();
        }

        /// <summary>
        /// 点击绑定按钮
        /// </summary>
        /// <param name="_go"></param>
        private void onClickBindingBtn(GameObject _go)
        {
            // Passing true opens the binding window's binding panel for this platform.
            SLGBasicUIWnd<GuiWndAppBinding, GuiMonoAppBinding>.instance.OpenWnd(this.platType, true);
        }

        /// <summary>
        /// 点击登陆按钮
        /// </summary>
        /// <param name="_go"></param>
        private void onClickLoginBtn(GameObject _go)
        {
            string _content = SLGLanguageSqlite.instance.GetLanguage("$Switchaccount");

            // On the main platform, Google and WeChat get a confirm dialog whose text adds a
            // platform-specific tip after a blank line; nothing starts until the player confirms.
            if (this.platType == Singleton<SettingMgr>.instance.mainPlatType)
            {
                if (platType == BRIDAVEXAppLoginPlatformType.GOOGLE)
                {
                    _content = StringUtil.StringBuild(_content, "\n\n",
                    SLGLanguageSqlite.instance.GetLanguage("$UnboundTips1")
                    );
                    SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd(
                    _content,
                    () =>
                    {
                        // The blank mask opens before the login call, as in the binding window's
                        // login flow.
                        SLGBasicUIWnd<GUIWndBlankMask, GUIMonoBlankMask>.instance.OpenWindow(false);
                        Singleton<GooglePlayMgr>.instance.Login(new WCGSDK2GC_002_002_RetLogin_MainScene());
                    },
                    null,
                    true   //_isShowHyperlink，文字不改变颜色
                    );
                }else if(platType == BRIDAVEXAppLoginPlatformType.WECHAT)
                {
                    _content = StringUtil.StringBuild(_content, "\n\n",
                        SLGLanguageSqlite.instance.GetLanguage("$UnboundTipsWechat")
                        );
                    SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd(
                    _content,
                    () =>
                    {
                        SLGBasicUIWnd<GUIWndBlankMask, GUIMonoBlankMask>.instance.OpenWindow(false);
                        Singleton<WechatMgr>.instance.Login(new WCGSDK2GC_002_002_RetLogin_MainScene());
                    },
                    null,
                    true   //_isShowHyperlink，文字不改变颜色
                    );
                }
            }
            else
            {
                // For a non-main platform, the binding window opens in login mode (false), so
                // login goes through its login panel.
                SLGBasicUIWnd<GuiWndAppBinding, GuiMonoAppBinding>.instance.OpenWnd(this.platType, false);
            }
        }

        /// <summary>
        /// 点击设备号登陆按键
        /// </summary>
        /// <param name="_go"></param>
        private void onClickdeviceIdLoginBtn(GameObject _go)
        {
            // Starts a guest login at once, with no confirm dialog.
            Singleton<GuestLogin>.instance.Login(new WCGSDK2GC_002_002_RetLogin_MainScene());
        }

        /// <summary>
        /// 获取登陆文本
        /// </summary>
        /// <returns></returns>
        private string GetLoginLabel()
        {
            // Google and WeChat have their own label keys, and every other platform uses the
            // generic key, so a label is always looked up.
            string key;
            switch (platType)
            {
                case BRIDAVEXAppLoginPlatformType.GOOGLE:
                    key = "$GoogleIDlogin";
                    break;
                case BRIDAVEXAppLoginPlatformType.WECHAT:
                    key = "$WechatIDlogin";
                    break;
                default:
                    key = "$Longin";
                    break;
            }
            return SLGLanguageSqlite.instance.GetLanguage(key);
        }

        /// <summary>
        /// 开启界面
        /// </summary>
        /// <param name="_type">显示界面平台</param>
        public void OpenWnd(BRIDAVEXAppLoginPlatformType _type)
        {
            // Set before showing because _onShowWnd reads it; when the panel is already visible,
            // the callback runs directly to refresh it for the new platform.
            this.platType = _type;
            if (this.isShow)
            {
                _onShowWnd();
            }
            else
            {
                showWnd();
            }
        }
    }
}
