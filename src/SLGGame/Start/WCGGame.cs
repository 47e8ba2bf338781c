/*
 * Singleton holding game-wide state for the startup flow. It downloads the remote version file,
 * hands it to SLGGameResModule, and raises RemoveResInited when that attempt ends so
 * WCGClientVersionUpdateMgr can continue. UpdateRemoveRes later queues the remaining newer files
 * for background download. It also resolves the login server address. Login restarts the start
 * flow on the main camera object and keeps Relogining set until the login stage reports LoginDone.
 * It also stores AI text by name and a tutorial flag.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using GarvaFen;
using UnityEngine;
using UnityEngine.Networking;

namespace SLGGame
{
    /// <summary>
    /// 游戏全局对象: 主摄像机, 连接的服务器地址, AI数据, 远程资源版本与更新, 新手状态
    /// </summary>
    public class WCGGame : Singleton<WCGGame>
    {
        /// <summary>
        /// AI text by name; AddAI overwrites entries that have the same name, and Init does not
        /// clear it.
        /// </summary>
        private readonly Dictionary<string, string> _m_dAIDic;
        /// <summary>
        /// Manual address from SetConnectServerIpv4; null or empty means the platform setting is
        /// used.
        /// </summary>
        private string _m_sConnectServerIp;
        private bool _m_bRemoveResInited;
        private float _m_fRemoveVersionDownloadProgress;

        public WCGGame()
        {
            _m_dAIDic = new Dictionary<string, string>();
            _m_sConnectServerIp = null;
        }

        /// <summary>
        /// 主摄像机对象
        /// </summary>
        public WCGMainCameraMono mainCamera
        {
            // The as cast gives null when the main mono object is not a WCGMainCameraMono, and
            // Login then does nothing.
            get { return _AALMonoMain.instance as WCGMainCameraMono; }
        }

        /// <summary>
        /// 是否在新手教程中
        /// </summary>
        public bool isInTutorial { get; private set; }

        /// <summary>
        /// 设备是否需要界面适配
        /// </summary>
        public bool IsNeedAdaptation { get; set; }

        /// <summary>
        /// 是否在重新登录中
        /// </summary>
        public bool Relogining { get; private set; }

        /// <summary>
        /// 远程资源版本是否已加载(成功或失败)
        /// </summary>
        public bool RemoveResInited
        {
            get { return _m_bRemoveResInited; }
        }

        /// <summary>
        /// 远程资源版本的下载进度 0-1
        /// </summary>
        public float RemoveVersionDownloadProgress
        {
            get { return _m_fRemoveVersionDownloadProgress; }
        }

        /// <summary>
        /// Resets the flags for a fresh start; the manual server address and AI text are kept.
        /// </summary>
        public void Init()
        {
            _m_bRemoveResInited = false;
            _m_fRemoveVersionDownloadProgress = 0;
            isInTutorial = false;
            Relogining = false;
        }

        /// <summary>
        /// 进入新手教程状态
        /// </summary>
        public void openIsInTutorial()
        {
            isInTutorial = true;
        }

        /// <summary>
        /// 离开新手教程状态
        /// </summary>
        public void closeIsInTutorial()
        {
            isInTutorial = false;
        }

        #region AI数据
        public void AddAI(string _name, string _content)
        {
            _m_dAIDic[_name] = _content;
        }

        /// <summary>
        /// 按名称取AI文本, 没有时为null
        /// </summary>
        public string GetAI(string _name)
        {
            string _t_content;
            _m_dAIDic.TryGetValue(_name, out _t_content);
            return _t_content;
        }
        #endregion

        #region 服务器地址
        /// <summary>
        /// 登陆服务器的IPv4地址: 手动设置的地址, 否则为平台设置中的地址(域名解析为IPv4)
        /// </summary>
        public string GetConnectServerIpV4()
        {
            // Resolution order is the manual address, then the configured host. A literal IP
            // address is returned unchanged. A host name is resolved through DNS and its first
            // IPv4 address is used, so a name resolving to one IPv6 and one IPv4 address returns
            // the IPv4 one.
            if (!string.IsNullOrEmpty(_m_sConnectServerIp))
                return _m_sConnectServerIp;

            string _t_host = ALSOGlobalSetting.Instance.platInfo.connectIp;
            if (string.IsNullOrEmpty(_t_host))
                return string.Empty;

            IPAddress _t_address;
            if (IPAddress.TryParse(_t_host, out _t_address))
                return _t_host;

            try
            {
                // Dns.GetHostAddresses blocks the calling thread until the lookup ends.
                foreach (IPAddress _t_ip in Dns.GetHostAddresses(_t_host))
                {
                    if (_t_ip.AddressFamily == AddressFamily.InterNetwork)
                        return _t_ip.ToString();
                }
            }
            catch (Exception e)
            {
                Debug.LogErrorFormat("解析服务器地址 {0} 失败: {1}", _t_host, e.Message);
            }
            // When the lookup throws or yields no IPv4 address, the host name itself is returned.
            return _t_host;
        }

        public int GetConnectServerPort()
        {
            return ALSOGlobalSetting.Instance.platInfo.port;
        }

        /// <summary>
        /// 手动设置登陆服务器地址, 为空时恢复使用平台设置
        /// </summary>
        public void SetConnectServerIpv4(string _ip)
        {
            _m_sConnectServerIp = _ip;
        }
        #endregion

        #region 远程资源
        /// <summary>
        /// 下载远程资源版本信息
        /// </summary>
        public void InitRemoveGameRes()
        {
            // Clearing the flag first makes WCGClientVersionUpdateMgr wait for this new download
            // instead of acting on an earlier result.
            _m_bRemoveResInited = false;
            _m_fRemoveVersionDownloadProgress = 0;
            _AALMonoMain.instance.StartCoroutine(_downloadRemoteVersion());
        }

        private IEnumerator _downloadRemoteVersion()
        {
            string _t_url = WCGSettingFunc.getGameResUpdateURL();
            if (string.IsNullOrEmpty(_t_url))
            {
                Debug.LogError("没有配置远程资源地址");
                // The flag is set on every exit path, including this one, so waiters do not stall
                // when no URL is configured.
                _m_bRemoveResInited = true;
                yield break;
            }

            UnityWebRequest _t_request = UnityWebRequest.Get(_t_url + "/" + SLGGameResModule.VERSION_FILE);
            UnityWebRequestAsyncOperation _t_op = _t_request.SendWebRequest();
            while (!_t_op.isDone)
            {
                // Progress follows the request while it runs and is set to 1 once it ends, whether
                // it succeeded or not.
                _m_fRemoveVersionDownloadProgress = _t_request.downloadProgress;
                yield return null;
            }
            _m_fRemoveVersionDownloadProgress = 1;

            // A network or HTTP error and a parse failure are both only logged, and
            // SLGGameResModule keeps its earlier remote list.
            if (_t_request.isNetworkError || _t_request.isHttpError)
            {
                Debug.LogErrorFormat("下载远程资源版本失败 url:{0} error:{1}", _t_request.url, _t_request.error);
            }
            else if (!SLGGameResModule.instance.loadRemoteVersion(_t_request.downloadHandler.text))
            {
                Debug.LogErrorFormat("远程资源版本格式错误 url:{0}", _t_request.url);
            }
            else
            {
                Debug.LogFormat("远程资源版本 {0} ({1})", SLGGameResModule.instance.serverResVersion, SLGGameResModule.instance.remoteVersionNum);
            }
            _m_bRemoveResInited = true;
        }

        /// <summary>
        /// 后台下载比本地新的远程资源
        /// </summary>
        public void UpdateRemoveRes()
        {
            // Runs only when background download is enabled and a BackgroundDownloadMgr exists.
            // The queued list leaves out internal files downloaded successfully at startup,
            // because those were recorded locally.
            if (!ALSOGlobalSetting.Instance.isBackgroundDownload)
                return;

            BackgroundDownloadMgr _t_downloadMgr = BackgroundDownloadMgr.Instance;
            if (null == _t_downloadMgr)
                return;

            _t_downloadMgr.Init();
            List<ALAssetBundleVersionInfo> _t_list = SLGGameResModule.instance.GetUpdateList();
            for (int i = 0; i < _t_list.Count; i++)
                _t_downloadMgr.AddPath(_t_list[i]);
            _t_downloadMgr.StartDownload();
        }
        #endregion

        #region 重新登录
        /// <summary>
        /// 断线后重新登录
        /// </summary>
        public void ReLogin()
        {
            Login(null);
        }

        /// <summary>
        /// 断开登陆与游戏服务器, 从登陆关卡重新走启动流程, 登录完成后调用_doneDelegate
        /// </summary>
        public void Login(Action _doneDelegate)
        {
            // Prevents overlapping logins. The flag is set only after the camera check passes, so
            // a missing camera leaves no login pending.
            if (Relogining)
                return;

            WCGMainCameraMono _t_main = mainCamera;
            if (null == _t_main)
                return;

            Relogining = true;
            // Both server sessions are logged out before the start flow begins again.
            if (WCGLSClientListener.instance != null)
                WCGLSClientListener.instance.logout();
            if (WCGGSClientListener.instance != null)
                WCGGSClientListener.instance.logout();

            _t_main.StartGame();
            // Relogining stays set, and further Login calls are ignored, until _waitForLogin sees
            // LoginDone become true.
            _t_main.StartCoroutine(_waitForLogin(_doneDelegate));
        }

        private IEnumerator _waitForLogin(Action _doneDelegate)
        {
            // BeginLogin clears LoginDone when the login starts again.
            while (WCGPStageLogin.instance.LoginDone)
                yield return null;
            // Waits for the new login to finish, then clears Relogining and calls the delegate;
            // ReLogin passes null, which is allowed.
            while (!WCGPStageLogin.instance.LoginDone)
                yield return null;

            Relogining = false;
            if (null != _doneDelegate)
                _doneDelegate();
        }
        #endregion

        public static void Quit()
        {
            // In the Unity editor Application.Quit has no effect.
            Application.Quit();
        }
    }
}
