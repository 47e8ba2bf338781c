using System;

namespace SLGGame
{
    /// <summary>
    /// 时间工具：服务器时间戳(秒)与本地时间的转换，倒计时与时长的显示格式
    /// </summary>
    public static class TimeUtil
    {
        private static readonly DateTime _g_dtUnixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// 客户端当前时间
        /// </summary>
        public static DateTime GetCurrentTimeByClient()
        {
            return DateTime.Now;
        }

        /// <summary>
        /// 下一次每日重置的时间（本地时间的次日零点）
        /// </summary>
        public static DateTime GetNextResetTimeByClient()
        {
            return GetCurrentTimeByClient().Date.AddDays(1);
        }

        /// <summary>
        /// 服务器时间戳(秒)转为本地时间
        /// </summary>
        public static DateTime GetDataTime(long _timeSecs)
        {
            return _g_dtUnixEpoch.AddSeconds(_timeSecs).ToLocalTime();
        }

        public static DateTime GetLocalTime(long _timeSecs)
        {
            return GetDataTime(_timeSecs);
        }

        /// <summary>
        /// _end - _begin 的秒数，_begin缺省为当前时间
        /// </summary>
        public static double GetDeltaTimeInSeconds(DateTime _end, DateTime _begin)
        {
            return (_end - _begin).TotalSeconds;
        }

        public static double GetDeltaTimeInSeconds(DateTime _end)
        {
            return GetDeltaTimeInSeconds(_end, GetCurrentTimeByClient());
        }

        /// <summary>
        /// 时:分:秒，如 01:02:03
        /// </summary>
        public static string ConvertSecondsToFormatStringHMS(int _seconds)
        {
            if (_seconds < 0)
                _seconds = 0;
            return string.Format("{0:D2}:{1:D2}:{2:D2}", _seconds / 3600, _seconds / 60 % 60, _seconds % 60);
        }

        /// <summary>
        /// 分:秒，如 02:03
        /// </summary>
        public static string ConvertSecondsToFormatStringMS(int _seconds)
        {
            if (_seconds < 0)
                _seconds = 0;
            return string.Format("{0:D2}:{1:D2}", _seconds / 60, _seconds % 60);
        }

        /// <summary>
        /// 剩余时间：满一天时带天数，如 "1d 02:03:04"，否则为时:分:秒
        /// </summary>
        public static string ConvertSecondsToStringRemain(int _seconds)
        {
            if (_seconds < 0)
                _seconds = 0;
            int _t_days = _seconds / 86400;
            if (_t_days > 0)
                return string.Format("{0}d {1}", _t_days, ConvertSecondsToFormatStringHMS(_seconds % 86400));
            return ConvertSecondsToFormatStringHMS(_seconds);
        }

        /// <summary>
        /// 活动与队列的倒计时：满一天时带天数；_short为真时只显示最大的两个单位，如 "1d 2h"、"3m 4s"
        /// </summary>
        public static string ConvertSecondsToStringByActivity(int _seconds, bool _short)
        {
            if (_seconds < 0)
                _seconds = 0;
            if (!_short)
                return ConvertSecondsToStringRemain(_seconds);

            int _t_days = _seconds / 86400;
            int _t_hours = _seconds / 3600 % 24;
            int _t_minutes = _seconds / 60 % 60;
            int _t_secs = _seconds % 60;
            if (_t_days > 0)
                return string.Format("{0}d {1}h", _t_days, _t_hours);
            if (_t_hours > 0)
                return string.Format("{0}h {1}m", _t_hours, _t_minutes);
            return string.Format("{0}m {1}s", _t_minutes, _t_secs);
        }

        /// <summary>
        /// 时长(秒)的简写，取能整除的最大单位，如 300 为 "5m"，3600 为 "1h"
        /// </summary>
        public static string GetFormatTime(int _seconds)
        {
            if (_seconds >= 86400 && _seconds % 86400 == 0)
                return (_seconds / 86400) + "d";
            if (_seconds >= 3600 && _seconds % 3600 == 0)
                return (_seconds / 3600) + "h";
            if (_seconds >= 60 && _seconds % 60 == 0)
                return (_seconds / 60) + "m";
            return _seconds + "s";
        }

        /// <summary>
        /// 年-月-日 时:分:秒
        /// </summary>
        public static string GetDefiniteNormTimeFormat(DateTime _time)
        {
            return _time.ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>
        /// 战报时间：服务器时间戳(秒)的 月-日 时:分
        /// </summary>
        public static string GetMiniReportTime(int _timeSecs)
        {
            return GetDataTime(_timeSecs).ToString("MM-dd HH:mm");
        }

        /// <summary>
        /// 离线时长：按服务器时间戳(秒)算出的最大单位，如 "3d"、"5h"、"10m"，不足一分钟为 "1m"
        /// </summary>
        public static string GetOfflineTime(int _lastOnlineTimeSecs)
        {
            int _t_seconds = (int)GetDeltaTimeInSeconds(GetCurrentTimeByClient(), GetDataTime(_lastOnlineTimeSecs));
            if (_t_seconds >= 86400)
                return (_t_seconds / 86400) + "d";
            if (_t_seconds >= 3600)
                return (_t_seconds / 3600) + "h";
            return Math.Max(1, _t_seconds / 60) + "m";
        }
    }
}
