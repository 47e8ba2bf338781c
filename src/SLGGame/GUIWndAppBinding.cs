/*
 * Shows a single-platform window in one of two modes for the account platform passed to OpenWnd.
 * In binding mode it shows the player id and asks the server to bind the current guest account. In
 * login mode it starts that platform's own sign-in. OpenWnd stores the platform and the mode, and
 * _onShowWnd reads both to toggle the two panels, fill the platform-specific tip texts and load
 * the platform icon into both image wrappers. While shown, the window listens for the player-bind
 * update message and closes itself in binding mode once SettingMgr holds an account name for the
 * platform; hiding removes that listener.
 */
using GarvaFen;
using SLGGame;
using UnityEngine;
namespace SLGGame
{
    /// <summary>
    /// 绑定界面
    /// </summary>
    public class GuiWndAppBinding : SLGBasicUIWnd<GuiWndAppBinding, GuiMonoAppBinding>
    {

        /// <summary>
        /// Platform chosen by the last OpenWnd call; it keys the icon lookup, the tip texts, the
        /// bind request and the login branch.
        /// </summary>
        private BRIDAVEXAppLoginPlatformType platType;
        /// <summary>
        /// True selects the binding panel and false the login panel; it also gates the auto-close
        /// in UpdateBind.
        /// </summary>
        private bool isBinding;
        /// <summary>
        /// Icon wrappers for the binding and login panels. Both get the same texture, are created
        /// in _onWndInitDone, and are released in _onReset and _onDiscard.
        /// </summary>
        private WCGPGuiWndSprite appIcon1;
        private WCGPGuiWndSprite appIcon2;

        /// <summary>
        /// 构造函数
        /// </summary>
        public GuiWndAppBinding() : base(EALUIWndLayer.ADDITION)
        {
        }

        /// <summary>
        /// 资源地址
        /// </summary>
        protected override string _monoAssetPath
        {
            get
            {
                return GuiMonoAppBinding.assetPath;
            }
        }

        /// <summary>
        /// 资源对象
        /// </summary>
        protected override string _monoObjName
        {
            get
            {
                return GuiMonoAppBinding.objName;
            }
        }

        /// <summary>
        /// 资源管家
        /// </summary>
        protected override ALResourceCore _resourceCore
        {
            get
            {
                return SLGGameResModule.instance;
            }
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
            // Both close buttons route to the same handler, so either panel hides the whole
            // window.
            ALUGUICommon.combineBtnClick(this.wnd.btnCloseBinding, this.onClickCloseBtn);
            ALUGUICommon.combineBtnClick(this.wnd.btnBinding, this.onClickBindingBtn);
            ALUGUICommon.combineBtnClick(this.wnd.btnCloseLogin, this.onClickCloseBtn);
            ALUGUICommon.combineBtnClick(this.wnd.btnLogin, this.onClickloginBtn);
            this.appIcon1 = new WCGPGuiWndSprite(this.wnd.appIcomImgBinding);
            this.appIcon2 = new WCGPGuiWndSprite(this.wnd.appIcomImgLogin);
        }

        /// <summary>
        /// 显示回调
        /// </summary>
        protected override void _onShowWnd()
        {
            // Exactly one of the two panels is enabled, chosen by isBinding.
            ALUGUICommon.setGameObjEnable(this.wnd.goBinding, this.isBinding);
            ALUGUICommon.setGameObjEnable(this.wnd.goLogin, !this.isBinding);
            if (this.isBinding)
            {
                // The player id label is filled only in binding mode; in login mode it keeps
                // whatever text it had.
                ALUGUICommon.setLabelTxt(this.wnd.txtPlayerId, Singleton<CharacterMgr>.instance.PlayerId);
            }
            // Each tip label is optional in the prefab. The getters return an empty string for
            // platforms other than Facebook, VK and QQ, and that empty string is written as the
            // label text.
            if (null != this.wnd.txtTipBinding)
            {
                ALUGUICommon.setLabelTxt(this.wnd.txtTipBinding, GetdTipBinding());
            }
            if (null != this.wnd.txtDetailLogin)
            {
                ALUGUICommon.setLabelTxt(this.wnd.txtDetailLogin, GetdDetailLogin());
            }
            if (null != this.wnd.txtTipLogin)
            {
                ALUGUICommon.setLabelTxt(this.wnd.txtTipLogin, GetdTipLogin());
            }
            // Platform config is looked up by the enum's integer value; with no entry, both icons
            // are hidden.
            WCGAppLoginPlatformRefObj _ref = WCGSingleton<WCGPRefCoreMgr>.instance.appLoginPlatformMap.getRef((int)platType);
            if (_ref != null)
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
            // Registered on every show and removed in _onHideWnd, so bind results only reach
            // UpdateBind while the window is visible.
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_PLAYER_BIND, UpdateBind);
        }

        /// <summary>
        /// 隐藏回调
        /// </summary>
        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_PLAYER_BIND, UpdateBind);
        }

        /// <summary>
        /// 重置回调
        /// </summary>
        protected override void _onReset()
        {
            // Reset frees only the loaded textures; the wrappers stay so the next show can set a
            // new texture.
            if (appIcon1 != null)
            {
                appIcon1.discardTexture();
            }
            if (appIcon2 != null)
            {
                appIcon2.discardTexture();
            }
        }

        /// <summary>
        /// 销毁回调
        /// </summary>
        protected override void _onDiscard()
        {
            // Discard tears down the wrappers themselves and nulls them, so later show or reset
            // calls skip them through their null checks.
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
        /// 角色绑定返回
        /// </summary>
        /// <param name="_obj"></param>
        private void UpdateBind(object _obj)
        {
            // The message payload is ignored. The window closes only in binding mode, and only
            // once the platform's key exists in platAccountName, so a bind result for another
            // platform leaves it open.
            if (isBinding && Singleton<SettingMgr>.instance.platAccountName.ContainsKey((int)platType))
            {
                hideWnd();
            }
        }

        /// <summary>
        /// 点击返回按钮
        /// </summary>
        /// <param name="_go">按钮</param>
        private void onClickCloseBtn(GameObject _go)
        {
            hideWnd();
        }

        /// <summary>
        /// 点击绑定
        /// </summary>
        /// <param name="_go">按钮</param>
        private void onClickBindingBtn(GameObject _go)
        {
            // An account name already stored for this platform means it is bound. For example, an
            // entry of "abc" shows the failure tip with "abc", while a missing key or an empty
            // string falls through to the guest bind request.
            string accountName = string.Empty;
            if (Singleton<SettingMgr>.instance.platAccountName.ContainsKey((int)platType))
            {
                accountName = Singleton<SettingMgr>.instance.platAccountName[(int)platType];
            }
            if (!string.IsNullOrEmpty(accountName))
            {
                GUIWndTipMessage.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("BindingsfailureTips1", accountName));
            }
            else
            {
                //界面需要绑定游客
                WCGSingleton<WCGSDKMainId002ProtocolMgr>.instance.reqBindGuest(platType);
            }
        }

        /// <summary>
        /// 点击跳转绑定
        /// </summary>
        /// <param name="_go"></param>
        private void onClickloginBtn(GameObject _go)
        {
            // The blank mask is opened before any login starts. Only the default branch closes it
            // here, because no login is started for an unlisted platform. Every other branch
            // passes a new result object of the same type to that platform manager's Login.
            GUIWndBlankMask.instance.OpenWindow(false);
            switch (this.platType)
            {
                case BRIDAVEXAppLoginPlatformType.GOOGLE:
                    Singleton<GooglePlayMgr>.instance.Login(new WCGSDK2GC_002_002_RetLogin_MainScene());
                    break;
                case BRIDAVEXAppLoginPlatformType.FACEBOOK:
                    Singleton<FacebookMgr>.instance.Login(new WCGSDK2GC_002_002_RetLogin_MainScene());
                    break;
                case BRIDAVEXAppLoginPlatformType.VK:
                    Singleton<VKMgr>.instance.Login(new WCGSDK2GC_002_002_RetLogin_MainScene());
                    break;
                case BRIDAVEXAppLoginPlatformType.WECHAT:
                    Singleton<WechatMgr>.instance.Login(new WCGSDK2GC_002_002_RetLogin_MainScene());
                    break;
                case BRIDAVEXAppLoginPlatformType.QQ:
                    Singleton<QQMgr>.instance.Login(new WCGSDK2GC_002_002_RetLogin_MainScene());
                    break;
                default:
                    GUIWndBlankMask.instance.CloseWindow(false);
                    break;
            }
        }

        /// <summary>
        /// 绑定界面提示文本
        /// </summary>
        /// <returns></returns>
        private string GetdTipBinding()
        {
            // Only Facebook, VK and QQ have binding tips; for any other platform langkey stays
            // empty and is returned without a language lookup.
            string langkey = string.Empty;
            switch (this.platType)
            {
                case BRIDAVEXAppLoginPlatformType.FACEBOOK:
                    langkey = "$BindingTips3";
                    break;
                case BRIDAVEXAppLoginPlatformType.VK:
                    langkey = "$BindingTips4";
                    break;
                case BRIDAVEXAppLoginPlatformType.QQ:
                    langkey = "$BindingTips5";
                    break;
            }
            if (!string.IsNullOrEmpty(langkey))
            {
                langkey = SLGLanguageSqlite.instance.GetLanguage(langkey);
            }
            return langkey;
        }

        /// <summary>
        /// 详情界面提示文本
        /// </summary>
        /// <returns></returns>
        private string GetdDetailLogin()
        {
            // Same mapping as GetdTipBinding, using the detail keys for the login panel.
            string langkey = string.Empty;
            switch (this.platType)
            {
                case BRIDAVEXAppLoginPlatformType.FACEBOOK:
                    langkey = "$FBDeterminebinding";
                    break;
                case BRIDAVEXAppLoginPlatformType.VK:
                    langkey = "$VKDeterminebinding";
                    break;
                case BRIDAVEXAppLoginPlatformType.QQ:
                    langkey = "$QQDeterminebinding";
                    break;
            }
            if (!string.IsNullOrEmpty(langkey))
            {
                langkey = SLGLanguageSqlite.instance.GetLanguage(langkey);
            }
            return langkey;
        }

        /// <summary>
        /// 跳转绑定界面的提示
        /// </summary>
        /// <returns></returns>
        private string GetdTipLogin()
        {
            // Same mapping again, for the login panel's tip label.
            string langkey = string.Empty;
            switch (this.platType)
            {
                case BRIDAVEXAppLoginPlatformType.FACEBOOK:
                    langkey = "$FBbindingTips1";
                    break;
                case BRIDAVEXAppLoginPlatformType.VK:
                    langkey = "$VKbindingTips1";
                    break;
                case BRIDAVEXAppLoginPlatformType.QQ:
                    langkey = "$QQbindingTips1";
                    break;
            }
            if (!string.IsNullOrEmpty(langkey))
            {
                langkey = SLGLanguageSqlite.instance.GetLanguage(langkey);
            }
            return langkey;
        }

        /// <summary>
        /// 开启界面
        /// </summary>
        /// <param name="_type">平台类型</param>
        /// <param name="_isBinding">是否是绑定</param>
        public void OpenWnd(BRIDAVEXAppLoginPlatformType _type, bool _isBinding)
        {
            // Both fields are set before showing because _onShowWnd reads them. If the window is
            // already visible, the show callback runs directly so it refreshes in place with the
            // new platform and mode.
            this.platType = _type;
            this.isBinding = _isBinding;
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
