// Stand-in for the game's servers: a TCP server on this machine that speaks the client's framing
// (GarvaFen.ALProtocolFrame: the login frame, then one message a frame) and hands each request
// message to the handler registered for its type.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using ALBasicProtocolPack;
using GarvaFen;

namespace GameServerStandIn
{
    /// <summary>One client connection.</summary>
    public class ServerSession : _IALProtocolDealer
    {
        private readonly TcpClient _tcp;
        private readonly Stream _stream;
        private readonly object _sendLock = new object();

        public int clientType;
        public string userName;
        /// <summary>The account once logged in.</summary>
        public Account account;
        /// <summary>Ticket while waiting in the login queue, 0 when not queued.</summary>
        public int queueTicket;

        internal ServerSession(TcpClient _client)
        {
            _tcp = _client;
            _stream = _client.GetStream();
        }

        internal Stream stream { get { return _stream; } }

        public void sendMes(_IALProtocolStructure _mes)
        {
            try
            {
                lock (_sendLock)
                    ALProtocolFrame.write(_stream, ALProtocolBuf.pack(_mes));
            }
            catch (Exception) { close(); }
        }

        internal void sendRaw(byte[] _body)
        {
            lock (_sendLock)
                ALProtocolFrame.write(_stream, _body);
        }

        public void close()
        {
            try { _tcp.Close(); } catch (Exception) { }
        }
    }

    public abstract class ProtocolServer
    {
        private readonly Dictionary<int, Func<_AALProtocolStructure>> _requestTypes = new Dictionary<int, Func<_AALProtocolStructure>>();
        private readonly Dictionary<Type, Action<ServerSession, _AALProtocolStructure>> _handlers = new Dictionary<Type, Action<ServerSession, _AALProtocolStructure>>();
        private readonly List<ServerSession> _sessions = new List<ServerSession>();
        private TcpListener _listener;
        private volatile bool _running;

        protected readonly GameWorld world;
        public int port { get; private set; }

        protected ProtocolServer(GameWorld _world)
        {
            world = _world;
        }

        /// <summary>Registers the handler of one request message.</summary>
        protected void on<T>(Action<ServerSession, T> _handler) where T : _AALProtocolStructure, new()
        {
            T _t = new T();
            _requestTypes[(_t.getMainOrder() << 8) | _t.getSubOrder()] = () => new T();
            _handlers[typeof(T)] = (s, m) => _handler(s, (T)m);
        }

        /// <summary>Checks the login frame; returns the custom message of a successful login, or null.</summary>
        protected abstract string login(ServerSession _session, int _clientType, string _userName, string _password, string _customMsg);

        protected virtual void onClosed(ServerSession _session) { }

        /// <summary>The sessions connected now.</summary>
        protected ServerSession[] sessions()
        {
            lock (_sessions) return _sessions.ToArray();
        }

        public void start(string _ip, int _port)
        {
            _listener = new TcpListener(IPAddress.Parse(_ip), _port);
            _listener.Start();
            port = ((IPEndPoint)_listener.LocalEndpoint).Port;
            _running = true;
            Thread _t = new Thread(_accept) { IsBackground = true, Name = GetType().Name };
            _t.Start();
        }

        public void stop()
        {
            _running = false;
            try { _listener?.Stop(); } catch (Exception) { }
            ServerSession[] _t_sessions;
            lock (_sessions) _t_sessions = _sessions.ToArray();
            foreach (ServerSession _s in _t_sessions)
                _s.close();
        }

        private void _accept()
        {
            while (_running)
            {
                TcpClient _client;
                try { _client = _listener.AcceptTcpClient(); }
                catch (Exception) { return; }
                ServerSession _session = new ServerSession(_client);
                lock (_sessions) _sessions.Add(_session);
                new Thread(() => _serve(_session)) { IsBackground = true }.Start();
            }
        }

        private void _serve(ServerSession _session)
        {
            try
            {
                byte[] _t_login = ALProtocolFrame.read(_session.stream, 64 * 1024);
                if (_t_login == null)
                    return;
                ALProtocolBuf _t_buf = new ALProtocolBuf(_t_login, 0, _t_login.Length);
                int _t_type = (int)_t_buf.getLong(4);
                string _t_user = _t_buf.getString();
                string _t_password = _t_buf.getString();
                string _t_custom = _t_buf.getString();
                string _t_ret;
                lock (world) _t_ret = login(_session, _t_type, _t_user, _t_password, _t_custom);
                _session.sendRaw(ALProtocolFrame.makeLoginRes(_t_ret != null, _t_ret ?? string.Empty));
                if (_t_ret == null)
                    return;

                while (_running)
                {
                    byte[] _t_mes = ALProtocolFrame.read(_session.stream, 1024 * 1024);
                    if (_t_mes == null || _t_mes.Length < 2)
                        return;
                    Func<_AALProtocolStructure> _t_make;
                    if (!_requestTypes.TryGetValue((_t_mes[0] << 8) | _t_mes[1], out _t_make))
                    {
                        Console.Error.WriteLine(GetType().Name + ": no handler for " + _t_mes[0] + "-" + _t_mes[1]);
                        continue;
                    }
                    _AALProtocolStructure _t_req = _t_make();
                    _t_req.readBuf(new ALProtocolBuf(_t_mes, 2, _t_mes.Length - 2));
                    lock (world) _handlers[_t_req.GetType()](_session, _t_req);
                }
            }
            catch (Exception _ex)
            {
                if (_running && !(_ex is IOException) && !(_ex is ObjectDisposedException))
                    Console.Error.WriteLine(GetType().Name + ": " + _ex.Message);
            }
            finally
            {
                _session.close();
                lock (_sessions) _sessions.Remove(_session);
                lock (world) onClosed(_session);
            }
        }
    }
}
