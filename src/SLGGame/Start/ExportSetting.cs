/*
 * Remembers which version of the bundled resources has been unpacked, as a long kept in memory and
 * mirrored in PlayerPrefs under one key. init must run to load the saved value. Until then, and
 * whenever nothing was saved, the value reads 0.
 */
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 随包资源解压的记录: 已解压到本地的随包资源版本号, 保存在PlayerPrefs
    /// </summary>
    public class ExportSetting
    {
        private const string _AUTO_EXPAND_KEY = "ExportSetting_AutoExpandResNum";

        private static ExportSetting _g_instance = new ExportSetting();
        public static ExportSetting instance
        {
            get { return _g_instance; }
        }

        private long _m_lAutoExpandResNum;

        protected ExportSetting()
        {
            _m_lAutoExpandResNum = 0;
        }

        /// <summary>
        /// 已解压的随包资源版本号, 未解压过时为0
        /// </summary>
        public long autoExpandResNum
        {
            get { return _m_lAutoExpandResNum; }
        }

        /// <summary>
        /// 读取保存的记录
        /// </summary>
        public void init()
        {
            // A missing key yields "0", and an unparsable string makes TryParse set the value to
            // 0.
            long.TryParse(PlayerPrefs.GetString(_AUTO_EXPAND_KEY, "0"), out _m_lAutoExpandResNum);
        }

        /// <summary>
        /// 记录解压完成的随包资源版本号
        /// </summary>
        public void setAutoExpandAssetVersion(long _version)
        {
            _m_lAutoExpandResNum = _version;
            PlayerPrefs.SetString(_AUTO_EXPAND_KEY, _version.ToString());
            // The value is saved right away, so it persists without waiting for PlayerPrefs to be
            // saved on exit.
            PlayerPrefs.Save();
        }
    }
}
