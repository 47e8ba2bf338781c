/*
 * Window for a returning player. On show it labels the current saved account from
 * WCGAccountMgr.User, and login sends that account's stored info to WCGPStageLogin.loginLS. The
 * switch button drives the shared WCGPGUIWndAcountGrid by installing callbacks before showing it,
 * so picks and account operations come back here and refresh the label. The grid's lifetime
 * follows this window: hiding or discarding this one hides or discards the grid too.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 账号选择界面：以当前保存的账号进入游戏，可在已保存账号中切换，或改用其它账号
    /// </summary>
    public class WCGPGUIWndLoginedSelect : SLGBasicUIWnd<WCGPGUIWndLoginedSelect, WCGPGUIMonoLoginedSelect>
    {
        public WCGPGUIWndLoginedSelect()
            : base(EALUIWndLayer.NOTICE)
        {
        }

        protected override string _monoAssetPath
        {
            get { return WCGPGUIMonoLoginedSelect.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return WCGPGUIMonoLoginedSelect.objName; }
        }

        protected override ALResourceCore _resourceCore
        {
            get { return WCGPlatResCore.instance; }
        }

        protected override void _onWndInitDone()
        {
            ALUGUICommon.combineBtnClick(wnd.btnLogin, _onClickLogin);
            ALUGUICommon.combineBtnClick(wnd.btnSwitch, _onClickSwitch);
            ALUGUICommon.combineBtnClick(wnd.btnOther, _onClickOther);
        }

        protected override void _onShowWnd()
        {
            _refreshAccount();
        }

        protected override void _onHideWnd()
        {
            // The account list is opened from here, so it is closed with this window rather than
            // left on screen.
            WCGPGUIWndAcountGrid.instance.hideWnd();
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
            WCGPGUIWndAcountGrid.instance.discard();
        }

        private void _refreshAccount()
        {
            ALUGUICommon.setLabelTxt(wnd.txtAccount, Singleton<WCGAccountMgr>.instance.User ?? string.Empty);
        }

        private void _onClickLogin(GameObject _go)
        {
            WCGAccountMgr _t_mgr = Singleton<WCGAccountMgr>.instance;
            // Logs in with the stored record for the current User rather than with typed text.
            WCGPStageLogin.instance.loginLS(_t_mgr.getAccountInfo(_t_mgr.User));
        }

        /// <summary>
        /// 打开已保存账号列表；选中的账号成为当前账号，删除账号后列表随之刷新
        /// </summary>
        private void _onClickSwitch(GameObject _go)
        {
            WCGPGUIWndAcountGrid _t_grid = WCGPGUIWndAcountGrid.instance;
            // Callbacks are reassigned on every open, replacing any set earlier, and capture this
            // window so it can refresh its own label.
            _t_grid.onSelectAccount = (_account) =>
            {
                Singleton<WCGAccountMgr>.instance.setCurUseUser(_account);
                _refreshAccount();
            };
            // After an account operation such as deletion, the list is rebuilt from a fresh clone
            // and the label is redrawn, because the current User may now differ.
            _t_grid.onAccountOp = () =>
            {
                _t_grid.setAccountList(Singleton<WCGAccountMgr>.instance.cloneList());
                _refreshAccount();
            };
            // The list is filled in the callback passed to showWnd, so it runs once the grid is
            // shown.
            _t_grid.showWnd(() => _t_grid.setAccountList(Singleton<WCGAccountMgr>.instance.cloneList()));
        }

        private void _onClickOther(GameObject _go)
        {
            _ATWCGBasicUIScene<WCGPUISceneLogin>.instance.enterView(UEWCGUISceneLoginViewEnum.INPUT_ACCOUNT);
        }
    }
}
