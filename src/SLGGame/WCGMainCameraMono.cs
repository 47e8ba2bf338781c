
/*
 * Drives the game's startup from the main camera through a chain of asynchronous callbacks, then
 * handles per-frame updates, audio listener placement and shutdown. _onStart sets landscape
 * orientation, the UI scale match, cameras and core singletons, then requests permissions and
 * starts the PHP config download; the permission callback SDKInit sets up push messaging and calls
 * _launch. From there, ALStepCounter instances join parallel steps: resource modules, then
 * language and login info, then reference cores with the login stage, then StartGame. StartGame
 * runs the version, SDK config, ref-data and SDK-init chain, then package expansion, then
 * _onAllInited, and finally waits for login. Each stage reports a processAD event and moves the
 * GameInitProgress bar from 10% up to 100%.
 */
using UnityEngine;
using System.Collections;
using GarvaFen;
using System.Collections.Generic;
using System;
using Firebase;
using Firebase.Messaging;

namespace SLGGame
{
    public class WCGMainCameraMono : _AALMonoMain
    {
        public WCGGameSettingInfo   wcgGameSetting;
        public Camera               uiCamera;
        public GameObject           audioListenerGo;
        public GameObject           maskPlane;
        public Camera               effectCamera;
        public UnityEngine.UI.CanvasScaler canvasScaler;
        public GameObject               loginBG;
        public GameObject flyItemRoot;

        /// <summary>
        /// Read-through to the global setting's login info; nothing is cached here.
        /// </summary>
        public WCGPlatLoginInfo platInfo { get { return ALSOGlobalSetting.Instance.platInfo; } }

        /// <summary>
        /// 界面层的根节点
        /// </summary>
        public Transform getLayerTransform(EALUIWndLayer _layer) { return getUILayerRoot(_layer); }

        public WCGMainCameraMono()
        {
            // Each counter is created here so no callback can meet a null counter; several are
            // reset or replaced later in the chain.
            _resInitStepCounter = new ALStepCounter();
            mStartGameCounter = new ALStepCounter();
            expandStepCounter = new ALStepCounter();
            _m_scInitPHPInfo = new ALStepCounter();
            // 1024 × 1024 × 512 = 536,870,912 bytes; UpdateRemoveRes compares the measured free
            // space against this.
            _m_RequireStorageSize = 1024L * 1024L * 512L;
        }

        public override void onClientScreenOnSize(int _newWidth, int _newHeight)
        {         
        }        

        protected override void _onALGUICatchMouse()
        {            
        }

        protected override void _dealMouseActionWhenALGUIDidNotCatchMouse()
        {
        }

        void Awake()
        {       
            //安卓SDK    
            SDKUtils.InitAndroidSdklib();
        }

        /// <summary>
        /// Chooses whether the canvas scales by width or height from the UI camera's visible aspect
        /// ratio. If either reference is missing, it returns and leaves the scaler's current
        /// setting unchanged.
        /// </summary>
        void SetCanvasScalerMatch()
        {
            try
            {
                if (uiCamera == null)
                {
                    return;
                }
                if (canvasScaler == null)
                {
                    return;
                }
                float minWorldX = 0, minWorldY = 0, maxWorldX = 0, maxWorldY = 0;                
                {                    
                    // Takes the top-right viewport corner at a depth equal to the camera's
                    // distance from z = 0. It then mirrors that corner around the camera position
                    // to get the bottom-left, so the camera must sit at the centre of the view.
                    Vector3 maxWorld = uiCamera.ViewportToWorldPoint(new Vector3(1.0f, 1.0f, Mathf.Abs(uiCamera.transform.position.z)));
                    maxWorldX = maxWorld.x;
                    maxWorldY = maxWorld.y;
                    minWorldX = 2 * uiCamera.transform.position.x - maxWorldX;
                    minWorldY = 2 * uiCamera.transform.position.y - maxWorldY;                   
                }
                //计算实际屏幕上占据宽度和高度
                float w = maxWorldX - minWorldX;
                float h = maxWorldY - minWorldY;
                //计算宽高比
                float ratio = w / h;

                float def = 1.8f;  //16: 9=1.777

                // Worked example: 17.8 by 10 gives a ratio of 1.78 and a delta of −0.02, so the
                // height branch is chosen. 4:3 gives 1.333 and a delta of −0.467, so the width
                // branch is chosen. In effect, ratios above 1.7 match height, except exactly 1.9.
                float delta = ratio - def;
                //0 -- 以宽为单位

                //1 -- 以高为单位
                if (Mathf.Abs(delta) < 0.1f || delta > 0.1f)
                {
                    // Height match (1) keeps vertical layout fixed on wide screens; width match
                    // (0) fits narrower ones.
                    canvasScaler.matchWidthOrHeight = 1;
                }
                else
                {
                    canvasScaler.matchWidthOrHeight = 0; 
                }
            }
            catch (Exception E)
            {
                // Exceptions are logged and swallowed, so startup goes on with the scaler as it
                // was.
                Debug.LogErrorFormat("SetCanvasScalerMatch exception Message:{0}", E.Message);
            }
        }

        protected override void _onStart()
        {
            // Auto-rotation is limited to the two landscape orientations, with both portrait
            // orientations turned off.
            Screen.orientation         = ScreenOrientation.AutoRotation;
            Screen.autorotateToLandscapeLeft = true;
            Screen.autorotateToLandscapeRight= true;
            Screen.autorotateToPortrait = false;
            Screen.autorotateToPortraitUpsideDown = false;
            SetCanvasScalerMatch();

            WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(String.Empty, BRIDAVEXMivitoPHPEventIndex.CanvasScaler_Done, String.Empty, true);

            // Camera setup is wrapped separately, so a failure here is only logged and
            // WCGGame.Init below still runs.
            try
            {
                _m_cMainCamera = GetComponent<Camera>();
                WCGCameraController.instance.setControlCamera(_m_cMainCamera);
                // Keeps the UI camera's object alive across scene loads.
                DontDestroyOnLoad(uiCamera);
                Screen.sleepTimeout = (int)SleepTimeout.NeverSleep;
                WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(String.Empty, BRIDAVEXMivitoPHPEventIndex.Cameras_Init_Done, String.Empty, true);
            }
            catch (Exception E)
            {
                Debug.LogErrorFormat("camera init exception message:{0}", E.Message);
            }

            Singleton<WCGGame>.instance.Init();
            WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(String.Empty, BRIDAVEXMivitoPHPEventIndex.WcgGame_Init_Done, String.Empty, true);
            SlgUIType.Init();
            WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(String.Empty, BRIDAVEXMivitoPHPEventIndex.UIType_Init_Done, String.Empty, true);

            WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(String.Empty, BRIDAVEXMivitoPHPEventIndex.LAUNCH, String.Empty, true);

            LoginUtils.SetDefaultLanguage();

            //权限请求
            WCGSingleton<WCGSDKMainId001ProtocolMgr>.instance.reqPermessions(SDKInit);
            // Starts the PHP config download straight away, in parallel with permissions.
            // StartGame restarts it if it has not succeeded by then.
            _initPHPInfo();           
        }

        public void SDKInit()
        {
            Singleton<AIHelpMgr>.instance.Init();

            //推送注册
            if (ALSOGlobalSetting.Instance.platType == BRIDAVEXPlatType.CN)
            {
                WCGCommon.AddMissingComponent<JPushMono>(gameObject);
            }
            else
            {
                // A Firebase setup failure is logged and not rethrown, so Facebook init and
                // _launch still run.
                try
                {
                    //初始化firebase
                    FirebaseMessaging.TokenReceived += OnTokenReceived;
                    FirebaseMessaging.MessageReceived += OnMessageReceived;
                }
                catch (Exception E)
                {
                    Debug.LogErrorFormat("初始化Firebase出错,请确认是否有安装google框架 error:{0}", E.Message);
                }
            }

            //fbsdk
            Singleton<FacebookMgr>.instance.FacebookInit();

            WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(String.Empty, BRIDAVEXMivitoPHPEventIndex.PLUGINS_SDK_INIT_DONE, String.Empty, true);

            // Called last, after all plugin inits and the PLUGINS_SDK_INIT_DONE event.
            _launch();
        }

        /// <summary>
        /// Stores the push token on SettingMgr for later use; it is replaced each time a new token
        /// arrives.
        /// </summary>
        public void OnTokenReceived(object sender, TokenReceivedEventArgs token)
        {
            Singleton<SettingMgr>.instance.firebaseMessageToken = token.Token;
        }

        public void OnMessageReceived(object sender, MessageReceivedEventArgs e)
        {
        }

        //执行最优先的逻辑
        private void _launch()
        {
            // Resource init runs on the next frame, so the debug settings below are applied before
            // it starts.
            ALMonoTaskMgr.instance.addNextFrameTask(new ALCommonActionMonoTask(() =>
            {
                _resInitStepCounter.resetStepInfo();
                // Two steps, one each from WCGPlatResCore and SLGGameResModule. _onPlatResInit is
                // registered to run once both report done through addDoneStepCount.
                _resInitStepCounter.chgTotalStepCount(2);
                _resInitStepCounter.regAllDoneDelegate(this._onPlatResInit);
                WCGPlatResCore.instance.init(_resInitStepCounter.addDoneStepCount);

                // A local version check is asked for only when the build carries full game
                // resources and uses LZ4. This is the same case in which _processExpandGameRes
                // skips package expansion.
                bool _patchCheckLocalVer = ALSOGlobalSetting.Instance.isFullGameRes && ALSOGlobalSetting.Instance.isUseLz4;

                SLGGameResModule.instance.init(_resInitStepCounter.addDoneStepCount, _patchCheckLocalVer);                
            }));

            wcgGameSetting.showDebug = ALSOGlobalSetting.Instance.isShowDebug;
            wcgGameSetting.printProtocol = ALSOGlobalSetting.Instance.printProtocol;

            if (wcgGameSetting.showDebug && wcgGameSetting.debug != null)
            {
                // The debug object is created only when debug display is on and a prefab is
                // assigned.
                GameObject.Instantiate(wcgGameSetting.debug);
            }
            // Starts the self-rescheduling once-per-second timer task defined at the end of this
            // class.
            ALMonoTaskMgr.instance.addNextFrameTask(new WCGMonoTaskTimerInSecondCall());
        }

        protected override void _onPreGuiUpdate()
        {
        }

        /// <summary>
        /// Runs once per frame: input first, then the camera frame check, then the UPDATE
        /// broadcast.
        /// </summary>
        protected override void _onUpdate()
        {
            Singleton<WCGInputListener>.instance.Update();
            WCGCameraController.instance.frameCheck();
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE);
        }

        /// <summary>
        /// Logs out of both client listeners if they exist, discards any expansion in progress,
        /// clears both language databases and resets the byte array cache.
        /// </summary>
        public void OnApplicationQuit()
        {
            if (WCGLSClientListener.instance != null)
            {
                WCGLSClientListener.instance.logout();
            }
            if (WCGGSClientListener.instance != null)
            {
                WCGGSClientListener.instance.logout();
            }
            if (_m_aepAutoExpandDealer != null)
            {
                _m_aepAutoExpandDealer.discard();
            }
            SLGLanguageSqlite.instance.clear();
            SLGPlatLanguageSqlite.instance.clear();

            ByteArrayCache.Instance.Reset();

            Debug.Log("程序退出！");
        }

        /// <summary>
        /// Only resume (_pause false) is broadcast; going into pause sends nothing.
        /// </summary>
        public void OnApplicationPause(bool _pause)
        {
            if (_pause)
            {
            }
            else
            {
                SlgMsgSend.SendMsg(SlgMsgType.ApplicationPauseFalse);
            }
        }

        public void setAudioListenerPos(Vector3 _pos)
        {
            if (null == audioListenerGo || null == audioListenerGo.transform)
            {
                return;
            }
            // Places the listener in world space at the camera position plus the given offset. The
            // offset is not rotated by the camera.
            audioListenerGo.transform.position = transform.position + _pos;
        }

        public void setAudioListenerPos(float _zDis)
        {
            if (null == audioListenerGo || null == audioListenerGo.transform)
            {
                return;
            }
            // Sets the listener's local position along its parent's forward axis, at the given
            // distance.
            audioListenerGo.transform.localPosition = Vector3.forward * _zDis;
        }

        public void resetAudioListenerPos()
        {
            if (null == audioListenerGo || null == audioListenerGo.transform)
            {
                return;
            }
            // Puts the listener back at its parent's local origin.
            audioListenerGo.transform.localPosition = Vector3.zero;
        }

        protected void _onPlatResInit()
        {
            // The version scene and the loading scene are shown once the local resource modules
            // are ready.
            _ATWCGBasicAdditionUIScene<WCGPUIAddSceneVersion>.instance.enterScene();
            _ATWCGBasicAdditionUIScene<WCGPUIAddSceneLoading>.instance.enterScene();

            WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(String.Empty, BRIDAVEXMivitoPHPEventIndex.LOCALRES_INI_DONE, String.Empty, true);

            // Language init is deferred one frame after the loading scene is entered.
            ALMonoTaskMgr.instance.addNextFrameTask(new ALCommonActionMonoTask(InitPlatLanguage));
        }

        private void InitPlatLanguage()
        {
            // Login common info is loaded only after the platform language database is ready. Its
            // success and failure callbacks continue or end the chain.
            SLGPlatLanguageSqlite.instance.initDB(
()=> { WCGPLoginCommonInfo.instance.init(onPlatLanguageInitDone, _onPlatInitFail); });
        }

        private void onPlatLanguageInitDone()
        {
            WCGPStageLogin.instance.reqPlatformServerState();

            TextTranslate.instance.LanguageChange();

            WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(String.Empty, BRIDAVEXMivitoPHPEventIndex.PLAT_LANGUAGE_INIT_DONE, String.Empty, true);
            mStartGameCounter = new ALStepCounter();

            mStartGameCounter.chgTotalStepCount(2);
            mStartGameCounter.regAllDoneDelegate(this.StartGame);            
            WCGSingleton<WCGPRefCoreMgr>.instance.InitAllRefCore(mStartGameCounter.addDoneStepCount);

            Singleton<PlayAudioMgr>.instance.regClickDelegate();
            
            WCGPStageLogin.instance.enterStage();
            WCGPStageLogin.instance.regInitDelegate(()=>
            {
                WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(String.Empty, BRIDAVEXMivitoPHPEventIndex.ENTER_STAGELOGIN, String.Empty, true);
                if (loginBG != null)
                {
                    LoginMono loginMono = loginBG.GetComponent<LoginMono>();                    
                    if (loginMono !=  null)
                    {
                        loginMono.FreezeSpineActor(false);
                    }
                    
                }
                // Progress moves to 10% once the login stage is initialised.
                GameInitProgress.SetProgress(0.1f, "10%", "#game_init");
                // The login stage's step is counted a frame later, not inside the delegate itself.
                ALMonoTaskMgr.instance.addNextFrameTask(new ALCommonActionMonoTask(mStartGameCounter.addDoneStepCount));
            });
        }

        public void StartGame()
        {
            Debug.Log("----StartGame");
            // StopAllCoroutines also stops the PHP config download coroutine started from
            // _onStart. That is why the download is restarted below when it has not succeeded yet.
            StopAllCoroutines();
            // One step, counted by _processExpandGameRes or _onExpandDone, leads to _onAllInited.
            expandStepCounter = new ALStepCounter();
            expandStepCounter.chgTotalStepCount(1);
            expandStepCounter.regAllDoneDelegate(this._onAllInited);

            if (!WCGSingleton<WCGPHPConfigMgr>.instance.isDownloadSuc)
            {
                // 游戏加载phpconfig的情况下开始下载
                _initPHPInfo();
            }
            if (!WCGPStageLogin.instance.isEntered)
            {
                WCGPStageLogin.instance.enterStage();
            }

            // Runs after the restart above, so the WaitforPHPInfo coroutine it starts is not
            // stopped by StopAllCoroutines.
            _startGameInit();
        }
        private void _startGameInit()
        {
            _m_scInitPHPInfo.resetStepInfo();
            // A single step, counted at the end of the SDK chain in _OnUpdateSDKSuc, moves on to
            // _processExpandGameRes.
            _m_scInitPHPInfo.chgTotalStepCount(1);
            _m_scInitPHPInfo.regAllDoneDelegate(_processExpandGameRes);
            StartCoroutine(WaitforPHPInfo());
        }

        /// <summary>
        /// 初始化PHP信息
        /// </summary>
        private void _initPHPInfo()
        {
            Debug.Log("开始下载php配置");
            WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(String.Empty, BRIDAVEXMivitoPHPEventIndex.DOWNLOAD_PHPCONFIG_BEGIN, String.Empty, true);
            // Runs on this MonoBehaviour, so StopAllCoroutines in StartGame can stop it.
            StartCoroutine(WCGSingleton<WCGPHPConfigMgr>.instance.DownloadPhpConfigTxtCoroutine(phpconfigDownloadDone));            
        }

        /// <summary>
        /// On success, the platform server state is requested again, now that the config is there.
        /// A failed download triggers nothing here.
        /// </summary>
        private void phpconfigDownloadDone()
        {
            if (WCGSingleton<WCGPHPConfigMgr>.instance.isDownloadSuc)
            {
                WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(String.Empty, BRIDAVEXMivitoPHPEventIndex.DOWNLOAD_PHPCONFIG_SUC, String.Empty, true);

                WCGPStageLogin.instance.reqPlatformServerState();
            }
        }

        /// <summary> 等待php信息同步
        /// 
        /// </summary>
        /// <returns></returns>
        private IEnumerator WaitforPHPInfo()
        {               
            GameInitProgress.SetProgress(0.2f, "20%", "#game_init");
            // The wait only happens for SDK logins; other logins go straight on to the remote
            // version step.
            if (WCGSingleton<WCGSDKDataMgr>.instance.isSDKLogin())
            {
                // Polls once per frame until the download succeeds. A failure does not end the
                // loop; the fail event is reported on every frame the fail flag is set.
                while (!WCGSingleton<WCGPHPConfigMgr>.instance.isDownloadSuc)
                {
                    if (WCGSingleton<WCGPHPConfigMgr>.instance.isDonwloadFail)
                    {
                        WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(String.Empty, BRIDAVEXMivitoPHPEventIndex.PHPConfig_Download_Fail, String.Empty, true);
                    }
                    yield return null;
                }             
            }
            Debug.Log("开始下载远程version");
            Singleton<WCGGame>.instance.InitRemoveGameRes();

            Debug.Log("开始请求公告");
            //请求重要公告
            WCGPStageLogin.instance.ReqGameBeforeNotice();
            
            // The client version check runs after the remote resource init and the notice request
            // have been issued.
            CheckClientVersion();            
        }

        /// <summary>
        /// core_ver_map 配表对比
        /// </summary>
        /// <returns></returns>
        private bool _checkClientResVersion()
        {
            Debug.Log("TODO 检查客户端和服务端资源版本是否一致!!");
            return true;
        }

        void CheckClientVersion()
        {
            //获取并存一下剩余SD卡实际内存
            WCGSingleton<WCGSDKMainId005ProtocolMgr>.instance.reqStorageSizeByPath(Application.persistentDataPath, _retStorageSize);

            if (!_checkClientResVersion())
            {
                return;
            }

            // An SDK login without a downloaded PHP config stops the chain here and hands the
            // error to the login stage.
            if (WCGSingleton<WCGSDKDataMgr>.instance.isSDKLogin() && !WCGSingleton<WCGPHPConfigMgr>.instance.isDownloadSuc)
            {
                WCGPStageLogin.OnFailProcess(LoginStageError.download_php_config_error);
                return;
            }
            GameInitProgress.SetProgress(0.3f, "30%", "#game_init");
            WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(String.Empty, BRIDAVEXMivitoPHPEventIndex.CHECKCLIENTVERSON_BEGIN, String.Empty, true);
            //检查版本是否需要更新某些文件, FilePatchList.bin
            WCGSingleton<WCGClientVersionUpdateMgr>.instance.checkClientVersion(_onCheckClientVersionUpdateFinish);
        }

        /// <summary>
        /// On failure, _m_AvailableStorageSize keeps 0, which UpdateRemoveRes treats as unknown
        /// through its != 0 test.
        /// </summary>
        private void _retStorageSize(bool _isSuc, long _size)
        {
            if (!_isSuc)
            {
                Debug.LogError("SDK获取存储器容量失败");
                return;
            }
            _m_AvailableStorageSize = _size;
        }

        // 版本更新完成
        void _onCheckClientVersionUpdateFinish()
        {
            GameInitProgress.SetProgress(0.4f, "40%", "#game_init");
            WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(String.Empty, BRIDAVEXMivitoPHPEventIndex.CHECKCLIENTVERSON_DONE, String.Empty, true);

            // The SDK config is requested only for SDK logins; otherwise the next step is called
            // directly.
            if (WCGSingleton<WCGSDKDataMgr>.instance.isSDKLogin())
            {
                WCGSingleton<WCGSDKMainId001ProtocolMgr>.instance.reqSDKConfig(_onSDKConfigSuc);
            }
            else
            {
                _onSDKConfigSuc();
            }               
        }

        void _onSDKConfigSuc()
        {
            Debug.Log("--------_onSDKConfigSuc");
            WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(String.Empty, BRIDAVEXMivitoPHPEventIndex.READ_DEVICE_INFO_SUC, String.Empty, true);

            GameInitProgress.SetProgress(0.5f, "50%", "#game_init");
            // Both branches request the ref data with the same callback; only the SDK-login branch
            // reports the start event.
            if (WCGSingleton<WCGSDKDataMgr>.instance.isSDKLogin())
            {
                WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(String.Empty, BRIDAVEXMivitoPHPEventIndex.READ_SDK_REFDATA_START, String.Empty, true);

                WCGSingleton<WCGSDKMainId001ProtocolMgr>.instance.reqLoadSDKRefdata(_onLoadSDKRefDataSuc);
            }
            else
            {
                WCGSingleton<WCGSDKMainId001ProtocolMgr>.instance.reqLoadSDKRefdata(_onLoadSDKRefDataSuc);
            }
        }

        void _onLoadSDKRefDataSuc()
        {
            Debug.Log("--------_onLoadSDKRefDataSuc");
            GameInitProgress.SetProgress(0.6f, "60%", "#game_init");
            if (WCGSingleton<WCGSDKDataMgr>.instance.isSDKLogin())
            {
                WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(String.Empty, BRIDAVEXMivitoPHPEventIndex.READ_SDK_REFDATA_SUC, String.Empty, true);

                // The store's in-app billing is set up only when there is pay platform info for
                // the Google type. Its callback URL is passed on.
                WCGSDKPayPlatformInfo _payplatinfo = WCGSingleton<WCGSDKDataMgr>.instance.getSDKPayPlatformInfo(BRIDAVEXAppPayPlatformType.GOOGLE);
                if (_payplatinfo != null)
                {
                    Debug.LogFormat("初始化谷歌商店iab 充值站url:{0}", _payplatinfo.gamePayCallBackUrl);
                    //谷歌商店初始化
                    SDKUtils.InitGoogleIAB(_payplatinfo.gamePayCallBackUrl);
                }
                
                WCGSingleton<WCGSDKMainId001ProtocolMgr>.instance.reqInitSDK(_onInitSDKSuc);
            }
            else
            {
                // Non-SDK logins skip SDK init and go straight on to the 70% step.
                _onInitSDKSuc();
            }
        }

        void _onInitSDKSuc()
        {
            GameInitProgress.SetProgress(0.7f, "70%", "#game_init");
            _OnUpdateSDKSuc();
        }

        void _OnUpdateSDKSuc()
        {
            GameInitProgress.SetProgress(0.8f, "80%", "#game_init");
            if (WCGSingleton<WCGSDKDataMgr>.instance.isSDKLogin())
            {
                WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(String.Empty, BRIDAVEXMivitoPHPEventIndex.UPDATE_SDK_SUC, String.Empty, true);
            }
            // Completes the only step of _m_scInitPHPInfo, which runs _processExpandGameRes.
            _m_scInitPHPInfo.addDoneStepCount();
        }

        /// <summary> 处理拓展包资源
        /// 
        /// </summary>
        private void _processExpandGameRes()
        {
            // Platform login starts here and runs in parallel with any package expansion below.
            WCGPStageLogin.instance.BeginLogin();              //启动平台登录进程
            WCGCommon.AddMissingComponent<BackgroundDownloadMgr>(this.gameObject);
            GameInitProgress.SetProgress(0.9f, "90%", "#game_init");

            // Expansion happens only for full-resource builds without LZ4. Every other case counts
            // the expand step at once, so _onAllInited follows straight away.
            if (ALSOGlobalSetting.Instance.isFullGameRes)
            {
                if (ALSOGlobalSetting.Instance.isUseLz4)
                {
                    expandStepCounter.addDoneStepCount();
                }
                else
                {                
                    string _expandDirName = "wcg_auto_expand";
                    ExportSetting.instance.init();
                    long _expandResNum = ExportSetting.instance.autoExpandResNum;
                    // The dealer gets the expected version number from ExportSetting, the target
                    // folder name and the resource module's patch path. It is kept in a field so
                    // that quit, errors and WaitForLoginOK can check it.
                    _m_aepAutoExpandDealer = new ALAutoExpandPack(_expandResNum, _expandDirName,
                        SLGGameResModule.instance._patchInfo.patchPath, SLGGameResModule.instance._patchInfo);
                    // Registered here and unregistered in _onExpandDone, so login error handling
                    // covers expansion only while it runs.
                    WCGPStageLogin.instance.RegExpandGameResErrorProcess(_m_aepAutoExpandDealer);
                    _m_aepAutoExpandDealer.init(_onStartExpand, _onExpandGameRes, _onExpandDone);
                }
            }
            else
            {
                expandStepCounter.addDoneStepCount();
            }
        }

        //开始解压
        protected void _onStartExpand()
        {
            // The expansion bar is reset and shown at 0% before the first progress callback.
            GameLocalResExpandProgress.ResetProgress();
            GameLocalResExpandProgress.SetProgress(0f, "0%", "#Unziping");
            WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(String.Empty, BRIDAVEXMivitoPHPEventIndex.DECOMPRESSION_GAMERES_BEGIN, String.Empty, true);
        }

        //解压中
        protected void _onExpandGameRes(long _unzipSize, long _totalSize)
        {
            // Multiplying by 1.0 makes this a double division: 50 of 200 gives 0.25. A _totalSize
            // of 0 gives NaN or infinity, not an exception.
            var _unzipRatio = _unzipSize * 1.0 / _totalSize;
            GameLocalResExpandProgress.SetProgress((float)_unzipRatio);
        }

        //解压完成
        private void _onExpandDone(long _expandVersionNum)
        {
            long _autoExpandVersionNum = ExportSetting.instance.autoExpandResNum;
            // The bar is set to 100% and the new version stored only when the expanded version
            // differs from the saved one.
            if (_autoExpandVersionNum != _expandVersionNum)
            {
                GameLocalResExpandProgress.SetProgress(1f, "100%", "#Unziping");
                ExportSetting.instance.setAutoExpandAssetVersion(_expandVersionNum);
            }
            
            WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(String.Empty, BRIDAVEXMivitoPHPEventIndex.DECOMPRESSION_GAMERES_SUC, String.Empty,true);
            Debug.Log("完成解压随包资源");            
            WCGPStageLogin.instance.UnRegExpandGameResErrorProcess(_m_aepAutoExpandDealer);
            // Counts the only step of expandStepCounter, which leads to _onAllInited.
            expandStepCounter.addDoneStepCount();
        }

        protected void _onAllInited()
        {
            Debug.Log("---------------- _onAllInited");
            // 本地资源就绪后开始游戏数据初始化任务, 与登录并行
            Singleton<GameInitJobMgr>.instance.Init();
            StartCoroutine(WaitForLoginOK());
        }

        /// <summary>
        /// _index counts calls, so successive calls cycle through the four tip variants.
        /// </summary>
        int _index = 0;
        string[] tipText;
        string GetTipText()
        {
            if (tipText == null)
            {
                // Built once, on the first call, from the "#game_init" language text. Its ellipsis
                // character is replaced by zero to three dots. A language change after that is not
                // picked up.
                tipText = new string[4];
                string prefix = SLGLanguageSqlite.instance.getLanguage("#game_init");
                tipText[0] = prefix.Replace("…", string.Empty);
                tipText[1] = prefix.Replace("…", ".");
                tipText[2] = prefix.Replace("…", "..");
                tipText[3] = prefix.Replace("…", "...");
            }
            if (tipText.Length == 0)
            {
                return string.Empty;
            }
            // Example: calls 0, 1, 2, 3 and 4 return variants 0, 1, 2, 3 and 0, which animates the
            // dots.
            var index = _index % tipText.Length;
            _index += 1;

            if (index < tipText.Length)
            {
                return tipText[index];
            }
            else
            {
                return tipText[tipText.Length - 1];
            }
        }

        IEnumerator WaitForLoginOK()
        {
            Debug.Log("---WaitForLoginOK");
            float lastTime = 0;
            // Only SDK logins wait here for the remote resource init.
            if (WCGSingleton<WCGSDKDataMgr>.instance.isSDKLogin())
            {
                lastTime = Time.realtimeSinceStartup;
                while (!Singleton<WCGGame>.instance.RemoveResInited)
                {
                    // The main bar is updated only when there is no expansion or it has finished,
                    // so it never overwrites the expansion progress.
                    if (_m_aepAutoExpandDealer == null || _m_aepAutoExpandDealer.IsDone)
                    {
                        // Maps remote download progress 0–1 onto the last tenth of the bar: a
                        // progress of 0.5 gives 0.95.
                        var _progress = Singleton<WCGGame>.instance.RemoveVersionDownloadProgress * 0.1f + 0.9f;
                        var time = Time.realtimeSinceStartup - lastTime;
                        // Updates at most every half second of real time, changing the animated
                        // tip text each time.
                        if (time > 0.5)
                        {
                            string tipText = GetTipText();
                            GameInitProgress.SetProgress(_progress, string.Empty, tipText);

                            lastTime = Time.realtimeSinceStartup;
                        }
                    }
                    yield return null;
                }
            }

            //加载完启动配置表，关闭进度条
            if (_m_aepAutoExpandDealer == null || _m_aepAutoExpandDealer.IsDone)
            {
                GameInitProgress.SetProgress(1f, string.Empty, string.Empty);
                GameInitProgress.GameInitDone();
            }

            // Waits frame by frame for login to finish before updating remote resources.
            while (!WCGPStageLogin.instance.LoginDone)
            {
                yield return null;
            }
            Debug.Log("---登录完成");
            UpdateRemoveRes();
        }

        void UpdateRemoveRes()
        {
            // A value of 0 means the free-space query failed or has not answered yet, so it is
            // left out of the comparison.
            if (_m_AvailableStorageSize != 0 && _m_AvailableStorageSize < _m_RequireStorageSize)
            {
            }
            Singleton<WCGGame>.instance.UpdateRemoveRes();
        }
     
        protected void _onPlatInitFail()
        {
            WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(String.Empty, BRIDAVEXMivitoPHPEventIndex.PLAT_LANGUAGE_INIT_FAIL, String.Empty, true);
            Debug.LogError("Plat Init Fail!");            

            //登录过程处理错误
            WCGPStageLogin.OnFailProcess(LoginStageError.plat_res_init_error);
        }

        /// <summary>
        /// Joins WCGPlatResCore and SLGGameResModule init; it is reset and given a total of 2 in
        /// _launch.
        /// </summary>
        private ALStepCounter _resInitStepCounter;
        /// <summary>
        /// Joins the reference core init with the login stage init before StartGame.
        /// </summary>
        private ALStepCounter mStartGameCounter;
        /// <summary>
        /// Replaced in each StartGame call; its one step leads to _onAllInited.
        /// </summary>
        private ALStepCounter expandStepCounter;
        /// <summary>
        /// Reset in _startGameInit; counted once when the SDK chain ends.
        /// </summary>
        private ALStepCounter _m_scInitPHPInfo;
        /// <summary>
        /// Null unless the package expansion path ran; discarded on quit.
        /// </summary>
        private ALAutoExpandPack _m_aepAutoExpandDealer;
        private Camera _m_cMainCamera;
        // 可用存储设备大小
        private long _m_AvailableStorageSize;
        /// <summary>
        /// 需求的存储设备大小 = 512MB
        /// </summary>
        private long _m_RequireStorageSize;

        /// <summary>
        /// A frame task that puts itself back on the queue after every run. It broadcasts
        /// TimerInSecond once more than one second of real time has passed.
        /// </summary>
        public class WCGMonoTaskTimerInSecondCall : _IALBaseMonoTask
        {
            public WCGMonoTaskTimerInSecondCall()
            {
                startTime = Time.realtimeSinceStartup;
            }

            public void deal()
            {
                if (Time.realtimeSinceStartup - startTime > 1)
                {
                    // Resets to the current time rather than adding one second, so the intervals
                    // are just over a second and the small excess adds up.
                    startTime = Time.realtimeSinceStartup;
                    SlgMsgSend.SendMsg(SlgMsgType.TimerInSecond);
                }
                // Re-enqueued every frame, which keeps the timer running for the life of the task
                // manager.
                ALMonoTaskMgr.instance.addNextFrameTask(this);
            }

            private float startTime;
        }
    }

}
