// Stand-in for the platform's PHP web service (user centre and order centre) on 127.0.0.1: sign-in and registration, account binding, bind state, server state, game order ids and the PHP config file (with the recharge goods of the game's gifts, phpgoods.json), kept in memory; requests are checked against the shared sign keys.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Threading;

namespace SdkStandIn
{
    public class PhpWebService : IDisposable
    {
        public class Account
        {
            public long uid;
            public string token;
            public string orgfrom;
            public readonly Dictionary<string, string> binds = new Dictionary<string, string>();
        }

        public class Order
        {
            public string orderId;
            public string uid;
            public string productId;
            public string amount;
            public bool paid;
        }

        public const int STATE_SUC = 1000;
        public const int STATE_SIGN_ERROR = 1001;
        public const int STATE_NO_ACCOUNT = 1002;
        public const int STATE_ALREADY_BOUND = 1003;
        public const int STATE_BAD_REQUEST = 1004;

        private readonly HttpListener _m_listener = new HttpListener();
        private readonly string _m_signKey;
        private readonly string _m_rechargeSignKey;
        private readonly Dictionary<string, Account> _m_accountsByPlatformId = new Dictionary<string, Account>();
        private readonly Dictionary<long, Account> _m_accountsByUid = new Dictionary<long, Account>();
        private readonly List<Order> _m_orders = new List<Order>();
        private readonly Thread _m_thread;
        private long _m_nextUid = 10001;

        public int port { get; private set; }
        public string baseUrl { get { return "http://127.0.0.1:" + port; } }
        /// <summary>
        /// Answer of the server-state query: true while the platform is under maintenance.
        /// </summary>
        public bool maintenance { get; set; }
        public List<string> requestLog { get; } = new List<string>();

        public PhpWebService(string signKey, string rechargeSignKey, int fixedPort = 0)
        {
            _m_signKey = signKey;
            _m_rechargeSignKey = rechargeSignKey;
            port = fixedPort > 0 ? fixedPort : _freePort();
            _m_listener.Prefixes.Add(baseUrl + "/");
            _m_listener.Start();
            _m_thread = new Thread(_serve) { IsBackground = true, Name = "PhpWebService" };
            _m_thread.Start();
        }

        public void Dispose()
        {
            _m_listener.Close();
        }

        public IReadOnlyList<Order> orders { get { lock (this) return _m_orders.ToList(); } }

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
                string _answer;
                int _status = 200;
                try
                {
                    Dictionary<string, string> _form = _readForm(_ctx.Request);
                    string _path = _ctx.Request.Url.AbsolutePath;
                    lock (this)
                    {
                        requestLog.Add(_path + "?" + string.Join("&", _form.Select(kv => kv.Key + "=" + kv.Value)));
                        _answer = _dispatch(_path.Substring(_path.LastIndexOf('/') + 1), _form);
                    }
                    if (_answer == null)
                    {
                        _status = 404;
                        _answer = "not found";
                    }
                }
                catch (Exception e)
                {
                    _status = 500;
                    _answer = e.Message;
                }
                byte[] _bytes = Encoding.UTF8.GetBytes(_answer);
                try
                {
                    _ctx.Response.StatusCode = _status;
                    _ctx.Response.ContentType = "text/plain; charset=utf-8";
                    _ctx.Response.ContentLength64 = _bytes.Length;
                    _ctx.Response.OutputStream.Write(_bytes, 0, _bytes.Length);
                    _ctx.Response.Close();
                }
                catch (Exception) when (!_m_listener.IsListening)
                {
                    // the service was closed while it answered
                    return;
                }
            }
        }

        private string _dispatch(string _name, Dictionary<string, string> _form)
        {
            switch (_name)
            {
                case "phpconfig.txt": return _config();
                case "701": return _login("guest", _form);
                case "702": return _bindState(_form);
                case "906": return maintenance ? "true" : "false";
                case "order": return _createOrder(_form);
                case "ad": return JsonSerializer.Serialize(new { state = STATE_SUC });
                default:
                    if (!_form.ContainsKey("login_data"))
                        return null;
                    return _login(_name.StartsWith("UidReg", StringComparison.Ordinal) ? _name.Substring(6) : _name, _form);
            }
        }

        /// <summary>The resource servers the config names, tried in turn by the game's downloads.</summary>
        public string[] gameResUrls = new string[0];

        /// <summary>
        /// The recharge goods the config offers, one for each gift the game's tables offer (by the
        /// gift's id): the price charged and shown, the platform's product id and the diamonds it gives.
        /// </summary>
        public JsonElement goods = _readGoods();

        private static JsonElement _readGoods()
        {
            using (Stream _s = typeof(PhpWebService).Assembly.GetManifestResourceStream("phpgoods.json"))
            using (JsonDocument _doc = JsonDocument.Parse(_s))
                return _doc.RootElement.Clone();
        }

        private string _config()
        {
            return JsonSerializer.Serialize(new
            {
                loginConfig = new { gameId = "1", platformId = 0, serverId = "1", carrier = "mobile", channel = "google", serverState = 0, userSignUrl = baseUrl },
                gameResUrls,
                adUrl = baseUrl + "/Source/index/type/ad",
                goods,
            });
        }

        /// <summary>
        /// login_data {id, token} and player_info {operation, guestuid, ...}, signed md5(login_data + player_info + key);
        /// the platform is named by the last path segment ("701" is the guest login, "UidRegqq" QQ's: "qq").
        /// Operation 1 signs in (registering a new account on first sight), 2 and 3 bind the platform account to guestuid.
        /// </summary>
        private string _login(string _platform, Dictionary<string, string> _form)
        {
            string _loginData, _playerInfo, _sign;
            if (!_form.TryGetValue("login_data", out _loginData) || !_form.TryGetValue("player_info", out _playerInfo) || !_form.TryGetValue("sign", out _sign))
                return _state(STATE_BAD_REQUEST, "missing fields");
            if (_md5(_loginData + _playerInfo + _m_signKey) != _sign)
                return _state(STATE_SIGN_ERROR, "sign error");

            JsonElement _login = JsonDocument.Parse(_unescape(_loginData)).RootElement;
            JsonElement _info = JsonDocument.Parse(_unescape(_playerInfo)).RootElement;
            string _id = _str(_login, "id");
            if (string.IsNullOrEmpty(_id))
                return _state(STATE_BAD_REQUEST, "no account id");
            int _operation = _info.TryGetProperty("operation", out JsonElement _op) ? _op.GetInt32() : 1;
            string _key = _platform + "|" + _id;

            Account _account;
            if (_operation == 1)
            {
                if (!_m_accountsByPlatformId.TryGetValue(_key, out _account))
                {
                    _account = new Account { uid = _m_nextUid++, orgfrom = _platform };
                    _account.binds[_platform] = _id;
                    _m_accountsByPlatformId[_key] = _account;
                    _m_accountsByUid[_account.uid] = _account;
                }
            }
            else
            {
                long _guestUid;
                string _binuid;
                string _target = _form.TryGetValue("binuid", out _binuid) && !string.IsNullOrEmpty(_binuid) ? _binuid : _str(_info, "guestuid");
                if (!long.TryParse(_target, out _guestUid) || !_m_accountsByUid.TryGetValue(_guestUid, out _account))
                    return _state(STATE_NO_ACCOUNT, "no such account");
                Account _owner;
                if (_m_accountsByPlatformId.TryGetValue(_key, out _owner) && _owner != _account)
                    return _state(STATE_ALREADY_BOUND, "already bound to another account");
                _account.binds[_platform] = _id;
                _m_accountsByPlatformId[_key] = _account;
            }
            _account.token = Guid.NewGuid().ToString("N");
            return JsonSerializer.Serialize(new
            {
                state = STATE_SUC,
                msg = "ok",
                id = _account.uid,
                token = _account.token,
                player_info = JsonSerializer.Serialize(new { orgfrom = _account.orgfrom, email = string.Empty }),
            });
        }

        /// <summary>
        /// status true: the account has no platform bound besides the one it was made with.
        /// binuid lists the other bindings as "platform|id" joined by commas.
        /// </summary>
        private string _bindState(Dictionary<string, string> _form)
        {
            string _uidText;
            long _uid;
            Account _account = null;
            if (_form.TryGetValue("uid", out _uidText) && long.TryParse(_uidText, out _uid))
                _m_accountsByUid.TryGetValue(_uid, out _account);
            List<string> _binds = _account == null ? new List<string>()
                : _account.binds.Where(kv => kv.Key != _account.orgfrom).Select(kv => kv.Key + "|" + kv.Value).ToList();
            return JsonSerializer.Serialize(new { status = _binds.Count == 0, binuid = string.Join(",", _binds) });
        }

        /// <summary>
        /// The order centre: fields signed as md5("k1=v1&amp;k2=v2..." sorted by key, without sign and sdkextend, + key).
        /// A new order is unpaid.
        /// </summary>
        private string _createOrder(Dictionary<string, string> _form)
        {
            string _sign;
            if (!_form.TryGetValue("sign", out _sign))
                return JsonSerializer.Serialize(new { state = STATE_BAD_REQUEST.ToString() });
            string _prestr = string.Join("&", _form.Where(kv => kv.Key != "sign" && kv.Key != "sdkextend")
                .OrderBy(kv => kv.Key, StringComparer.Ordinal).Select(kv => kv.Key + "=" + kv.Value));
            if (_md5(_prestr + _m_rechargeSignKey) != _sign)
                return JsonSerializer.Serialize(new { state = STATE_SIGN_ERROR.ToString() });

            Order _order = new Order
            {
                orderId = "CP" + (_m_orders.Count + 1).ToString("D8"),
                uid = _form.TryGetValue("uid", out string _uid) ? _uid : string.Empty,
                productId = _form.TryGetValue("productid", out string _pid) ? _pid : string.Empty,
                amount = _form.TryGetValue("amount", out string _amount) ? _amount : string.Empty,
            };
            _m_orders.Add(_order);
            return JsonSerializer.Serialize(new { state = STATE_SUC.ToString(), cporderid = _order.orderId });
        }

        private static string _state(int _state, string _msg)
        {
            return JsonSerializer.Serialize(new { state = _state, msg = _msg });
        }

        private static string _str(JsonElement _e, string _name)
        {
            return _e.ValueKind == JsonValueKind.Object && _e.TryGetProperty(_name, out JsonElement _v) && _v.ValueKind != JsonValueKind.Null ? _v.ToString() : string.Empty;
        }

        private static string _unescape(string _s)
        {
            return Uri.UnescapeDataString(_s.Replace('+', ' '));
        }

        private static string _md5(string _s)
        {
            using (MD5 _m = MD5.Create())
                return string.Concat(_m.ComputeHash(Encoding.Default.GetBytes(_s)).Select(b => b.ToString("x2")));
        }

        /// <summary>
        /// Reads an application/x-www-form-urlencoded or multipart/form-data body into its fields.
        /// </summary>
        private static Dictionary<string, string> _readForm(HttpListenerRequest _request)
        {
            Dictionary<string, string> _form = new Dictionary<string, string>();
            if (!_request.HasEntityBody)
                return _form;
            string _body;
            using (StreamReader _reader = new StreamReader(_request.InputStream, Encoding.UTF8))
                _body = _reader.ReadToEnd();
            string _type = _request.ContentType ?? string.Empty;
            if (_type.StartsWith("multipart/form-data", StringComparison.OrdinalIgnoreCase))
            {
                string _boundary = "--" + _type.Substring(_type.IndexOf("boundary=", StringComparison.OrdinalIgnoreCase) + 9).Trim('"');
                foreach (string _part in _body.Split(new[] { _boundary }, StringSplitOptions.None))
                {
                    int _headEnd = _part.IndexOf("\r\n\r\n", StringComparison.Ordinal);
                    if (_headEnd < 0)
                        continue;
                    string _head = _part.Substring(0, _headEnd);
                    int _nameAt = _head.IndexOf("name=\"", StringComparison.Ordinal);
                    if (_nameAt < 0)
                        continue;
                    string _name = _head.Substring(_nameAt + 6, _head.IndexOf('"', _nameAt + 6) - _nameAt - 6);
                    string _value = _part.Substring(_headEnd + 4);
                    if (_value.EndsWith("\r\n", StringComparison.Ordinal))
                        _value = _value.Substring(0, _value.Length - 2);
                    _form[_name] = _value;
                }
            }
            else
            {
                foreach (string _pair in _body.Split('&'))
                {
                    if (_pair.Length == 0)
                        continue;
                    int _eq = _pair.IndexOf('=');
                    string _k = _eq < 0 ? _pair : _pair.Substring(0, _eq);
                    string _v = _eq < 0 ? string.Empty : _pair.Substring(_eq + 1);
                    _form[_unescape(_k)] = _unescape(_v);
                }
            }
            return _form;
        }
    }
}
