// Stand-in for the game's resource server (the CDN): serves the files of one folder over HTTP on
// 127.0.0.1, the remote resource version (version.txt) and the bundles it lists; a byte range is
// answered 206 with its Content-Range, as an HTTP file server does.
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
                long _from = 0, _to = _bytes.Length - 1;
                int _range = _byteRange(_ctx.Request.Headers["Range"], _bytes.Length, ref _from, ref _to);
                _ctx.Response.AddHeader("Accept-Ranges", "bytes");
                if (_range < 0)
                {
                    _ctx.Response.StatusCode = 416;
                    _ctx.Response.AddHeader("Content-Range", "bytes */" + _bytes.Length);
                }
                else
                {
                    _ctx.Response.StatusCode = _range > 0 ? 206 : 200;
                    if (_range > 0)
                        _ctx.Response.AddHeader("Content-Range", "bytes " + _from + "-" + _to + "/" + _bytes.Length);
                    _ctx.Response.ContentLength64 = _to - _from + 1;
                    _ctx.Response.OutputStream.Write(_bytes, (int)_from, (int)(_to - _from + 1));
                }
            }
            else
            {
                _ctx.Response.StatusCode = 404;
            }
            _ctx.Response.Close();
        }

        /// <summary>
        /// A single byte range, as an HTTP file server reads it: "bytes=first-", "bytes=first-last" or "bytes=-suffix".
        /// 1: _from.._to is asked for; -1: it starts past the end (416); 0: no range or one not understood (the whole file).
        /// </summary>
        private static int _byteRange(string _header, long _length, ref long _from, ref long _to)
        {
            if (_header == null || !_header.StartsWith("bytes=", StringComparison.OrdinalIgnoreCase) || _header.Contains(','))
                return 0;
            string _t_spec = _header.Substring(6).Trim();
            int _t_dash = _t_spec.IndexOf('-');
            if (_t_dash < 0)
                return 0;
            string _t_first = _t_spec.Substring(0, _t_dash), _t_last = _t_spec.Substring(_t_dash + 1);
            long _first, _last = _length - 1;
            if (_t_first.Length == 0)
            {
                // the last _last bytes
                if (!long.TryParse(_t_last, out _last))
                    return 0;
                if (_last <= 0 || _length == 0)
                    return -1;
                _from = Math.Max(0, _length - _last);
                _to = _length - 1;
                return 1;
            }
            if (!long.TryParse(_t_first, out _first) || (_t_last.Length > 0 && (!long.TryParse(_t_last, out _last) || _last < _first)))
                return 0;
            if (_first >= _length)
                return -1;
            _from = _first;
            _to = Math.Min(_last, _length - 1);
            return 1;
        }
    }
}
