// Stand-in for the JPush push-notification plugin (JPush.JPushBinding): no push server is reached; tags, alias and local notifications are kept on this device and answered through the callback object named at Init.
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using UnityEngine;

namespace JPush
{
    public static class JPushBinding
    {
        private static string _g_gameObject = string.Empty;
        private static readonly SortedSet<string> _g_tags = new SortedSet<string>();
        private static string _g_alias = string.Empty;
        private static bool _g_stopped;
        private static bool _g_debug;

        public static void Init(string gameObject)
        {
            _g_gameObject = gameObject;
            AndroidDevice.UnitySendMessage(_g_gameObject, "OnGetRegistrationId", GetRegistrationId());
        }

        public static void SetDebug(bool enable)
        {
            _g_debug = enable;
        }

        public static string GetRegistrationId()
        {
            return AndroidDevice.signInId("jpush");
        }

        public static void StopPush()
        {
            // In this stub, stopping only drops later local notifications, since no push ever
            // arrives; JPush itself stops receiving pushes from its server.
            _g_stopped = true;
        }

        public static void ResumePush()
        {
            _g_stopped = false;
        }

        public static void SetTags(int sequence, List<string> tags)
        {
            _g_tags.Clear();
            AddTags(sequence, tags);
        }

        public static void AddTags(int sequence, List<string> tags)
        {
            foreach (string _tag in tags)
                _g_tags.Add(_tag);
            // Every tag operation answers at once with code 0 here, while JPush answers only after
            // its server replies and can report an error code.
            _tagResult(sequence, new { sequence = sequence, code = 0, tags = _g_tags.ToArray() });
        }

        public static void DeleteTags(int sequence, List<string> tags)
        {
            foreach (string _tag in tags)
                _g_tags.Remove(_tag);
            _tagResult(sequence, new { sequence = sequence, code = 0, tags = _g_tags.ToArray() });
        }

        public static void CleanTags(int sequence)
        {
            _g_tags.Clear();
            _tagResult(sequence, new { sequence = sequence, code = 0, tags = _g_tags.ToArray() });
        }

        public static void GetAllTags(int sequence)
        {
            _tagResult(sequence, new { sequence = sequence, code = 0, tags = _g_tags.ToArray() });
        }

        public static void CheckTagBindState(int sequence, string tag)
        {
            _tagResult(sequence, new { sequence = sequence, code = 0, tag = tag, isBind = _g_tags.Contains(tag) });
        }

        public static void SetAlias(int sequence, string alias)
        {
            _g_alias = alias ?? string.Empty;
            GetAlias(sequence);
        }

        public static void GetAlias(int sequence)
        {
            AndroidDevice.UnitySendMessage(_g_gameObject, "OnJPushAliasOperateResult",
                JsonSerializer.Serialize(new { sequence = sequence, code = 0, alias = _g_alias }));
        }

        public static void AddLocalNotification(int builderId, string content, string title, int notificationId)
        {
            if (_g_stopped)
                return;
            AndroidDevice.UnitySendMessage(_g_gameObject, "OnReceiveNotification",
                JsonSerializer.Serialize(new { builderId = builderId, notificationId = notificationId, title = title, content = content }));
        }

        private static void _tagResult(int _sequence, object _result)
        {
            if (_g_debug)
                Debug.Log("JPush tags: " + string.Join(",", _g_tags));
            AndroidDevice.UnitySendMessage(_g_gameObject, "OnJPushTagOperateResult", JsonSerializer.Serialize(_result));
        }
    }
}
