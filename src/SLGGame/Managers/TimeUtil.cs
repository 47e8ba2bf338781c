/*
 * Converts between server Unix timestamps and DateTime and formats durations for display. One
 * static offset ties the device clock to the server: SetServerTime computes it, and
 * GetCurrentTimeByClient adds it to the device UTC clock. Every countdown built on that method
 * therefore follows the server even when the device clock is off. The format helpers clamp
 * negative seconds to 0 before splitting them into days, hours, minutes and seconds.
 */
using System;

namespace SLGGame
{
    /// <summary>
    /// 时间工具：服务器时间戳为 Unix 秒（UTC）；客户端的服务器当前时间 = 本机 UTC 时间 + 与服务器的时差
    /// （收到服务器时间时校正）。
    /// </summary>
    public static class TimeUtil
    {
        private static readonly DateTime _g_epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        /// <summary>服务器时间减本机时间</summary>
        private static TimeSpan _g_serverOffset = TimeSpan.Zero;

        /// <summary>
        /// 收到服务器当前时间（Unix 毫秒）
        /// </summary>
        public static void SetServerTime(long _serverTimeMs)
        {
            // A server time 5 seconds ahead of the device gives an offset of +5 s; until this runs
            // the offset is zero and the device clock is used as is.
            _g_serverOffset = _g_epoch.AddMilliseconds(_serverTimeMs) - DateTime.UtcNow;
        }

        /// <summary>
        /// 服务器当前时间（UTC）
        /// </summary>
        public static DateTime GetCurrentTimeByClient()
        {
            return DateTime.UtcNow + _g_serverOffset;
        }

        /// <summary>
        /// 服务器时间戳（秒）对应的 UTC 时间
        /// </summary>
        public static DateTime GetDataTime(long _timeStamp)
        {
            return _g_epoch.AddSeconds(_timeStamp);
        }

        /// <summary>
        /// 服务器时间戳（秒）对应的本地时间
        /// </summary>
        public static DateTime GetLocalTime(long _timeStamp)
        {
            return GetDataTime(_timeStamp).ToLocalTime();
        }

        /// <summary>
        /// _a - _b 的秒数
        /// </summary>
        public static double GetDeltaTimeInSeconds(DateTime _a, DateTime _b)
        {
            return (_a - _b).TotalSeconds;
        }

        /// <summary>
        /// 下一次每日重置的时间（服务器时间的次日零点）
        /// </summary>
        public static DateTime GetNextResetTimeByClient()
        {
            // The date part is taken in UTC, so the reset falls at UTC midnight, not at local
            // midnight.
            return GetCurrentTimeByClient().Date.AddDays(1);
        }

        /// <summary>
        /// hh:mm:ss
        /// </summary>
        public static string ConvertSecondsToFormatStringHMS(int _seconds)
        {
            if (_seconds < 0)
                _seconds = 0;
            // Hours do not wrap at a day: 90061 gives "25:01:01".
            return string.Format("{0:D2}:{1:D2}:{2:D2}", _seconds / 3600, _seconds / 60 % 60, _seconds % 60);
        }

        /// <summary>
        /// mm:ss
        /// </summary>
        public static string ConvertSecondsToFormatStringMS(int _seconds)
        {
            if (_seconds < 0)
                _seconds = 0;
            // Minutes do not wrap: 3725 gives "62:05".
            return string.Format("{0:D2}:{1:D2}", _seconds / 60, _seconds % 60);
        }

        /// <summary>
        /// 剩余时间：一天以上带天数（"1d 02:03:04"），否则 hh:mm:ss
        /// </summary>
        public static string ConvertSecondsToStringRemain(int _seconds)
        {
            if (_seconds < 0)
                _seconds = 0;
            if (_seconds >= 86400)
                return string.Format("{0}d {1}", _seconds / 86400, ConvertSecondsToFormatStringHMS(_seconds % 86400));
            return ConvertSecondsToFormatStringHMS(_seconds);
        }

        /// <summary>
        /// 活动、升级等的时长：一天以上带天数；_omitSeconds 时只到分钟
        /// </summary>
        public static string ConvertSecondsToStringByActivity(int _seconds, bool _omitSeconds = false)
        {
            if (_seconds < 0)
                _seconds = 0;
            string _t_time = _omitSeconds
                ? string.Format("{0:D2}:{1:D2}", _seconds % 86400 / 3600, _seconds / 60 % 60)
                : ConvertSecondsToFormatStringHMS(_seconds % 86400);
            return _seconds >= 86400 ? string.Format("{0}d {1}", _seconds / 86400, _t_time) : _t_time;
        }

        /// <summary>
        /// 表里的时长（秒，浮点）的简写，不足一秒的部分舍去
        /// </summary>
        public static string GetFormatTime(float _seconds)
        {
            // The cast truncates toward zero: 59.9 gives "59s".
            return GetFormatTime((int)_seconds);
        }

        /// <summary>
        /// 时长的简写（"1h30m"、"5m"、"20s"）
        /// </summary>
        public static string GetFormatTime(int _seconds)
        {
            if (_seconds < 0)
                _seconds = 0;
            int _t_h = _seconds / 3600, _t_m = _seconds / 60 % 60, _t_s = _seconds % 60;
            string _t_str = string.Empty;
            if (_t_h > 0)
                _t_str += _t_h + "h";
            if (_t_m > 0)
                _t_str += _t_m + "m";
            // Zero parts are skipped, so 3605 gives "1h5s"; seconds are always written when
            // nothing else was, so 0 gives "0s".
            if (_t_s > 0 || _t_str.Length == 0)
                _t_str += _t_s + "s";
            return _t_str;
        }

        /// <summary>
        /// yyyy-MM-dd HH:mm:ss
        /// </summary>
        public static string GetDefiniteNormTimeFormat(DateTime _time)
        {
            return _time.ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>
        /// 战报时间：服务器时间戳（秒）的本地 MM-dd HH:mm
        /// </summary>
        public static string GetMiniReportTime(int _timeStamp)
        {
            return GetLocalTime(_timeStamp).ToString("MM-dd HH:mm");
        }

        /// <summary>
        /// 离线时长：最后在线时间戳（秒）到现在，按天、小时、分钟取最大单位
        /// </summary>
        public static string GetOfflineTime(long _lastOnlineTime)
        {
            // A negative span from clock drift becomes 0.
            int _t_sec = Math.Max(0, (int)GetDeltaTimeInSeconds(GetCurrentTimeByClient(), GetDataTime(_lastOnlineTime)));
            if (_t_sec >= 86400)
                return _t_sec / 86400 + "d";
            if (_t_sec >= 3600)
                return _t_sec / 3600 + "h";
            // Anything under a minute still shows "1m": 59 s gives "1m" and 7200 s gives "2h".
            return Math.Max(1, _t_sec / 60) + "m";
        }
    }
}
