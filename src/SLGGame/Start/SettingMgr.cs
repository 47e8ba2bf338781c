/*
 * Holds the player's language and the audio, battle and display options in memory. Only the
 * language is written to PlayerPrefs, and only by SetLanguage. NONE is never kept as the language,
 * because both setters replace it with the default.
 */
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 玩家设置: 语言, 音乐音效, 战斗与显示选项; 语言保存在PlayerPrefs
    /// </summary>
    public partial class SettingMgr : Singleton<SettingMgr>
    {
        /// <summary>
        /// 玩家选择的语言在PlayerPrefs中的键
        /// </summary>
        public const string LanguageKey = "SettingMgr_Language";

        /// <summary>
        /// 未指定语言时使用的语言
        /// </summary>
        private const BRIDAVEXLanguage _DEFAULT_LANGUAGE = BRIDAVEXLanguage.EN;

        private BRIDAVEXLanguage _m_eLanguage;

        public SettingMgr()
        {
            // Defaults before any setting is applied: EN, music and sound on at full volume, and
            // battle speed 1. The remaining bool options start false and the token starts null.
            _m_eLanguage = _DEFAULT_LANGUAGE;
            musicToggle = true;
            musicVolume = 100;
            audioToggle = true;
            audioVolume = 100;
            battleSpeed = 1;
        }

        /// <summary>
        /// 当前语言
        /// </summary>
        public BRIDAVEXLanguage Language
        {
            get { return _m_eLanguage; }
        }

        public bool musicToggle { get; set; }
        /// <summary>
        /// 音乐音量 0-100
        /// </summary>
        public int musicVolume { get; set; }
        public bool audioToggle { get; set; }
        /// <summary>
        /// 音效音量 0-100
        /// </summary>
        public int audioVolume { get; set; }
        public int battleSpeed { get; set; }
        public bool isAutoFight { get; set; }
        public bool showServer { get; set; }
        /// <summary>
        /// 设置语言成功后是否重新登录
        /// </summary>
        public bool relogin { get; set; }
        public string firebaseMessageToken { get; set; }

        /// <summary>
        /// 使用设备的语言, 不保存; 设备语言未知时使用默认语言
        /// </summary>
        public void setDeviceLanguage(BRIDAVEXLanguage _language)
        {
            // Neither writes PlayerPrefs nor notifies translation, so it fits setting a language
            // before the player has picked one.
            _m_eLanguage = _language == BRIDAVEXLanguage.NONE ? _DEFAULT_LANGUAGE : _language;
        }

        /// <summary>
        /// 设置并保存玩家选择的语言, _isChange时清除已翻译的文本
        /// </summary>
        public void SetLanguage(BRIDAVEXLanguage _language, bool _isChange)
        {
            if (_language == BRIDAVEXLanguage.NONE)
                _language = _DEFAULT_LANGUAGE;

            _m_eLanguage = _language;
            // Stored as the enum's integer value under LanguageKey; Save writes it to disk right
            // away.
            PlayerPrefs.SetInt(LanguageKey, (int)_language);
            PlayerPrefs.Save();

            // The notification comes after the new language is already in place, so text reloaded
            // by listeners uses it.
            if (_isChange)
                TextTranslate.instance.LanguageChange();
        }
    }
}
