// Stand-in for the Android device behind the Java bridge: the few Java classes the game asks for (UnityPlayer, Build, Locale and the game's sdklib), answered from this machine, and UnitySendMessage, which hands replies to the named GameObject on the next frame as Unity does.
// Sign-in answers with an account of this device; billing answers unpaid unless a test calls SetBillingPaid.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;

namespace UnityEngine
{
    public static class AndroidDevice
    {
        internal class JavaClass
        {
            public readonly string name;
            public readonly Dictionary<string, Func<object[], object>> staticMethods = new Dictionary<string, Func<object[], object>>();
            public readonly Dictionary<string, Func<object>> staticFields = new Dictionary<string, Func<object>>();
            public readonly JavaObject classObject;

            public JavaClass(string _name)
            {
                name = _name;
                classObject = new JavaObject(this);
            }

            public object invokeStatic(string _method, object[] _args)
            {
                Func<object[], object> _impl;
                if (!staticMethods.TryGetValue(_method, out _impl))
                    throw new AndroidJavaException("java.lang.NoSuchMethodError: no static method \"" + _method + "\" in class L" + name.Replace('.', '/') + ";");
                return _impl(_args);
            }

            public object getStatic(string _field)
            {
                Func<object> _impl;
                if (!staticFields.TryGetValue(_field, out _impl))
                    throw new AndroidJavaException("java.lang.NoSuchFieldError: no static field \"" + _field + "\" in class L" + name.Replace('.', '/') + ";");
                return _impl();
            }
        }

        internal class JavaObject
        {
            public readonly JavaClass javaClass;
            public readonly Dictionary<string, Func<object[], object>> methods = new Dictionary<string, Func<object[], object>>();

            public JavaObject(JavaClass _class)
            {
                javaClass = _class;
            }

            public object invoke(string _method, object[] _args)
            {
                Func<object[], object> _impl;
                if (!methods.TryGetValue(_method, out _impl))
                    throw new AndroidJavaException("java.lang.NoSuchMethodError: no method \"" + _method + "\" in class L" + javaClass.name.Replace('.', '/') + ";");
                return _impl(_args);
            }
        }

        private struct PendingMessage
        {
            public string objectName;
            public string methodName;
            public string message;
        }

        private static readonly Dictionary<string, JavaClass> _g_classes = new Dictionary<string, JavaClass>();
        private static readonly Queue<PendingMessage> _g_messages = new Queue<PendingMessage>();
        private static AndroidMessagePump _g_pump;
        private static bool _g_billingPaid;
        private static string _g_deviceId;

        static AndroidDevice()
        {
            _addUnityPlayer();
            _addSystemClasses();
            _addDeviceInfo();
            _addSdkLib();
        }

        /// <summary>
        /// Billing answers every purchase unpaid; only a test may make it answer paid.
        /// </summary>
        public static void SetBillingPaid(bool _paid)
        {
            _g_billingPaid = _paid;
        }

        /// <summary>
        /// This device's id: the same on every run on this machine.
        /// </summary>
        public static string deviceId
        {
            get
            {
                if (_g_deviceId == null)
                    _g_deviceId = _md5(Environment.MachineName + "/" + Environment.UserName).Substring(0, 16);
                return _g_deviceId;
            }
        }

        internal static JavaClass findClass(string _className)
        {
            JavaClass _class;
            if (_className == null || !_g_classes.TryGetValue(_className, out _class))
                throw new AndroidJavaException("java.lang.ClassNotFoundException: " + _className);
            return _class;
        }

        /// <summary>
        /// As Java's UnityPlayer.UnitySendMessage: the reply reaches the GameObject's method on the next frame.
        /// </summary>
        public static void UnitySendMessage(string _objectName, string _methodName, string _message)
        {
            lock (_g_messages)
            {
                _g_messages.Enqueue(new PendingMessage { objectName = _objectName, methodName = _methodName, message = _message ?? string.Empty });
            }
            if (_g_pump == null)
            {
                GameObject _go = new GameObject("AndroidMessagePump");
                Object.DontDestroyOnLoad(_go);
                _g_pump = _go.AddComponent<AndroidMessagePump>();
            }
        }

        internal static void deliverMessages()
        {
            List<PendingMessage> _list;
            lock (_g_messages)
            {
                _list = _g_messages.ToList();
                _g_messages.Clear();
            }
            foreach (PendingMessage _msg in _list)
            {
                GameObject _target = GameObject.Find(_msg.objectName);
                if (_target == null)
                {
                    Debug.LogWarning("UnitySendMessage: object " + _msg.objectName + " not found");
                    continue;
                }
                // As UnitySendMessage: every behaviour on the object with a method of that name taking one string is called.
                foreach (MonoBehaviour _behaviour in _target.GetComponents<MonoBehaviour>())
                {
                    MethodInfo _method = _behaviour.GetType().GetMethod(_msg.methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { typeof(string) }, null);
                    if (_method != null)
                        _method.Invoke(_behaviour, new object[] { _msg.message });
                }
            }
        }

        private static JavaClass _addClass(string _name)
        {
            JavaClass _class = new JavaClass(_name);
            _g_classes[_name] = _class;
            return _class;
        }

        private static string _arg(object[] _args, int _index)
        {
            return _args.Length > _index && _args[_index] != null ? _args[_index].ToString() : string.Empty;
        }

        private static void _addUnityPlayer()
        {
            JavaClass _activityClass = new JavaClass("com.unity3d.player.UnityPlayerActivity");
            JavaObject _activity = new JavaObject(_activityClass);

            JavaClass _player = _addClass("com.unity3d.player.UnityPlayer");
            _player.staticFields["currentActivity"] = () => _activity;
            _player.staticMethods["UnitySendMessage"] = _args => { UnitySendMessage(_arg(_args, 0), _arg(_args, 1), _arg(_args, 2)); return null; };
        }

        private static void _addSystemClasses()
        {
            JavaClass _build = _addClass("android.os.Build");
            _build.staticFields["MODEL"] = () => Environment.MachineName;
            // Without the phone-state permission Android answers "unknown" for the serial.
            _build.staticFields["SERIAL"] = () => "unknown";

            JavaClass _version = _addClass("android.os.Build$VERSION");
            _version.staticFields["RELEASE"] = () => Environment.OSVersion.Version.ToString();

            JavaClass _locale = _addClass("java.util.Locale");
            _locale.staticMethods["getDefault"] = _args =>
            {
                JavaObject _default = new JavaObject(_locale);
                _default.methods["getLanguage"] = _a =>
                {
                    string _lang = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
                    return _lang == "iv" ? "en" : _lang;
                };
                return _default;
            };
        }

        private static void _addDeviceInfo()
        {
            JavaClass _info = _addClass("dmslg.mivito.com.sdklib.DeviceInfo");
            _info.staticMethods["GetAvailableInternalMemorySize"] = _args => _freeSpace(Application.persistentDataPath);
            _info.staticMethods["GetAvailableExternalMemorySize"] = _args => _freeSpace(Path.GetTempPath());
            _info.staticMethods["GetSceenResolution"] = _args => Screen.width + "*" + Screen.height;
            _info.staticMethods["GetMacAddress"] = _args =>
            {
                NetworkInterface _nic = _upInterface();
                if (_nic == null)
                    return string.Empty;
                return string.Join(":", _nic.GetPhysicalAddress().GetAddressBytes().Select(b => b.ToString("x2")));
            };
            _info.staticMethods["GetIp"] = _args =>
            {
                NetworkInterface _nic = _upInterface();
                if (_nic == null)
                    return string.Empty;
                var _addr = _nic.GetIPProperties().UnicastAddresses.FirstOrDefault(a => a.Address.AddressFamily == AddressFamily.InterNetwork);
                return _addr == null ? string.Empty : _addr.Address.ToString();
            };
        }

        private static long _freeSpace(string _path)
        {
            try
            {
                return new DriveInfo(Path.GetFullPath(string.IsNullOrEmpty(_path) ? "." : _path)).AvailableFreeSpace;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        private static NetworkInterface _upInterface()
        {
            return NetworkInterface.GetAllNetworkInterfaces().FirstOrDefault(n =>
                n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback);
        }

        /// <summary>
        /// The game's own Java library: GetInstance(callbackObjectName) gives the object whose calls answer
        /// through UnitySendMessage to that GameObject, with the method names the game's callbacks have.
        /// </summary>
        private static void _addSdkLib()
        {
            JavaClass _main = _addClass("dmslg.mivito.com.sdklib.MainClass");
            _main.staticMethods["GetInstance"] = _args =>
            {
                string _callbackObject = _arg(_args, 0);
                JavaObject _sdk = new JavaObject(_main);
                Action<string, string> _reply = (_method, _msg) => UnitySendMessage(_callbackObject, _method, _msg);

                _sdk.methods["GetUDID"] = _a => deviceId;
                _sdk.methods["OpenURLByDefault"] = _a => null;
                _sdk.methods["ReqPermissions"] = _a => { _reply("PermissionCallback", "true"); return null; };

                // Billing: the service connects, has no product details to give, and answers each purchase
                // unpaid unless a test has set it to pay.
                _sdk.methods["InitGoogleIAB"] = _a => { _reply("GoolgeIABInitCallback", "1"); return null; };
                _sdk.methods["GetSkuDetail"] = _a => { _reply("ReqGoodsInfoCallback", string.Empty); return null; };
                _sdk.methods["BuyInAppSku"] = _a => { _reply("ConsumeFinished", _purchaseResult(_arg(_a, 0))); return null; };
                _sdk.methods["BuyInAppSkuByWeChat"] = _a => { _reply("ConsumeFinished", _purchaseResult(_arg(_a, 0))); return null; };
                _sdk.methods["BuyInAppSkuByAlipay"] = _a =>
                {
                    _purchaseResult(_arg(_a, 0));
                    _reply("ConsumeFinishedByAlipay", _g_billingPaid ? "9000;paid" : "0;unpaid");
                    return null;
                };

                // Sign-in: each platform signs in this device's own account, with a fresh token each time.
                _sdk.methods["QQLogin"] = _a => { _reply("QQLoginCallback", signInId("qq") + ";" + Guid.NewGuid().ToString("N")); return null; };
                _sdk.methods["WechatLogin"] = _a => { _reply("WechatLoginCallback", signInId("wechat") + ";" + Guid.NewGuid().ToString("N")); return null; };
                _sdk.methods["StartVKLogin"] = _a => { _reply("VKLoginCallback", "1;" + signInId("vk")); return null; };
                _sdk.methods["WechatLogout"] = _a => null;
                _sdk.methods["VKLogOut"] = _a => null;
                return _sdk;
            };
        }

        /// <summary>
        /// The account id a sign-in platform gives this device.
        /// </summary>
        public static string signInId(string _platform)
        {
            return _md5(deviceId + "/" + _platform).Substring(0, 16);
        }

        private static string _purchaseResult(string _requestJson)
        {
            string _orderId = string.Empty;
            try
            {
                using (JsonDocument _doc = JsonDocument.Parse(_requestJson))
                {
                    JsonElement _e;
                    if (_doc.RootElement.TryGetProperty("gameOrderId", out _e))
                        _orderId = _e.GetString();
                }
            }
            catch (JsonException)
            {
            }
            if (!_g_billingPaid)
                return "{\"result\":1,\"token\":\"\"}";
            return "{\"result\":0,\"token\":\"" + _md5(_orderId + Guid.NewGuid()).ToLowerInvariant() + "\"}";
        }

        private static string _md5(string _s)
        {
            using (MD5 _m = MD5.Create())
                return string.Concat(_m.ComputeHash(Encoding.UTF8.GetBytes(_s)).Select(b => b.ToString("X2")));
        }
    }

    internal class AndroidMessagePump : MonoBehaviour
    {
        void Update()
        {
            AndroidDevice.deliverMessages();
        }
    }
}
