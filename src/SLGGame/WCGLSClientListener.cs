/*
 * Runs the login-server connection as a single static instance. Calling the static login replaces
 * any existing instance and starts a new connection. While the login is pending, a one-second
 * timer callback watches for a 15-second timeout. Failures and disconnects drop the instance and
 * either retry after a delay or show a retry dialog. A successful login saves the account and
 * token, checks guest binding, and requests basic info. Incoming messages are passed to the
 * WCGLSProtocolDispather singleton.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    public class WCGLSClientListener : _AALBasicClient
    {
        /// <summary>
        /// Holds the current connection. Every failure path sets it back to null.
        /// </summary>
        private static WCGLSClientListener _g_instance = null;
        public static WCGLSClientListener instance
        {
            get
            {
                return _g_instance;
            }
        }

        /// <summary>
        /// Records the time the login was sent, from realtimeSinceStartup. CheckSocketConnected
        /// measures the timeout from this value.
        /// </summary>
        private float _m_ls_loginTime = 0f;
        const float login_timeout = 5f;
        /// <summary>
        /// This counter is static, so it keeps its value across instances and counts repeated
        /// InitFail and ConnectFail events between resets.
        /// </summary>
        private static int _m_iReconnectTime = 0;
        public static void login(string _connectIp, int _port, int _clientType, string _userName, string _password, string _customMsg = "")
        {
            // Any existing connection is logged out first, so two instances never remain
            // registered at once.
            if (_g_instance != null)
            {
                _g_instance.logout();
                _g_instance = null;
            }

            _g_instance = new WCGLSClientListener(_connectIp, _port, _clientType, _userName, _password, _customMsg);
            _g_instance.login();
        }

        private bool netFlag;

        protected WCGLSClientListener(string _connectIp, int _port, int _clientType, string _userName, string _password, string _customMsg) : base(_connectIp, _port, _clientType, _userName, _password, _customMsg)
        {
            netFlag = true;
        }


        protected override void login()
        {
            // The buffer argument evaluates to 1,048,576.
            base.login(64 * 1024 * 16);

            _m_ls_loginTime = Time.realtimeSinceStartup;

            // The timeout check is registered after the start time is recorded. LoginSuc, Dispose
            // and RetryLogin all unregister it.
            SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, CheckSocketConnected);
        }

        /// <summary>
        /// The only step here is removing the per-second timeout check.
        /// </summary>
        protected override void Dispose()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, CheckSocketConnected);
        }

        public override void receiveMes(byte[] _mes)
        {
            Singleton<WCGLSProtocolDispather>.instance.DealProtocol(this, _mes);
        }

        public override void InitFail()
        {
            // The getters used in the retry below still read this old instance's settings, even
            // after the static reference is cleared.
            Dispose();

            _g_instance = null;

            _m_iReconnectTime++;
            // Counts 1 through 9 retry automatically after one second. On the tenth failure the
            // counter is reset to 0 and a dialog is shown instead.
            if (_m_iReconnectTime < 10)
            {
                Debug.LogError("初始化连接失败，1秒后重试登录！");
                ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(() =>
                {
                    login(getConnectIP(), getConnectPort(), getClientType(),
                        getUserName(), getUserPassword(), "");
                }), 1.0f);
            }
            else
            {
                _m_iReconnectTime = 0;

                string content = SLGLanguageSqlite.instance.GetLanguage("#LoginConnectionServerFailTip");
                // Unlike ConnectFail, pressing retry here schedules a direct login instead of
                // going through RetryLogin.
                WCGPMesMgr.instance.showOneBtnMes(content, SLGLanguageSqlite.instance.getLanguage("#retry"), () =>
                {
                    ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(() =>
                    {
                        login(getConnectIP(), getConnectPort(), getClientType(),
                        getUserName(), getUserPassword(), "");
                    }), 1.0f);
                    
                });
            }

        }
        public override void ConnectFail()
        {
          
            Dispose();

            _g_instance = null;

            _m_iReconnectTime++;
            // Works the same way as InitFail: automatic retries until the tenth consecutive
            // failure.
            if (_m_iReconnectTime < 10)
            {
                Debug.LogError("连接服务器失败，1秒后重试登录！, ip: " + getConnectIP() + "\tport: "
                               + getConnectPort() + "\tuser: " + getUserName());
                ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(() =>
                {
                    login(getConnectIP(), getConnectPort(), getClientType(),
                        getUserName(), getUserPassword(), "");
                }), 1.0f);
            }
            else
            {
                _m_iReconnectTime = 0;
                string content = SLGLanguageSqlite.instance.GetLanguage("#LoginConnectionServerFailTip");

                // After the retry limit, the button goes through RetryLogin, which checks
                // reachability and restarts the whole game login.
                WCGPMesMgr.instance.showOneBtnMes(content, SLGLanguageSqlite.instance.getLanguage("#retry"), () =>
                {
                    RetryLogin();
                });
            }
        }

        public override void LoginFail()
        {
            Dispose();

            // The saved login token is cleared before the retry dialog is shown.
            WCGLoginTokenSetting.instance.ClearSettinInfo();

            _g_instance = null;
            string content = SLGLanguageSqlite.instance.GetLanguage("#LoginConnectionServerFailTip");
            WCGPMesMgr.instance.showOneBtnMes(content, SLGLanguageSqlite.instance.getLanguage("#retry"), () =>
            {
                RetryLogin(); 
                
            });
        }

        /// <summary>
        /// There is no automatic retry and the counter is not changed. The user has to press retry,
        /// which schedules a login after one second.
        /// </summary>
        public override void Disconnect(DisconnectReason _reason)
        {
            Dispose();

            _g_instance = null;

            string content = SLGLanguageSqlite.instance.GetLanguage("#LoginConnectionServerFailTip");
            WCGPMesMgr.instance.showOneBtnMes(content, SLGLanguageSqlite.instance.getLanguage("#retry"), () =>
            {
                ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(() =>
                {
                    login(getConnectIP(), getConnectPort(), getClientType(),
                        getUserName(), getUserPassword(), "");
                }), 1.0f);
            });
        }

        public override void LoginSuc(string _customRetMsg)
        {
            // The timeout check stops here, so a slow but successful login is not later treated as
            // a timeout.
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, CheckSocketConnected);
            Debug.Log("LS LoginSuc");
            Debug.Log("LS Server Login Suc! code: " + _customRetMsg);

            // Each step has its own try block, so a failure in one still lets the later steps and
            // the basic-info request run.
            try
            {
                Singleton<WCGAccountMgr>.instance.RecordUser(this.getUserName(), this.getUserPassword());
            }
            catch (System.Exception ex)
            {
                Debug.LogErrorFormat("增加用户数据时异常 ErrorMsg: {0}", ex.Message);
            }

            try
            {
                Singleton<WCGAccountMgr>.instance.setCurUseUser(this.getUserName());
            }
            catch (System.Exception ex)
            {
                Debug.LogErrorFormat("设置当前使用用户时异常 ErrorMsg: {0}", ex.Message);
            }

            //记录loginToken
            try
            {
                WCGLoginTokenSetting.instance.SaveLoginToken(this.getUserName(), _customRetMsg);
            }
            catch (System.Exception ex)
            {
                Debug.LogErrorFormat("保存当前登录回调LoginToken时异常 ErrorMsg: {0}", ex.Message);
            }

            try
            {
                // Guest binding state is requested only when Orgfrom equals "guest".
                if (Ixdalor2SDKUserRegistLocalSave.instance.Orgfrom == "guest")
                {
                    WCGSingleton<WCGSDKMainId002ProtocolMgr>.instance.reqGuestBindState();
                }
            }
            catch (System.Exception ex)
            {
                Debug.LogErrorFormat("查询游客用户绑定状态时异常 ErrorMsg: {0}", ex.Message);
            }

            sendMesByLog(WCGLSWriter_001_LoginOp.make_001_001_ReqBasicInfo());
        }

        public void sendMesByLog(ALBasicProtocolPack._IALProtocolStructure _mes)
        {
            // When printProtocol is on, the message type name and its properties are logged. The
            // message is sent either way.
            if (Singleton<WCGGame>.instance.mainCamera.wcgGameSetting.printProtocol == true)
                WCGCommon.NetSend(string.Format("<color=red>C -> S: {0} ; </color> {1}", _mes.GetType().Name, WCGCommon.GetInfoPropertys(_mes, null)));
            sendMes(_mes);
        }
        /// <summary>
        /// 其他初始化动作
        /// </summary>
        /// <returns></returns>
        protected override bool _onInitConnection()
        {
            return true;

        }


        /// <summary>
        /// Leaves the loading scene only if it is currently entered.
        /// </summary>
        private void endLoginWait()
        {
            if (_ATWCGBasicAdditionUIScene<WCGPUIAddSceneLoading>.instance.isEntered)
            {
                _ATWCGBasicAdditionUIScene<WCGPUIAddSceneLoading>.instance.quitScene();
            }
        }
        private void CheckSocketConnected(object _obj)
        {

            // Returns early while the login start time is still near its initial 0.
            if (_m_ls_loginTime < 0.1f)
            {
                return;
            }
            float l_time = Time.realtimeSinceStartup - _m_ls_loginTime;
            string _userName = getUserName();
            // For example, with a login at 100.0s, the tick at 115.5s finds 15.5s elapsed and
            // starts timeout handling. The check only runs on the one-second timer ticks.
            if (l_time > 15.0f)
            {
                string l_log = string.Format("登录LS超时15s！ 进入超时处理, 用户名:{0}", _userName);
                Debug.unityLogger.LogError("LSLoginError", l_log);
                TimeoutPrcess();
            }

        }

        public void RetryLogin()
        {
            // With no network, the failure is reported to the login stage and no new login is
            // attempted.
            if (Application.internetReachability == NetworkReachability.NotReachable)
            {
                WCGPStageLogin.OnFailProcess(LoginStageError.download_disconnect, "Internet is not reachable");
                return;
            }
            
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, CheckSocketConnected);
            // This restarts login through WCGGame instead of reconnecting this listener directly.
            Singleton<WCGGame>.instance.ReLogin();
        }

        private void TimeoutPrcess()
        {
            // The connection is logged out and cleared before the dialog is shown.
            _g_instance.logout();
            _g_instance = null;
            Dispose();

            string content = SLGLanguageSqlite.instance.GetLanguage("#LoginConnectionServerFailTip");
            // If the looked-up text starts with '#', a fixed English message is used in its place.
            if (content[0] == '#')
            {
                content = "Network unreachable, please check network !";
            }

            WCGPMesMgr.instance.showOneBtnMes(content, SLGLanguageSqlite.instance.getLanguage("#retry"), RetryLogin);
        }
       
    }
}
