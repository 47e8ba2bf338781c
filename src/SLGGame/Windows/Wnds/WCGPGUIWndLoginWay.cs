/*
 * Login-method window on the NOTICE layer with a single choice: its account button switches the
 * login scene to the INPUT_ACCOUNT view. It keeps no state and has no show or hide logic of its
 * own.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 登录方式界面：选择以账号登录
    /// </summary>
    public class WCGPGUIWndLoginWay : SLGBasicUIWnd<WCGPGUIWndLoginWay, WCGPGUIMonoLoginWay>
    {
        public WCGPGUIWndLoginWay()
            : base(EALUIWndLayer.NOTICE)
        {
        }

        protected override string _monoAssetPath
        {
            get { return WCGPGUIMonoLoginWay.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return WCGPGUIMonoLoginWay.objName; }
        }

        protected override ALResourceCore _resourceCore
        {
            get { return WCGPlatResCore.instance; }
        }

        protected override void _onWndInitDone()
        {
            // Only this button is wired; the click handler is attached once, when the view is
            // built.
            ALUGUICommon.combineBtnClick(wnd.btnAccount, _onClickAccount);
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

        private void _onClickAccount(GameObject _go)
        {
            // Same view switch as the other-account button in the account selection window.
            _ATWCGBasicUIScene<WCGPUISceneLogin>.instance.enterView(UEWCGUISceneLoginViewEnum.INPUT_ACCOUNT);
        }
    }
}
