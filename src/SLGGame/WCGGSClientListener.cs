/*
 * Holds the single game server connection in a static instance, replaces any previous one on
 * login, and routes every received message to the WCGGSProtocolDispather singleton. Messages
 * queued with CacheMes are sent only once the connection is logged in and local resources are
 * loaded; whichever of LoginSuc and onLocalResLoadOver comes second does the flush. Every failure
 * callback clears the static instance. A disconnect also opens the relogin window and logs in
 * again at once with the stored reloginKey, and the next LoginSuc hides that window.
 */
using System.Collections.Generic;
using ALBasicProtocolPack;
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 游戏服务器连接：用登录服务器给出的地址与登录码登录，之后收发游戏协议
    /// </summary>
    public class WCGGSClientListener : _AALBasicClient
    {
        private static WCGGSClientListener _g_instance = null;
        public static WCGGSClientListener instance
        {
            get
            {
                return _g_instance;
            }
        }

        /// <summary>
        /// 连接登录前缓存的协议，登录成功且本地资源加载完成后依次发出
        /// </summary>
        private static readonly List<_IALProtocolStructure> _g_cacheMes = new List<_IALProtocolStructure>();
        /// <summary>
        /// Static, so it stays true across reconnects; only onLocalResLoadOver sets it.
        /// </summary>
        private static bool _g_localResLoaded = false;

        /// <summary>
        /// 游戏服务器给出的重登录码（WCGGSSubDealer_001_003_ReRetReloginKey）
        /// </summary>
        public static string reloginKey;

        public static void login(string _connectIp, int _port, int _clientType, string _userName, string _loginKey)
        {
            // The previous connection is logged out before the new one replaces it in the static
            // field.
            if (_g_instance != null)
            {
                _g_instance.logout();
                _g_instance = null;
            }

            _g_instance = new WCGGSClientListener(_connectIp, _port, _clientType, _userName, _loginKey);
            _g_instance.login();
        }

        public static void CacheMes(_IALProtocolStructure _mes)
        {
            // The cache is static and not tied to a connection, so entries added before login are
            // kept until the next flush.
            _g_cacheMes.Add(_mes);
        }

        public static void onLocalResLoadOver()
        {
            _g_localResLoaded = true;
            if (_g_instance != null && _g_instance.getClientStat() == ClientStat.LOGIN)
                _g_instance._sendCacheMes();
        }

        protected WCGGSClientListener(string _connectIp, int _port, int _clientType, string _userName, string _loginKey)
            : base(_connectIp, _port, _clientType, _userName, _loginKey, string.Empty)
        {
        }

        protected override void login()
        {
            // Passes 64 * 1024 * 16 = 1,048,576 to the base login.
            base.login(64 * 1024 * 16);
        }

        public override void receiveMes(byte[] _mes)
        {
            Singleton<WCGGSProtocolDispather>.instance.DealProtocol(this, _mes);
        }

        public override void InitFail()
        {
            Debug.LogError("GS 初始化连接失败");
            _g_instance = null;
        }

        public override void ConnectFail()
        {
            Debug.LogError("连接游戏服务器失败, ip: " + getConnectIP() + "\tport: " + getConnectPort());
            _g_instance = null;
        }

        public override void LoginFail()
        {
            Debug.LogError("登录游戏服务器失败, user: " + getUserName());
            _g_instance = null;
        }

        public override void Disconnect(DisconnectReason _reason)
        {
            Debug.LogError("与游戏服务器断开: " + _reason);
            // The field is cleared before the static login call so that call does not log out this
            // already disconnected instance; the address, port, client type and user name are then
            // read from this instance.
            _g_instance = null;
            // 断线：显示重新登录界面，用重登录码重新登录，登录成功时关闭
            GUIWndRelogin.instance.showWnd();
            login(getConnectIP(), getConnectPort(), getClientType(), getUserName(), reloginKey);
        }

        public override void LoginSuc(string _customRetMsg)
        {
            Debug.Log("GS LoginSuc");
            GUIWndRelogin.instance.hideWnd();
            // Basic info is requested on every successful login, relogins included, before any
            // cached messages go out.
            sendMesByLog(WCGGSWriter_001_BasicOp.make_001_001_ReqBasicInfo());
            if (_g_localResLoaded)
                _sendCacheMes();
        }

        public void sendMesByLog(_IALProtocolStructure _mes)
        {
            sendMes(_mes);
        }

        protected override bool _onInitConnection()
        {
            return true;
        }

        private void _sendCacheMes()
        {
            for (int i = 0; i < _g_cacheMes.Count; i++)
                sendMesByLog(_g_cacheMes[i]);
            // The list is cleared after the loop, so each cached message is sent once per flush.
            _g_cacheMes.Clear();
        }
    }
}
