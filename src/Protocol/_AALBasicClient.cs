/*
 * Runs one TCP connection per client object. A background thread connects, sends the login frame,
 * reads the login reply and then reads length-prefixed frames. Everything it learns is posted as
 * actions that ALBasicClientMono's Update drains each frame, so callbacks and state changes happen
 * on Unity's main thread. A per-client serial ties each thread and queued action to one connection
 * attempt: logout and every failure bump it, so stale threads stop and their actions are skipped.
 * Sending writes frames from the caller's thread under a lock.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using ALBasicProtocolPack;

namespace GarvaFen
{
    /// <summary>
    /// login(int) only starts from NONE or DISCONNECTED; the state is INIT while connecting,
    /// CONNECTED once the init action runs, and LOGIN after a successful login reply; sendMes only
    /// sends in LOGIN.
    /// </summary>
    public enum ClientStat
    {
        NONE,
        INIT,
        CONNECTED,
        LOGIN,
        DISCONNECTED,
    }

    /// <summary>
    /// DATA_EMPTY means a zero-length frame, DISCONNECTED a close between frames, and
    /// PROTOCOLREADING_ERROR a bad length or a close mid-frame; other read or send exceptions give
    /// READING_ERROR or SENDING_ERROR.
    /// </summary>
    public enum DisconnectReason
    {
        NONE,
        DATA_EMPTY,
        READING_ERROR,
        DISCONNECTED,
        SENDING_ERROR,
        PROTOCOLREADING_ERROR,
    }

    /// <summary>
    /// 连接上的帧：[int32 大端 包体长度][包体]。
    /// 连接后的第一帧为登录请求：[int32 clientType][string 用户名][string 密码][string 自定义信息]，
    /// 服务器回第一帧登录结果：[byte 0 成功/其他 失败][string 自定义返回信息]；之后每帧一条协议（见 ALProtocolBuf.pack）。
    /// </summary>
    public static class ALProtocolFrame
    {
        public static void write(Stream _stream, byte[] _body)
        {
            // The header and body share one buffer and one Write, so a frame goes out whole; a
            // 300-byte body gets the header 00 00 01 2C.
            byte[] _t_frame = new byte[4 + _body.Length];
            _t_frame[0] = (byte)(_body.Length >> 24);
            _t_frame[1] = (byte)(_body.Length >> 16);
            _t_frame[2] = (byte)(_body.Length >> 8);
            _t_frame[3] = (byte)_body.Length;
            Buffer.BlockCopy(_body, 0, _t_frame, 4, _body.Length);
            _stream.Write(_t_frame, 0, _t_frame.Length);
            _stream.Flush();
        }

        /// <returns>包体；连接在帧之间关闭时为 null</returns>
        public static byte[] read(Stream _stream, int _maxLen)
        {
            byte[] _t_head = new byte[4];
            if (!_readFully(_stream, _t_head, true))
                return null;
            // A first byte of 0x80 or more makes the length negative, which is rejected below; a
            // zero length is allowed and yields an empty body.
            int _t_len = (_t_head[0] << 24) | (_t_head[1] << 16) | (_t_head[2] << 8) | _t_head[3];
            if (_t_len < 0 || _t_len > _maxLen)
                throw new ALProtocolReadException("frame length " + _t_len + " out of range");
            byte[] _t_body = new byte[_t_len];
            if (!_readFully(_stream, _t_body, false))
                throw new ALProtocolReadException("connection closed inside a frame");
            return _t_body;
        }

        /// <summary>
        /// Stream.Read may return fewer bytes than asked, so this loops until the buffer is full;
        /// with _allowEnd, only a close before the first byte counts as a clean end, so a close
        /// after 2 of 4 header bytes still throws.
        /// </summary>
        private static bool _readFully(Stream _stream, byte[] _buf, bool _allowEnd)
        {
            int _t_got = 0;
            while (_t_got < _buf.Length)
            {
                int _t_n = _stream.Read(_buf, _t_got, _buf.Length - _t_got);
                if (_t_n <= 0)
                {
                    if (_t_got == 0 && _allowEnd)
                        return false;
                    throw new ALProtocolReadException("connection closed inside a frame");
                }
                _t_got += _t_n;
            }
            return true;
        }

        public static byte[] makeLogin(int _clientType, string _userName, string _password, string _customMsg)
        {
            // The field order must match the login layout the server parses; _run writes this
            // before any protocol frame.
            ALProtocolBuf _t_buf = new ALProtocolBuf();
            _t_buf.putLong(_clientType, 4);
            _t_buf.putString(_userName);
            _t_buf.putString(_password);
            _t_buf.putString(_customMsg);
            return _t_buf.toArray();
        }

        public static byte[] makeLoginRes(bool _suc, string _customRetMsg)
        {
            ALProtocolBuf _t_buf = new ALProtocolBuf();
            // True maps to 0, because _run treats only a first byte of 0 as success and reads the
            // message string from offset 1.
            _t_buf.putByte((byte)(_suc ? 0 : 1));
            _t_buf.putString(_customRetMsg);
            return _t_buf.toArray();
        }
    }

    /// <summary>
    /// 与服务器的 TCP 连接：连接、登录、收发协议。网络读取在后台线程进行，
    /// 收到的协议与连接事件都放入队列，在帧循环中（dealAllClients）回调子类。
    /// </summary>
    public abstract class _AALBasicClient : _IALProtocolDealer
    {
        /// <summary>连接超时（毫秒）</summary>
        private const int connectTimeoutMs = 5000;

        /// <summary>
        /// dealAllClients drains the queue of each client in this list every frame; login adds to
        /// it, and logout and failures remove from it.
        /// </summary>
        private static readonly List<_AALBasicClient> _g_clients = new List<_AALBasicClient>();

        private readonly string _m_sConnectIp;
        private readonly int _m_iPort;
        private readonly int _m_iClientType;
        private readonly string _m_sUserName;
        private readonly string _m_sPassword;
        private readonly string _m_sCustomMsg;

        private ClientStat _m_eStat = ClientStat.NONE;
        private TcpClient _m_tcpClient;
        private NetworkStream _m_stream;
        /// <summary>
        /// This lock serializes sendMes and the login write, so two frames never interleave on the
        /// stream.
        /// </summary>
        private readonly object _m_sendLock = new object();
        /// <summary>
        /// Actions are filled by _post from any thread and run in order on the main thread by
        /// _dealEvents.
        /// </summary>
        private readonly Queue<Action> _m_events = new Queue<Action>();
        // 每次登录或断开加一：后台线程与排队的事件只在序号未变时生效
        private volatile int _m_iSerial;

        /// <summary>
        /// The constructor only stores settings; no connection is made until login(int).
        /// </summary>
        protected _AALBasicClient(string _connectIp, int _port, int _clientType, string _userName, string _password, string _customMsg)
        {
            _m_sConnectIp = _connectIp;
            _m_iPort = _port;
            _m_iClientType = _clientType;
            _m_sUserName = _userName;
            _m_sPassword = _password;
            _m_sCustomMsg = _customMsg;
        }

        public string getConnectIP() { return _m_sConnectIp; }
        public int getConnectPort() { return _m_iPort; }
        public int getClientType() { return _m_iClientType; }
        public string getUserName() { return _m_sUserName; }
        public string getUserPassword() { return _m_sPassword; }
        public ClientStat getClientStat() { return _m_eStat; }

        protected abstract void login();
        protected virtual void Dispose() { }
        public abstract void receiveMes(byte[] _mes);
        public abstract void InitFail();
        public abstract void ConnectFail();
        public abstract void LoginFail();
        public abstract void Disconnect(DisconnectReason _reason);
        public abstract void LoginSuc(string _customRetMsg);
        /// <summary>连接建立后、发送登录前的其他初始化动作；返回 false 时为初始化失败</summary>
        protected abstract bool _onInitConnection();

        /// <summary>连接并登录，_bufferSize 为一帧的最大字节数</summary>
        protected void login(int _bufferSize)
        {
            // A call while INIT, CONNECTED or LOGIN returns silently, so each client has at most
            // one connection thread.
            if (_m_eStat != ClientStat.NONE && _m_eStat != ClientStat.DISCONNECTED)
                return;
            _m_eStat = ClientStat.INIT;
            // This creates the per-frame pump with the Unity API, so login must run on the main
            // thread; without the pump, queued actions would never run.
            ALBasicClientMono.ensure();
            // The thread captures this serial, so actions from any earlier attempt no longer match
            // it.
            int _t_serial = ++_m_iSerial;
            lock (_g_clients)
            {
                // The Contains check keeps a client listed once, so its queue is not drained twice
                // per frame.
                if (!_g_clients.Contains(this))
                    _g_clients.Add(this);
            }
            Thread _t_thread = new Thread(() => _run(_t_serial, _bufferSize));
            // A background thread does not keep the process alive at exit.
            _t_thread.IsBackground = true;
            _t_thread.Name = GetType().Name;
            _t_thread.Start();
        }

        /// <summary>主动断开：不再回调 Disconnect</summary>
        public void logout()
        {
            // Bumping the serial first makes the thread's later posts drop and stops its read
            // loop; closing the socket ends a blocking Read, whose error post is then stale, and
            // clearing the queue discards actions already waiting.
            _m_iSerial++;
            _m_eStat = ClientStat.DISCONNECTED;
            _close();
            lock (_m_events) _m_events.Clear();
            lock (_g_clients) _g_clients.Remove(this);
        }

        public void sendMes(_IALProtocolStructure _mes)
        {
            // Messages sent before LoginSuc's action runs, or after a disconnect, are logged and
            // dropped, not queued.
            if (_m_eStat != ClientStat.LOGIN)
            {
                UnityEngine.Debug.LogError("Client not logged in, message dropped: " + _mes.GetType().Name);
                return;
            }
            try
            {
                lock (_m_sendLock)
                    ALProtocolFrame.write(_m_stream, ALProtocolBuf.pack(_mes));
            }
            catch (Exception _ex)
            {
                UnityEngine.Debug.LogError("Send failed: " + _ex.Message);
                int _t_serial = _m_iSerial;
                // The disconnect is posted rather than run at once; if the reader also reports
                // one, the stat guard and serial checks keep it to one Disconnect call.
                _post(_t_serial, () => _onDisconnected(DisconnectReason.SENDING_ERROR));
            }
        }

        /// <summary>帧循环中调用：把各连接排队的事件与协议交给它们的回调</summary>
        public static void dealAllClients()
        {
            _AALBasicClient[] _t_clients;
            // The snapshot lets callbacks remove clients through logout or _onDisconnected without
            // disturbing this loop.
            lock (_g_clients) _t_clients = _g_clients.ToArray();
            for (int i = 0; i < _t_clients.Length; i++)
                _t_clients[i]._dealEvents();
        }

        /// <summary>
        /// This drains until empty, including actions queued meanwhile; each action runs outside
        /// the lock so the network thread can keep posting, and a throwing action is logged without
        /// stopping the rest.
        /// </summary>
        private void _dealEvents()
        {
            while (true)
            {
                Action _t_event;
                lock (_m_events)
                {
                    if (_m_events.Count == 0)
                        return;
                    _t_event = _m_events.Dequeue();
                }
                try
                {
                    _t_event();
                }
                catch (Exception _ex)
                {
                    UnityEngine.Debug.LogException(_ex);
                }
            }
        }

        private void _post(int _serial, Action _event)
        {
            lock (_m_events)
            {
                // The serial is checked twice: here to drop posts from a stale thread, and when
                // run to skip actions queued before a disconnect bumped it, so a receiveMes queued
                // behind a SENDING_ERROR disconnect never runs.
                if (_serial == _m_iSerial)
                    _m_events.Enqueue(() => { if (_serial == _m_iSerial) _event(); });
            }
        }

        private void _onDisconnected(DisconnectReason _reason)
        {
            // Only the first disconnect report for a connection reaches Disconnect.
            if (_m_eStat == ClientStat.DISCONNECTED)
                return;
            _m_iSerial++;
            _m_eStat = ClientStat.DISCONNECTED;
            _close();
            lock (_g_clients) _g_clients.Remove(this);
            Disconnect(_reason);
        }

        private void _fail(Action _callback)
        {
            // _fail is only called from queued actions whose serial already matched; bumping it
            // stops any second failure from the same attempt.
            _m_iSerial++;
            _m_eStat = ClientStat.DISCONNECTED;
            _close();
            lock (_g_clients) _g_clients.Remove(this);
            _callback();
        }

        private void _close()
        {
            // Close errors are swallowed so teardown always completes.
            try { _m_tcpClient?.Close(); } catch (Exception) { }
            _m_tcpClient = null;
        }

        private void _run(int _serial, int _bufferSize)
        {
            TcpClient _t_tcp = new TcpClient();
            try
            {
                // A timeout makes Wait return false and is turned into an exception; a refused
                // connect throws from Wait. Both end as ConnectFail.
                if (!_t_tcp.ConnectAsync(_m_sConnectIp, _m_iPort).Wait(connectTimeoutMs))
                    throw new TimeoutException("connect timeout");
            }
            catch (Exception)
            {
                _t_tcp.Close();
                _post(_serial, () => _fail(ConnectFail));
                return;
            }

            // NoDelay turns off Nagle's algorithm, so small frames are sent without batching
            // delay.
            _t_tcp.NoDelay = true;
            NetworkStream _t_stream = _t_tcp.GetStream();
            ManualResetEventSlim _t_inited = new ManualResetEventSlim(false);
            bool _t_initSuc = false;
            // On the main thread, this action publishes the socket to the fields and runs
            // _onInitConnection; _fail(InitFail) runs before Set, so the waiting thread sees the
            // false result.
            _post(_serial, () =>
            {
                _m_tcpClient = _t_tcp;
                _m_stream = _t_stream;
                _m_eStat = ClientStat.CONNECTED;
                _t_initSuc = _onInitConnection();
                if (!_t_initSuc)
                    _fail(InitFail);
                _t_inited.Set();
            });
            // 等待帧循环执行完初始化；连接被 logout 时序号改变，线程随之退出
            while (!_t_inited.Wait(100))
            {
                // The local socket is closed here because a dropped init action never stored it in
                // _m_tcpClient, where _close could reach it.
                if (_serial != _m_iSerial) { _t_tcp.Close(); return; }
            }
            if (!_t_initSuc)
                return;

            byte[] _t_loginRes;
            try
            {
                // The login frame goes straight onto the local stream, and the reply is limited to
                // the same maximum frame size.
                lock (_m_sendLock)
                    ALProtocolFrame.write(_t_stream, ALProtocolFrame.makeLogin(_m_iClientType, _m_sUserName, _m_sPassword, _m_sCustomMsg));
                _t_loginRes = ALProtocolFrame.read(_t_stream, _bufferSize);
            }
            catch (Exception)
            {
                _t_loginRes = null;
            }
            // Any exception, close, empty reply or nonzero first byte ends in LoginFail: a reply
            // starting with 1 fails, and one starting with 0 continues.
            if (_t_loginRes == null || _t_loginRes.Length < 1 || _t_loginRes[0] != 0)
            {
                _post(_serial, () => _fail(LoginFail));
                return;
            }
            string _t_retMsg = new ALProtocolBuf(_t_loginRes, 1, _t_loginRes.Length - 1).getString();
            // LOGIN is set only when this action runs on the main thread, so sendMes works inside
            // LoginSuc but not before it.
            _post(_serial, () => { _m_eStat = ClientStat.LOGIN; LoginSuc(_t_retMsg); });

            // The serial is only rechecked between frames; a blocked read ends when logout closes
            // the socket.
            while (_serial == _m_iSerial)
            {
                // Declared inside the loop, so each posted receiveMes lambda captures its own
                // frame.
                byte[] _t_mes;
                try
                {
                    _t_mes = ALProtocolFrame.read(_t_stream, _bufferSize);
                }
                catch (ALProtocolReadException)
                {
                    _post(_serial, () => _onDisconnected(DisconnectReason.PROTOCOLREADING_ERROR));
                    return;
                }
                catch (Exception)
                {
                    _post(_serial, () => _onDisconnected(DisconnectReason.READING_ERROR));
                    return;
                }
                if (_t_mes == null)
                {
                    _post(_serial, () => _onDisconnected(DisconnectReason.DISCONNECTED));
                    return;
                }
                // A zero-length frame is treated as a disconnect, not passed to receiveMes.
                if (_t_mes.Length == 0)
                {
                    _post(_serial, () => _onDisconnected(DisconnectReason.DATA_EMPTY));
                    return;
                }
                _post(_serial, () => receiveMes(_t_mes));
            }
        }
    }
}

namespace GarvaFen
{
    /// <summary>
    /// 在帧循环中处理各连接收到的协议与连接事件（第一次登录时创建，切换场景不销毁）
    /// </summary>
    public class ALBasicClientMono : UnityEngine.MonoBehaviour
    {
        private static ALBasicClientMono _g_instance;

        /// <summary>
        /// At most one pump object exists, and DontDestroyOnLoad keeps it across scene loads.
        /// </summary>
        public static void ensure()
        {
            if (_g_instance != null)
                return;
            UnityEngine.GameObject _t_go = new UnityEngine.GameObject("ALBasicClientMono");
            UnityEngine.Object.DontDestroyOnLoad(_t_go);
            _g_instance = _t_go.AddComponent<ALBasicClientMono>();
        }

        private void Update()
        {
            // Runs once per Unity frame, so queued callbacks can wait up to one frame.
            _AALBasicClient.dealAllClients();
        }
    }
}
