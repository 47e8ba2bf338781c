/*
 * Keeps the login UID and token in memory and mirrors them to PlayerPrefs so a later launch can
 * log in automatically. init loads the stored pair, and until it runs both values read as empty.
 * Saving and clearing write through to PlayerPrefs and flush at once.
 */
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 登陆服务器返回的游戏token, 保存在PlayerPrefs, 下次启动用于自动登陆
    /// </summary>
    public class WCGLoginTokenSetting
    {
        private const string _UID_KEY = "WCGLoginTokenSetting_UID";
        private const string _TOKEN_KEY = "WCGLoginTokenSetting_Token";

        private static WCGLoginTokenSetting _g_instance = new WCGLoginTokenSetting();
        public static WCGLoginTokenSetting instance
        {
            get { return _g_instance; }
        }

        private string _m_sLoginUID;
        private string _m_sLoginToken;

        protected WCGLoginTokenSetting()
        {
            _m_sLoginUID = string.Empty;
            _m_sLoginToken = string.Empty;
        }

        /// <summary>
        /// 读取保存的token
        /// </summary>
        public void init()
        {
            _m_sLoginUID = PlayerPrefs.GetString(_UID_KEY, string.Empty);
            _m_sLoginToken = PlayerPrefs.GetString(_TOKEN_KEY, string.Empty);
        }

        public bool HasLoginToken()
        {
            // Both parts must be non-empty; a stored UID without a token counts as no token.
            return !string.IsNullOrEmpty(_m_sLoginUID) && !string.IsNullOrEmpty(_m_sLoginToken);
        }

        public string GetLoginUID()
        {
            return _m_sLoginUID;
        }

        public string GetLoginToken()
        {
            return _m_sLoginToken;
        }

        /// <summary>
        /// 保存登陆成功后的用户与token
        /// </summary>
        public void SaveLoginToken(string _uid, string _token)
        {
            // Null inputs are stored as empty strings, so saving null makes HasLoginToken return
            // false rather than fail later.
            _m_sLoginUID = _uid ?? string.Empty;
            _m_sLoginToken = _token ?? string.Empty;
            PlayerPrefs.SetString(_UID_KEY, _m_sLoginUID);
            PlayerPrefs.SetString(_TOKEN_KEY, _m_sLoginToken);
            // Flushes to disk now instead of waiting for application quit, so the pair is kept
            // even if the app does not exit normally.
            PlayerPrefs.Save();
        }

        /// <summary>
        /// 清除保存的token
        /// </summary>
        public void ClearSettinInfo()
        {
            _m_sLoginUID = string.Empty;
            _m_sLoginToken = string.Empty;
            PlayerPrefs.DeleteKey(_UID_KEY);
            PlayerPrefs.DeleteKey(_TOKEN_KEY);
            PlayerPrefs.Save();
        }
    }
}
