/*
 * Account panel that shows the player ID, whether the account is bound, the login platform and its
 * icon, plus buttons to bind a guest account, switch accounts, open third-party login or log in
 * again. Its state is recomputed by SetAccountInfo, both when the window is shown and whenever an
 * UPDATE_PLAYER_BIND message arrives. The message is registered on show and unregistered on hide,
 * so refreshes happen only while the window is visible. SetAccountInfo also reports the first
 * successful bind to the server, once per character.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;
using SLGGame.RefData;

namespace SLGGame
{
    public class GUIWndLandAndBinding : SLGBasicUIWnd<GUIWndLandAndBinding, GUIMonoLandAndBinding>
    {
        /// <summary>
        /// Sprite wrappers for the current login platform icon and the main-platform icon. Each one
        /// is created only if its image exists in the prefab.
        /// </summary>
        private WCGPGuiWndSprite appIcon;
        private WCGPGuiWndSprite bindIcon;

        public GUIWndLandAndBinding():
            base(EALUIWndLayer.ADDITION)
        {
        }

        protected override string _monoAssetPath
        {
            get { return GUIMonoLandAndBinding.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoLandAndBinding.objName; }
        }

        protected override ALResourceCore _resourceCore
        {
            get { return SLGGameResModule.instance; }
        }

        protected override void _onWndInitDone()
        {
            if (null != wnd.appIconImg)
            {
                appIcon = new WCGPGuiWndSprite(wnd.appIconImg);
            }

            if(null != wnd.imgBindIcon)
            {
                bindIcon = new WCGPGuiWndSprite(wnd.imgBindIcon);
            }

            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
            ALUGUICommon.combineBtnClick(wnd.bindingBtn, OnClickBindingBtn);
            ALUGUICommon.combineBtnClick(wnd.accountChangeBtn, OnClickAccountChangeBtn);
            ALUGUICommon.combineBtnClick(wnd.btnThirdLogin, OnClickThirdLoginBtn);
            ALUGUICommon.combineBtnClick(wnd.logoutBtn, OnClickLogoutBtn);
        }

        protected override void _onShowWnd()
        {
            SetAccountInfo();
            // Matched by UnregisterMsg in _onHideWnd, which keeps the handler from firing on a
            // hidden window.
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_PLAYER_BIND, UpdateBind);
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_PLAYER_BIND, UpdateBind);
        }

        protected override void _onReset()
        {
            // Reset releases only the textures and keeps the wrappers. _onDiscard drops the
            // wrappers themselves.
            if (null != appIcon)
            {
                appIcon.discardTexture();
            }

            if(null != bindIcon)
            {
                bindIcon.discardTexture();
            }
        }

        protected override void _onDiscard()
        {
            if (null != appIcon)
            {
                appIcon.discard();
                appIcon = null;
            }

            if(null != bindIcon)
            {
                bindIcon.discard();
                bindIcon = null;
            }
        }

        void UpdateBind(object _obj)
        {
            SetAccountInfo();
        }

        void OnClickClose(GameObject _go)
        {
            hideWnd();
        }

        void OnClickBindingBtn(GameObject go)
        {
            LANRARIASingleton<WCGSDKMainId002ProtocolMgr>.instance.reqBindGuest(Singleton<SettingMgr>.instance.mainPlatType);
        }

        void OnClickAccountChangeBtn(GameObject go)
        {
            GuiWndAppChange.instance.OpenWnd(Singleton<SettingMgr>.instance.mainPlatType);
        }

        void OnClickThirdLoginBtn(GameObject go)
        {
            GUIWndAppSwitch.instance.showWnd();
        }

        void OnClickLogoutBtn(GameObject go)
        {
            // Starts a login using a new main-scene login-return object.
            Singleton<GuestLogin>.instance.Login(new WCGSDK2GC_002_002_RetLogin_MainScene());
        }

        void SetAccountInfo()
        {
            ALUGUICommon.setLabelTxt(wnd.playerId, Singleton<CharacterMgr>.instance.PlayerId);
            // A player counts as a guest when the saved origin is "guest", even if a third-party
            // platform type is recorded.
            bool _isGuest = Dmyx2SDKUserRegistLocalSave.instance.Orgfrom == "guest";
            string _email = string.Empty;
            BRIDAVEXAppLoginPlatformType _platType = WCGSDKLocalSave.instance.LoginType;
            bool _isBind = false;

            // Guest-like case: no platform, the GUEST platform, or a guest origin.
            if (_platType == BRIDAVEXAppLoginPlatformType.BRIDAVEXAppLoginPlatformType_NONE || _platType == BRIDAVEXAppLoginPlatformType.GUEST || _isGuest)
            {
                // With no real platform, the label shows the localized device-login text.
                // Otherwise it shows the account name stored for that platform, or an empty string
                // if none is stored.
                if (_platType == BRIDAVEXAppLoginPlatformType.BRIDAVEXAppLoginPlatformType_NONE || _platType == BRIDAVEXAppLoginPlatformType.GUEST)
                {
                    _email = SLGLanguageSqlite.instance.getLanguage("$Deviceaccountlogin");
                }
                else
                {
                    _email = Singleton<SettingMgr>.instance.platAccountName.ContainsKey((int)_platType) ? Singleton<SettingMgr>.instance.platAccountName[(int)_platType] : string.Empty;
                }

                // Sends the first-bind message and sets the local flag, so the report goes out at
                // most once while FirstBlind stays true.
                if (!Singleton<CharacterMgr>.instance.FirstBlind && Singleton<SettingMgr>.instance.GetIsBind())
                {
                    WCGGSClientListener.instance.sendMesByLog(GCWriter_001_014_SetFirstBindSuc.make_001_014_SetFirstBindSuc());
                    Singleton<CharacterMgr>.instance.SetFirstBlind(true);
                }

                // Even for a guest origin, a recorded third-party platform type counts as bound.
                _isBind = Singleton<SettingMgr>.instance.GetIsBind() || (_platType != BRIDAVEXAppLoginPlatformType.BRIDAVEXAppLoginPlatformType_NONE && _platType != BRIDAVEXAppLoginPlatformType.GUEST);
            }
            else
            {
                // A registered, non-guest account is always treated as bound. The first-bind
                // report is sent if it has not been sent yet.
                if(!Singleton<CharacterMgr>.instance.FirstBlind)
                {
                    WCGGSClientListener.instance.sendMesByLog(GCWriter_001_014_SetFirstBindSuc.make_001_014_SetFirstBindSuc());
                    Singleton<CharacterMgr>.instance.SetFirstBlind(true);
                }

                _email = Dmyx2SDKUserRegistLocalSave.instance.Email;
                _isBind = true;
            }

            // True when logged in through a third-party platform other than the main one. In that
            // case the logout button is shown instead of the bound marker and the common buttons.
            bool _isFirstBind = _platType != BRIDAVEXAppLoginPlatformType.BRIDAVEXAppLoginPlatformType_NONE && _platType != BRIDAVEXAppLoginPlatformType.GUEST && _platType != Singleton<SettingMgr>.instance.mainPlatType;
            Debug.Log("-----------------Orgfrom : " + Dmyx2SDKUserRegistLocalSave.instance.Orgfrom + ", Email : " + _email + ", PlatType : " + _platType);
            if (_isBind)
            {
                ALUGUICommon.setGameObjEnable(wnd.bindingBtn, false);
                ALUGUICommon.setGameObjEnable(wnd.rewardGo, false);
                ALUGUICommon.setLabelTxt(wnd.bindingInfoTxt, _email);
                ALUGUICommon.setGameObjEnable(wnd.bindedGo, !_isFirstBind);
                ALUGUICommon.setGameObjEnable(wnd.logoutBtn, _isFirstBind);
                ALUGUICommon.setGameObjEnable(wnd.goCommonBtn, !_isFirstBind);
            }
            else
            {
                string _txtKey = ALSOGlobalSetting.Instance.platType == BRIDAVEXPlatType.CN ? "$UnboundWeChat" : "$Unbound";
                ALUGUICommon.setGameObjEnable(wnd.bindingBtn, true);
                // The bind reward marker is shown only while the first bind has not been recorded.
                ALUGUICommon.setGameObjEnable(wnd.rewardGo, !Singleton<CharacterMgr>.instance.FirstBlind);
                ALUGUICommon.setLabelTxt(wnd.bindingInfoTxt, SLGLanguageSqlite.instance.GetLanguage(_txtKey));
                ALUGUICommon.setGameObjEnable(wnd.bindedGo, false);
                ALUGUICommon.setGameObjEnable(wnd.logoutBtn, false);
                ALUGUICommon.setGameObjEnable(wnd.goCommonBtn, true);
                ALUGUICommon.setLabelTxt(wnd.txtBindReward, GeneralTable.Instance.BindGoogleAccountAward.ToString());
            }

            // NONE and GUEST have no icon of their own, so the main platform's icon is used
            // instead.
            if (_platType == BRIDAVEXAppLoginPlatformType.GUEST || _platType == BRIDAVEXAppLoginPlatformType.BRIDAVEXAppLoginPlatformType_NONE)
            {
                _platType = Singleton<SettingMgr>.instance.mainPlatType;
            }

            WCGAppLoginPlatformRefObj _appRef = LANRARIASingleton<WCGPRefCoreMgr>.instance.appLoginPlatformMap.getRef((int)_platType);
            if (null != _appRef)
            {
                appIcon.setTexture(_appRef.icon);
            }

            if(null != bindIcon)
            {
                // The bind icon always shows the main platform's icon, whatever the current login
                // type.
                _appRef = LANRARIASingleton<WCGPRefCoreMgr>.instance.appLoginPlatformMap.getRef((int)Singleton<SettingMgr>.instance.mainPlatType);
                bindIcon.setTexture(_appRef.icon);
            }
        }
    }
}
