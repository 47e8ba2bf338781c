/*
 * Runs the login stage of the game's startup: it shows the login background, loads the login scene
 * and waits for one init step before marking the stage ready. It then picks an SDK, token or
 * local-account login path and drives a loading bar. After login it waits for game init before
 * entering the main game or the tutorial. Download and config failures from the resource module
 * are turned into LoginStageError values, and each error gets a message box whose button usually
 * calls reTry. The private error and login-done flags live on the one static instance. Those flags
 * gate the progress updates and the main-stage coroutine.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using UnityEngine;
using UnityEngine.Networking;
using XLua;
using GarvaFen;

namespace SLGGame
{
    /// <summary>
    /// 登陆关卡
    /// </summary> 
    public class WCGPStageLogin : _AALBasicGameStage
    {
        #region 登陆成功参数
        #region public

        /// <summary>
        /// 登陆是否完成
        /// </summary>
        public bool LoginDone { get => mLoginDone; }

        /// <summary>
        /// 获取登录错误
        /// </summary>
        public LoginStageError LoginError { get => _m_LoginError; }

        #endregion

        #region protected

        /// <summary>
        /// 构造函数
        /// </summary>
        protected WCGPStageLogin() : base()
        {
            // The counter is created once here and reused, since _onEnterLoadingScene resets it on
            // every entry into the login scene.
            _m_scStepCounter = new ALStepCounter();
        }

        #endregion

        #region private

        /// <summary>
        /// Set to false by BeginLogin and loginLS and to true only by LoginComplete;
        /// EnterMainStageCoroutine polls it before going on.
        /// </summary>
        private bool mLoginDone = false;
        /// <summary>
        /// Any value other than none makes setLaunchGameProcess ignore progress updates until reTry
        /// clears it back to none.
        /// </summary>
        private LoginStageError _m_LoginError = LoginStageError.none;

        private ALStepCounter _m_scStepCounter = null; //步骤计数器
        #endregion

        #endregion

        #region 单例
        /// <summary>
        /// 获取单例方法
        /// </summary>
        public static WCGPStageLogin instance
        {
            // The static field below already builds the instance eagerly, so this null check only
            // rebuilds it if the field has been cleared.
            get
            {
                if (_g_instance == null)
                    _g_instance = new WCGPStageLogin();
                return _g_instance;
            }
        }

        /// <summary>
        /// The constructor is protected, so outside code reaches the stage only through this field
        /// and the instance property.
        /// </summary>
        private static WCGPStageLogin _g_instance = new WCGPStageLogin();
        #endregion
        #region 公共方法

        #region 重写父类
        /// <summary>
        /// Shows the login background, when the main mono has one, before the scene load starts.
        /// _onEnterLoadingScene runs as the callback once the configured login scene has been
        /// entered.
        /// </summary>
        protected override void _onEnterStage()
        {
            GameObject _t_loginBG = (_AALMonoMain.instance as WCGMainCameraMono).loginBG;
            if (_t_loginBG != null)
            {
                _t_loginBG.SetActive(true);
            }

            _ATWCGBasicTDScene<WCGPTDSceneNormal>.instance.enterScene(WCGPLoginCommonInfo.instance.obj.loginSceneIndex, _onEnterLoadingScene, false);
        }

        /// <summary>
        /// 设置进度
        /// </summary>
        /// <param name="_process"></param>
        /// <param name="_processStr"></param>
        /// <param name="_processTipKey"></param>
        /// <param name="_isDone"></param>
        public void setLaunchGameProcess(float _process, string _processStr, string _processTipKey, bool _isDone = false)
        {
            // Once a startup error is recorded, later progress calls are dropped so they cannot
            // redraw the loading bar over the error box.
            if (instance.LoginError != LoginStageError.none)
            {
                return;
            }
            // The loading overlay is opened on demand, but only while the current game stage is
            // this login stage; from any other stage the call does nothing.
            if (_ATWCGBasicAdditionUIScene<WCGPUIAddSceneLoading>.instance.isEntered == false)
            {
                if (ALGameStageCore.instance.curGameStage is WCGPStageLogin)
                {
                    _ATWCGBasicAdditionUIScene<WCGPUIAddSceneLoading>.instance.enterScene();
                }
                else
                {
                    return;
                }
            }
            _ATWCGBasicAdditionUIScene<WCGPUIAddSceneLoading>.instance.setProcess(_process, _processStr);
            if (string.IsNullOrEmpty(_processTipKey) == false)
            {
                // A tip is treated as a language key when its first character is '#' or its second
                // is '$', and its translation is shown. Any other non-empty tip is shown as given,
                // and an empty or null tip clears the text.
                if (_processTipKey[0] == '#' || _processTipKey[1] == '$')
                {
                    WCGPGUIWndLoadingBk.instance.setLoadingTxt(SLGLanguageSqlite.instance.getLanguage(_processTipKey));
                }
                else
                {
                    WCGPGUIWndLoadingBk.instance.setLoadingTxt(_processTipKey);
                }
            }
            else
            {
                WCGPGUIWndLoadingBk.instance.setLoadingTxt(string.Empty);
            }
        }

        /// <summary>
        /// Runs after the login scene is loaded and sets up a one-step gate. When the circle
        /// overlay reports its init, addDoneStepCount brings the count to 1/1 and
        /// _onStageInitStepDone fires.
        /// </summary>
        private void _onEnterLoadingScene()
        {
            _m_scStepCounter.resetStepInfo();
            _m_scStepCounter.chgTotalStepCount(1);

            // The delegate is registered after the reset and total count, so it is tied to this
            // entry's single step.
            _m_scStepCounter.regAllDoneDelegate(_onStageInitStepDone);

            GameObject _t_audioGO = GameObject.Find("Audio Source");
            if (null != _t_audioGO)
            {
                AudioSource _t_Audio = _t_audioGO.GetComponent<AudioSource>();
                if (null != _t_Audio)
                {
                    // The scene's own audio source is made to follow the saved settings. Volume is
                    // stored as 0 to 100 and scaled to 0 to 1, so a setting of 75 gives 0.75.
                    _t_Audio.enabled = Singleton<SettingMgr>.instance.musicToggle;
                    _t_Audio.volume = Singleton<SettingMgr>.instance.musicVolume / 100f;
                }
            }

            _ATWCGBasicAdditionUIScene<GUIAddSceneCircle>.instance.enterScene();
            // Registered right after enterScene; the overlay's init callback is the one step the
            // counter waits for.
            _ATWCGBasicAdditionUIScene<GUIAddSceneCircle>.instance.regInitDelegate(_m_scStepCounter.addDoneStepCount);
        }

        #endregion

        #region Game开始前提示
        /// <summary>
        ///请求Game开始前提示
        /// </summary>
        public void ReqGameBeforeNotice()
        {
            // Cleared before the request so that RetGameBeforeNotice marks the end of this
            // request.
            reqBeforeNoticeDone = false;
            WCGSingleton<WCGGameBeforeNoticeMgr>.instance.reqGameBeforeNotice(RetGameBeforeNotice);
        }

        private bool reqBeforeNoticeDone;
        /// <summary>
        ///返回Game开始前提示
        /// </summary>
        void RetGameBeforeNotice()
        {
            reqBeforeNoticeDone = true;
        }

        /// <summary>
        /// 请求Game开始前提示返回
        /// </summary>
        public void onReqGameBeforeNoticeData()
        {
            // Reports the data event first and then decides straight away whether a notice box is
            // needed.
            WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(string.Empty, BRIDAVEXMivitoPHPEventIndex.GETDATA_START_GAME_BEFORE_NOTICE, string.Empty, true, false);
            _judgeAndShowNotice();
        }

        /// <summary>
        /// 判断是否有Game开始前提示,有的话弹出
        /// </summary>
        protected void _judgeAndShowNotice()
        {
            // When a notice is shown, the main stage is entered only after the player closes it.
            // Without a notice it is entered at once.
            if (WCGSingleton<NoticeMgr>.instance.hasBeforeNotice)
            {
                WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(string.Empty, BRIDAVEXMivitoPHPEventIndex.ENTERSCENE_GAME_BEFORE_NOTICE, string.Empty, true, false);
                _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneBefroeNotice>.instance.EnterScene(WCGSingleton<NoticeMgr>.instance.beforeNotice);
                _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneBefroeNotice>.instance.regQuitDelegate(() =>
                {
                    // Closing the notice queues a task that runs after a 0.2 second delay. The
                    // task reports the quit event and starts EnterMainStage, so the notice's quit
                    // completes first.
                    ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(() =>
                    {
                        WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(string.Empty, BRIDAVEXMivitoPHPEventIndex.QUITSCENE_GAME_BEFORE_NOTICE, string.Empty, true, false);
                        EnterMainStage();
                    }), 0.2f);
                });
            }
            else
            {
                WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(string.Empty, BRIDAVEXMivitoPHPEventIndex.NO_GAME_BEFORE_NOTICE_STARTLOGIN, string.Empty, true, false);
                EnterMainStage();
            }
        }
        #endregion

        #region 进入主登陆界面
        /// <summary>
        ///  进入主登陆界面
        /// </summary>
        public void EnterMainStage()
        {
            // The coroutine runs on the main mono because this stage class is not a MonoBehaviour.
            _AALMonoMain.instance.StartCoroutine(EnterMainStageCoroutine());
        }

        private IEnumerator EnterMainStageCoroutine()
        {
            Debug.Log("---EnterMainStage");
            // The bar is reset and set to half with the "#logining" key. That key starts with '#',
            // so it is shown translated.
            EnterMainStageProgress.ResetProgress();
            EnterMainStageProgress.SetProgress(0.5f, "50%", "#logining");

            // Waits a frame at a time until LoginComplete sets the flag. A login that never
            // completes keeps this coroutine waiting.
            while (!instance.LoginDone)
            {
                yield return null;
            }

            // Checked only after login is done, so both conditions must hold before the next step.
            while (!Singleton<GameInitJobMgr>.instance.IsDone)
            {
                yield return null;
            }

            UnityEngine.Debug.LogFormat("--- {0} GameInitJobMgr Init Done", Time.frameCount);
            WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(string.Empty, BRIDAVEXMivitoPHPEventIndex.BEFORE_TUTORIAL, string.Empty, true, false);

            // The normal path asks for player info when the tutorial battle toggle is off or the
            // first tutorial is finished. Otherwise the tutorial stage starts, and it opens in
            // battle mode only if the head tutorial is not yet finished.
            if (!Singleton<TutorialMgr>.instance.tutorialBattleToggle || Singleton<WCGOutCombatTutorialMgr>.instance.isTutorialDone(DmConstant.First_Tutorial_Id))
            {
                Singleton<CharacterMgr>.instance.reqPlayerInfo();
                UnityEngine.Debug.Log("CharacterMgr.instance.reqPlayerInfo();");
            }
            else
            {
                Singleton<TutorialMapMgr>.instance.isBattle = !Singleton<WCGOutCombatTutorialMgr>.instance.isTutorialDone(DmConstant.Head_Tutorial_Id);
                GStageTutorial.instance.enterStage();
            }
        }
        #endregion

        #region 登陆
        /// <summary>
        /// 登陆开始
        /// </summary>
        public void BeginLogin()
        {
            Debug.Log("---BeginLogin");
            // Cleared first so that a login finished earlier cannot let a waiting
            // EnterMainStageCoroutine through.
            mLoginDone = false;
            if (WCGSingleton<WCGSDKDataMgr>.instance.isSDKLogin() == true)
            {
                GameObject _t_loginBG = (_AALMonoMain.instance as WCGMainCameraMono).loginBG;
                if (_t_loginBG != null)
                {
                    LoginMono _t_LM = _t_loginBG.GetComponent<LoginMono>();
                    if (_t_LM != null)
                    {
                        // Freezes the login background's Spine actor in SDK mode, when both the
                        // background and its LoginMono exist.
                        _t_LM.FreezeSpineActor(true);
                    }
                }
            }
            // Must run before _showLoginSceneInitState, which asks this object whether a stored
            // login token exists.
            WCGLoginTokenSetting.instance.init();

            _showLoginSceneInitState();
        }

        /// <summary>
        /// 登陆完成
        /// </summary>
        public void LoginComplete()
        {
            // The only place the flag is set to true, which releases EnterMainStageCoroutine.
            mLoginDone = true;
            Debug.Log("---LoginComplete");
        }
        #endregion

        #region 显示登陆场景UI 初始化状态
        /// <summary>
        /// 显示登陆场景UI 初始化状态
        /// </summary>
        protected void _showLoginSceneInitState()
        {
            WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(string.Empty, BRIDAVEXMivitoPHPEventIndex.GAME_LOGIN, string.Empty, true, false);
            if (WCGSingleton<WCGSDKDataMgr>.instance.isSDKLogin() == true)
            {
                // A saved login type of NONE is treated as GUEST, so the SDK request and the token
                // check always get a concrete platform.
                BRIDAVEXAppLoginPlatformType _t_PlatformType = WCGSDKLocalSave.instance.LoginType;
                if (_t_PlatformType == BRIDAVEXAppLoginPlatformType.NONE)
                {
                    _t_PlatformType = BRIDAVEXAppLoginPlatformType.GUEST;
                }
                // Direct token login needs both: the platform allows game-token login and a token
                // is stored. Otherwise the SDK login request is sent for that platform.
                if (WCGSingleton<WCGSDKDataMgr>.instance.isUseGameTokenLogin(_t_PlatformType) == true && WCGLoginTokenSetting.instance.HasLoginToken() == true)
                {
                    UnityEngine.Debug.LogFormat("Cloud-----使用游戏token直接进游戏");
                    WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(string.Empty, BRIDAVEXMivitoPHPEventIndex.GAME_AUTO_LOGIN, string.Empty, true, false);
                    // When the login config reports MAINTAIN, the whitelist token login is used in
                    // place of the plain token login.
                    if (WCGSingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.serverState == BRIDAVEXServerState.MAINTAIN)
                    {
                        loginLSUseTokenAndWhiteList();
                    }
                    else
                    {
                        loginLSUseToken();
                    }
                }
                else
                {
                    WCGSingleton<WCGSDKMainId002ProtocolMgr>.instance.reqLogin(_t_PlatformType);
                }
                // In SDK mode the SDK_LOGIN view opens whichever login request was sent above.
                _ATWCGBasicUIScene<WCGPUISceneLogin>.instance.enterScene(UEWCGUISceneLoginViewEnum.SDK_LOGIN);
            }
            else
            {
                // Without the SDK, saved local accounts are loaded. ACCOUNT_SELECT is chosen only
                // when there is a current user name and account info for it; otherwise the DEFAULT
                // view is shown.
                Singleton<WCGAccountMgr>.instance.LoadUsers();
                bool _t_isUser = string.IsNullOrEmpty(Singleton<WCGAccountMgr>.instance.User) == false;
                WCGAccountInfo _t_info = null;
                if (_t_isUser == true)
                {
                    _t_info = Singleton<WCGAccountMgr>.instance.getAccountInfo(Singleton<WCGAccountMgr>.instance.User);
                }
                if (_t_isUser == true && _t_info != null)
                {
                    _ATWCGBasicUIScene<WCGPUISceneLogin>.instance.enterScene(UEWCGUISceneLoginViewEnum.ACCOUNT_SELECT);
                }
                else
                {
                    _ATWCGBasicUIScene<WCGPUISceneLogin>.instance.enterScene(UEWCGUISceneLoginViewEnum.DEFAULT);
                }
            }
        }
        #endregion

        #region 重写退出关卡
        protected override void _onQuitStage()
        {
            // Undoes the subscription made in _onStageInitStepDone so that download errors stop
            // reaching this stage after it quits.
            SLGGameResModule.instance.OnDownloadError -= DownloadErrorProcess;
        }

        /// <summary>
        /// 初始化所有准备工作完成
        /// </summary>
        protected void _onStageInitStepDone()
        {
            // Removing before adding keeps a single subscription even if the stage is initialised
            // more than once.
            SLGGameResModule.instance.OnDownloadError -= DownloadErrorProcess;
            SLGGameResModule.instance.OnDownloadError += DownloadErrorProcess;

            // Marks the stage as ready, after the download error handler is in place.
            setStageInited();
        }
        #endregion

        #region 登陆账户
        /// <summary>
        /// 登陆账户
        /// </summary>
        public void loginLS(WCGAccountInfo _accountInfo)
        {
            // The done flag is cleared even when the account is null, in which case no login
            // request is sent.
            mLoginDone = false;
            Debug.Log("loginLS");
            if (null == _accountInfo)
            {
                return;
            }

            loginLS(_accountInfo.userName, _accountInfo.password, _accountInfo.playerInfo);
        }

        /// <summary>
        /// 登陆账户
        /// </summary>
        /// <param name="_account"></param>
        /// <param name="_password"></param>
        /// <param name="_customMsg"></param>
        public void loginLS(string _account, string _password, string _customMsg = "")
        {
            // The LOGINING view is shown before any request is sent.
            _ATWCGBasicUIScene<WCGPUISceneLogin>.instance.enterView(UEWCGUISceneLoginViewEnum.LOGINING);

            string _t_ip = Singleton<WCGGame>.instance.GetConnectServerIpV4();
            int _t_port = Singleton<WCGGame>.instance.GetConnectServerPort();

            // SDK logins pass mode 1 and forward the custom message. Local-account logins pass
            // mode 4 with an empty message and need a non-empty account; an empty account shows a
            // message box and sends nothing.
            if (WCGSingleton<WCGSDKDataMgr>.instance.isSDKLogin() == true)
            {
                WCGLSClientListener.login(_t_ip, _t_port, 1, _account, _password, _customMsg);
            }
            else
            {

                if (string.IsNullOrEmpty(_account) == false)
                {
                    WCGLSClientListener.login(_t_ip, _t_port, 4, _account, _password, string.Empty);
                }
                else
                {
                    WCGPMesMgr.instance.showOneBtnMes("account not allow empty!", "confirm");
                }
            }
        }

        /// <summary>
        /// 登陆账户
        /// </summary>
        public void loginLSUseToken()
        {
            // Sends the stored UID and token as the account and password in mode 2, to the same
            // server address as the other logins.
            string _t_uid = WCGLoginTokenSetting.instance.GetLoginUID();
            string _t_token = WCGLoginTokenSetting.instance.GetLoginToken();
            string _t_ip = Singleton<WCGGame>.instance.GetConnectServerIpV4();
            int _t_port = Singleton<WCGGame>.instance.GetConnectServerPort();
            WCGLSClientListener.login(_t_ip, _t_port, 2, _t_uid, _t_token, string.Empty);
        }

        /// <summary>
        /// 登陆账户
        /// </summary>
        public void loginLSUseTokenAndWhiteList()
        {
            // Same as loginLSUseToken but with mode 6, which _showLoginSceneInitState uses while
            // the login config reports maintenance.
            string _t_uid = WCGLoginTokenSetting.instance.GetLoginUID();
            string _t_token = WCGLoginTokenSetting.instance.GetLoginToken();
            string _t_ip = Singleton<WCGGame>.instance.GetConnectServerIpV4();
            int _t_port = Singleton<WCGGame>.instance.GetConnectServerPort();
            WCGLSClientListener.login(_t_ip, _t_port, 6, _t_uid, _t_token, string.Empty);
        }

        #endregion
        #endregion
        #region 资源处理

        #region 下载资源错误处理
        /// <summary>
        /// 下载失败处理
        /// </summary>
        /// <param name="_url"></param>
        /// <param name="_errorType"></param>
        private void DownloadErrorProcess(string _url, DownloadErrorType _errorType)
        {
            // Maps each download error type to a LoginStageError and passes it on to
            // OnFailProcess. Types with no case of their own fall back to unknow.
            string _t_msg = string.Empty;

            switch (_errorType)
            {
                case DownloadErrorType.unknow:
                    OnFailProcess(LoginStageError.unknow);
                    break;
                case DownloadErrorType.disconnect:
                    // 登陆游戏超时处理
                    OnFailProcess(LoginStageError.download_disconnect);
                    break;
                case DownloadErrorType.http_error:
                    OnFailProcess(LoginStageError.http_error);
                    break;
                case DownloadErrorType.reachability_change:
                    OnFailProcess(LoginStageError.download_internet_reachability_change);
                    break;
                case DownloadErrorType.init_version_error_inside_asset:
                    OnFailProcess(LoginStageError.init_version_error_inside_asset);
                    break;
                case DownloadErrorType.decompress_error:
                case DownloadErrorType.autoExpand_error:
                    // Only the file name without folder or extension is passed, so a url ending in
                    // "/data/ui.bundle" gives "ui" in the message.
                    _t_msg = Path.GetFileNameWithoutExtension(_url);
                    OnFailProcess(LoginStageError.asset_file_decompress_error, _t_msg);
                    break;
                case DownloadErrorType.download_file_invalid:
                    _t_msg = Path.GetFileNameWithoutExtension(_url);
                    OnFailProcess(LoginStageError.donwload_file_invalid, _t_msg);
                    break;
                default:
                    OnFailProcess(LoginStageError.unknow);
                    break;
            }
        }

        /// <summary>
        /// 注册委托
        /// </summary>
        /// <param name="_autoExpandDealer"></param>
        public void RegExpandGameResErrorProcess(ALAutoExpandPack _autoExpandDealer)
        {
            if (null == _autoExpandDealer)
            {
                return;
            }

            // Adds the same handler that _onStageInitStepDone adds to SLGGameResModule, so
            // expand-pack errors take the same path. A null dealer is ignored.
            _autoExpandDealer.OnDownloadError += DownloadErrorProcess;
        }

        /// <summary>
        /// 取消注册委托
        /// </summary>
        /// <param name="_autoExpandDealer"></param>
        public void UnRegExpandGameResErrorProcess(ALAutoExpandPack _autoExpandDealer)
        {
            if (null == _autoExpandDealer)
            {
                return;
            }

            // Null is ignored. Without this call, the dealer keeps a reference to this handler.
            _autoExpandDealer.OnDownloadError -= DownloadErrorProcess;
        }
        #endregion

        #region 处理错误
        /// <summary>
        /// Reports the retry and clears the recorded error so progress updates work again. A
        /// running download is retried with the current reachability; otherwise, when the main mono
        /// is a WCGMainCameraMono, the startup sequence is run again.
        /// </summary>
        private static void reTry()
        {
            WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(string.Empty, BRIDAVEXMivitoPHPEventIndex.USER_Execute_Retry, string.Empty, true, false);
            _g_instance._m_LoginError = LoginStageError.none;

            if (SLGGameResModule.instance.IsDownloading())
            {
                SLGGameResModule.instance.RetryDownload(_AALMonoMain.internetReachability);
            }
            else if (_AALMonoMain.instance is WCGMainCameraMono)// 重新检查版本更新
            {
                (_AALMonoMain.instance as WCGMainCameraMono).StartGame();
            }
        }

        /// <summary>
        /// 下载时切换网络的提示下载
        /// </summary>
        private static void NetChange_DownloadTip()
        {
            string _t_ContinueStr = SLGLanguageSqlite.instance.GetLanguage("#Continue");
            string _t_NextTimeStr = SLGLanguageSqlite.instance.GetLanguage("#NextTime");
            string _t_msg = SLGLanguageSqlite.instance.GetLanguage("#Internet_Carrier");

            // Continue retries the download with the current reachability, while the other button
            // quits the application.
            WCGPMesMgr.instance.showTwoBtnMes(_t_msg, _t_ContinueStr, () =>
            {
                SLGGameResModule.instance.RetryDownload(_AALMonoMain.internetReachability);
            }, _t_NextTimeStr, () =>
            {
                Application.Quit();
            });
        }

        /// <summary>
        /// 失败处理
        /// </summary>
        /// <param name="_error"></param>
        /// <param name="_msg"></param>
        public static void OnFailProcess(LoginStageError _error, string _msg = "")
        {
            // The error is stored on the singleton so setLaunchGameProcess stops updating progress
            // until reTry clears it.
            if (_g_instance != null)
            {
                _g_instance._m_LoginError = _error;
            }

            // The loading overlay is closed so the message box is not hidden behind it.
            if (_ATWCGBasicAdditionUIScene<WCGPUIAddSceneLoading>.instance.isEntered == true)
            {
                _ATWCGBasicAdditionUIScene<WCGPUIAddSceneLoading>.instance.quitScene();
            }

            // No network at all takes priority over the error type: only a retry box is shown, and
            // the method returns before the error log at its end.
            if (_AALMonoMain.internetReachability == NetworkReachability.NotReachable)
            {
                string _t_tip = SLGLanguageSqlite.instance.GetLanguage("#LoginConnectionServerFailTip");
                // A result that still starts with '#' is treated as an untranslated key and
                // replaced with fixed English text.
                if (_t_tip[0] == '#')
                {
                    _t_tip = "Network unreachable, please check network !";
                }
                WCGPMesMgr.instance.showOneBtnMes(_t_tip, SLGLanguageSqlite.instance.getLanguage("#retry"), reTry);
                return;
            }
			
			// Most cases show one message box whose button calls reTry. ret_deviceInfo_error quits
			// the game from its button, and download_internet_reachability_change asks the user
			// whether to continue.
			string _t_problem = "";
            switch (_error)
            {
                case LoginStageError.donwload_file_invalid:
                    WCGPMesMgr.instance.showOneBtnMes(SLGLanguageSqlite.instance.getLanguage("#file_download_error"), SLGLanguageSqlite.instance.getLanguage("#retry"), () =>
                    {
                        reTry();
                    });
                    break;
                case LoginStageError.plat_res_init_error:
                   WCGPMesMgr.instance.showOneBtnMes(
                       SLGLanguageSqlite.instance.getLanguage("#plat_res_init_error"),
                       SLGLanguageSqlite.instance.getLanguage("#retry"), 
                    () =>
                    {
                        reTry();
                    });
                    break;
                case LoginStageError.download_php_config_error:
                case LoginStageError.analysis_php_config_error:
                    WCGPMesMgr.instance.showOneBtnMes(SLGLanguageSqlite.instance.getLanguage("#sever_still_close"),
                        SLGLanguageSqlite.instance.getLanguage("#retry"), () => { reTry(); });
                    break;
                case LoginStageError.download_internet_reachability_change:
                    Debug.Log("网络连接方式变化了, 提示用户是否继续下载");
                    NetChange_DownloadTip();
                    break;
                case LoginStageError.http_error:
                    _t_problem = SLGLanguageSqlite.instance.getLanguage("#sever_http_error");
                    if (string.IsNullOrEmpty(_msg) == false)
                    {
                        // An extra detail message, when one is given, goes on a new line under the
                        // translated text.
                        _t_problem += "\n " + _msg;
                    }
                    WCGPMesMgr.instance.showOneBtnMes(_t_problem, SLGLanguageSqlite.instance.getLanguage("#retry"), reTry);
                    break;
                case LoginStageError.assets_file_error:
                    WCGPMesMgr.instance.showOneBtnMes(SLGLanguageSqlite.instance.getLanguage("#assets_file_error"), SLGLanguageSqlite.instance.getLanguage("#retry"), reTry);
                    break;
                case LoginStageError.asset_file_decompress_error:
                    // The file name from DownloadErrorProcess is put into fixed English text
                    // rather than a translated string.
                    string _t_msg2 = "Sorry, An error occurred while extracting the file " + _msg + "\n try to restart the game";
                    WCGPMesMgr.instance.showOneBtnMes(_t_msg2, SLGLanguageSqlite.instance.getLanguage("#retry"), reTry);
                    break;
                case LoginStageError.init_version_error_inside_asset:
                    WCGPMesMgr.instance.showOneBtnMes(SLGLanguageSqlite.instance.getLanguage("#init_version_error_inside_asset"), SLGLanguageSqlite.instance.getLanguage("#retry"), reTry);
                    break;
                case LoginStageError.network_error:
                    _t_problem = "#network_error";

                    if (string.IsNullOrEmpty(_msg) == false)
                    {
                        _t_problem += "\n " + _msg;
                    }

                    WCGPMesMgr.instance.showOneBtnMes(_t_problem, SLGLanguageSqlite.instance.getLanguage("#retry"), reTry);
                    break;
                case LoginStageError.ret_deviceInfo_error:
                    WCGPMesMgr.instance.showOneBtnMes(SLGLanguageSqlite.instance.getLanguage("#getsdkconfigfail"), SLGLanguageSqlite.instance.getLanguage("#Confirm"), () =>
                    {
                        WCGGame.Quit();
                    });
                    break;
                case LoginStageError.download_disconnect:
                    _t_problem = "Update GameAssets Timeout";
                    WCGPMesMgr.instance.showOneBtnMes(_t_problem, SLGLanguageSqlite.instance.getLanguage("#retry"), reTry);
                    break;
                default:
                    _t_problem = SLGLanguageSqlite.instance.getLanguage("#unknow_error");
                    if (string.IsNullOrEmpty(_msg) == false)
                    {
                        _t_problem += "\n " + _msg;
                    }
                    WCGPMesMgr.instance.showOneBtnMes(_t_problem, SLGLanguageSqlite.instance.getLanguage("#retry"), reTry);
                    break;
            }
            // A change of network type gets a prompt and no error log; every other error that gets
            // this far is logged as an error.
            if (_error != LoginStageError.download_internet_reachability_change)
            {
                Debug.LogErrorFormat("启动游戏过程中发现严重错误 {0} {1}", _error, _msg);
            }
        }
        #endregion
        #endregion

        #region 平台服务器维护状态
        /// <summary>
        /// Set on the first request that passes the checks and cleared nowhere in this class, so
        /// the maintenance query goes out at most once per instance.
        /// </summary>
        private bool isReqPlatformServerState;

        public void reqPlatformServerState()
        {
            // Each precondition failure logs and returns before the flag is set, so a later call
            // can still try again.
            if (WCGSingleton<WCGPHPConfigMgr>.instance.hasPhpConfig == false)
            {
                Debug.LogError("请求求平台服务器维护状态失败,没有PHP配置");
                return;
            }

            if (string.IsNullOrEmpty(WCGSingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.gameId) == true)
            {
                Debug.LogError("请求求平台服务器维护状态失败,gameId 为空");
                return;
            }

            // A lookup that returns its own key unchanged is taken to mean the platform language
            // table is not loaded. The maintenance message needs that table.
            if (SLGPlatLanguageSqlite.instance.GetLanguage("#confirm") == "#confirm")
            {
                Debug.LogError("请求求平台服务器维护状态失败,平台语言表未初始化");
                return;
            }

            if (isReqPlatformServerState)
            {
                return;
            }
            else
            {
                isReqPlatformServerState = true;
            }

            Debug.Log("开始请求求平台服务器维护状态");
            // The endpoint is the login config's sign url with a fixed path, and gameid and
            // platform are posted as multipart form fields.
            string _t_Url = string.Format("{0}{1}", WCGSingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.userSignUrl, "/Source/index/type/906");
            List<IMultipartFormSection> formData = new List<IMultipartFormSection>();
            formData.Add(new MultipartFormDataSection("gameid", WCGSingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.gameId));
            formData.Add(new MultipartFormDataSection("platform", WCGSingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.platformId.ToString()));
            Debug.Log(string.Format("Alex___请求平台服务器维护状态 url:{0}  gameid:{1}  platformId:{2} ", _t_Url, WCGSingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.gameId, WCGSingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.platformId));

            UnityWebRequest _t_webRequest = UnityWebRequest.Post(_t_Url, formData);
            UnityWebRequestAsyncOperation _t_Operation = _t_webRequest.SendWebRequest();
            // The answer is handled in the completion callback, so this method returns before the
            // server replies.
            _t_Operation.completed += ReqPlatformServerStateCallback;
        }

        private void ReqPlatformServerStateCallback(AsyncOperation _op)
        {
            UnityWebRequest _t_webRequest = (_op as UnityWebRequestAsyncOperation).webRequest;
            // A failed request is only logged; the game goes on as if the platform were not under
            // maintenance.
            if (_t_webRequest == null || _t_webRequest.isHttpError == true || _t_webRequest.isNetworkError == true)
            {
                Debug.LogError("请求平台维护状态失败");
                return;
            }
            Debug.Log("平台服务器维护状态回包 : " + _t_webRequest.downloadHandler.text);
            // Only a body of exactly "true" means maintenance. The message box then offers only a
            // confirm button that quits, and any other body is ignored.
            if (_t_webRequest.downloadHandler.text == "true")
            {
                WCGPMesMgr.instance.showOneBtnMes(SLGPlatLanguageSqlite.instance.GetLanguage("#sever_maintenance_1"), SLGPlatLanguageSqlite.instance.GetLanguage("#confirm"), () =>
                {
                    WCGGame.Quit();
                });
            }
        }
        #endregion
    }
}
