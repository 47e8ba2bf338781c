// Stand-in for the game's resource server (the CDN): serves the files of one folder over HTTP on
// 127.0.0.1, the remote resource version (version.txt) and the bundles it lists.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace GameResStandIn
{
    public class GameResServer : IDisposable
    {
        private readonly HttpListener _m_listener = new HttpListener();
        private readonly string _m_root;

        /// <summary>The folder shipped beside the program: version.txt and the bundles.</summary>
        public static string DefaultContent { get { return Path.Combine(AppContext.BaseDirectory, "GameResContent"); } }

        public int port { get; private set; }
        public string baseUrl { get { return "http://127.0.0.1:" + port; } }

        public GameResServer(string _root, int _port = 0)
        {
            _m_root = Path.GetFullPath(_root);
            port = _port > 0 ? _port : _freePort();
            _m_listener.Prefixes.Add(baseUrl + "/");
            _m_listener.Start();
            new Thread(_serve) { IsBackground = true, Name = "GameResServer" }.Start();
        }

        public void Dispose()
        {
            _m_listener.Close();
        }

        private static int _freePort()
        {
            TcpListener _l = new TcpListener(IPAddress.Loopback, 0);
            _l.Start();
            int _port = ((IPEndPoint)_l.LocalEndpoint).Port;
            _l.Stop();
            return _port;
        }

        private void _serve()
        {
            while (_m_listener.IsListening)
            {
                HttpListenerContext _ctx;
                try
                {
                    _ctx = _m_listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                try
                {
                    _answer(_ctx);
                }
                catch (Exception) when (!_m_listener.IsListening)
                {
                    // the server was closed while it answered
                    return;
                }
            }
        }

        private void _answer(HttpListenerContext _ctx)
        {
            string _file = Path.GetFullPath(Path.Combine(_m_root, Uri.UnescapeDataString(_ctx.Request.Url.AbsolutePath).TrimStart('/')));
            if (_file.StartsWith(_m_root, StringComparison.Ordinal) && File.Exists(_file))
            {
                byte[] _bytes = File.ReadAllBytes(_file);
                _ctx.Response.StatusCode = 200;
                _ctx.Response.ContentLength64 = _bytes.Length;
                _ctx.Response.OutputStream.Write(_bytes, 0, _bytes.Length);
            }
            else
            {
                _ctx.Response.StatusCode = 404;
            }
            _ctx.Response.Close();
        }
    }
}
