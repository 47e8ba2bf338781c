/*
 * Account-entry window on the NOTICE layer. On show it fills the account field from
 * WCGAccountMgr.User and blanks the password. The login button passes both field texts to
 * WCGPStageLogin.loginLS, and the back button returns the login scene to its DEFAULT view.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 输入账号界面：以输入的账号与密码登录，返回时回到登录方式界面
    /// </summary>
    public class WCGPGUIWndLogin : SLGBasicUIWnd<WCGPGUIWndLogin, WCGPGUIMonoLogin>
    {
        public WCGPGUIWndLogin()
            : base(EALUIWndLayer.NOTICE)
        {
        }

        protected override string _monoAssetPath
        {
            get { return WCGPGUIMonoLogin.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return WCGPGUIMonoLogin.objName; }
        }

        protected override ALResourceCore _resourceCore
        {
            get { return WCGPlatResCore.instance; }
        }

        protected override void _onWndInitDone()
        {
            // Handlers are bound once, when the view is first built, not on every show.
            ALUGUICommon.combineBtnClick(wnd.btnLogin, _onClickLogin);
            ALUGUICommon.combineBtnClick(wnd.btnBack, _onClickBack);
        }

        protected override void _onShowWnd()
        {
            // The last account used is offered again; its password is not.
            wnd.inputAccount.text = Singleton<WCGAccountMgr>.instance.User ?? string.Empty;
            // Clearing on every show means a password typed before hiding never survives a reopen.
            wnd.inputPassword.text = string.Empty;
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

        private void _onClickLogin(GameObject _go)
        {
            // The raw field texts, possibly empty, go straight to loginLS.
            WCGPStageLogin.instance.loginLS(wnd.inputAccount.text, wnd.inputPassword.text);
        }

        private void _onClickBack(GameObject _go)
        {
            // Leaving is done through the login scene's view switch, not by hiding this window
            // directly.
            _ATWCGBasicUIScene<WCGPUISceneLogin>.instance.enterView(UEWCGUISceneLoginViewEnum.DEFAULT);
        }
    }
}
