/*
 * Holds the platform accounts bound to the player, built from the SDK's bind list. It also picks
 * the main login platform from global settings and the chat translation language code from the
 * current language. SetPlatAccountList rebuilds the bind map as a whole on each call.
 */
using System;
using System.Collections.Generic;
using GarvaFen;

namespace SLGGame
{
    /// <summary>
    /// 玩家设置: 账号绑定信息与翻译目标语言
    /// </summary>
    public partial class SettingMgr
    {
        /// <summary>
        /// 账号已绑定的平台账号名: 平台类型(BRIDAVEXAppLoginPlatformType的值) -> 账号名
        /// </summary>
        private Dictionary<int, string> _m_dPlatAccountName = new Dictionary<int, string>();

        /// <summary>
        /// Returns the live dictionary, so callers see later SetPlatAccountList changes and can
        /// also modify it.
        /// </summary>
        public Dictionary<int, string> platAccountName
        {
            get { return _m_dPlatAccountName; }
        }

        /// <summary>
        /// 游客账号绑定与切换使用的主平台: 国内版为微信, 海外版为Google
        /// </summary>
        public BRIDAVEXAppLoginPlatformType mainPlatType
        {
            get
            {
                return ALSOGlobalSetting.Instance.platType == BRIDAVEXPlatType.CN
                    ? BRIDAVEXAppLoginPlatformType.WECHAT
                    : BRIDAVEXAppLoginPlatformType.GOOGLE;
            }
        }

        /// <summary>
        /// 当前游客账号是否已绑定平台账号(SDK查询的绑定状态)
        /// </summary>
        public bool GetIsBind()
        {
            return LANRARIASingleton<WCGSDKDataMgr>.instance.isBindGuest;
        }

        /// <summary>
        /// 记录SDK返回的绑定列表: 以逗号分隔的"平台|账号", 平台为平台类型的值或名称
        /// </summary>
        public void SetPlatAccountList(string _bindList)
        {
            // Cleared first, so a null or empty list leaves no bound accounts.
            _m_dPlatAccountName.Clear();
            if (string.IsNullOrEmpty(_bindList))
                return;

            string[] _t_items = _bindList.Split(',');
            for (int i = 0; i < _t_items.Length; i++)
            {
                // Items without a '|' are skipped, and any parts after the second are ignored.
                string[] _t_pair = _t_items[i].Split('|');
                if (_t_pair.Length < 2)
                    continue;

                BRIDAVEXAppLoginPlatformType _t_type;
                string _t_plat = _t_pair[0].Trim();
                int _t_value;
                // A numeric platform is cast without checking that it is a defined type, and a
                // name is matched ignoring case. So "1|acc1,google|acc2" fills key 1 and the
                // GOOGLE value. Unknown names are skipped, a later item for the same platform
                // replaces an earlier one, and the account part is not trimmed.
                if (int.TryParse(_t_plat, out _t_value))
                    _t_type = (BRIDAVEXAppLoginPlatformType)_t_value;
                else if (!Enum.TryParse(_t_plat, true, out _t_type))
                    continue;

                _m_dPlatAccountName[(int)_t_type] = _t_pair[1];
            }
        }

        /// <summary>
        /// 聊天翻译的目标语言(翻译接口的语言代码), 即当前语言
        /// </summary>
        public string GetTranslateTarget()
        {
            // Only CN maps to zh-CN; every other language gets en.
            switch (Language)
            {
                case BRIDAVEXLanguage.CN:
                    return "zh-CN";
                default:
                    return "en";
            }
        }
    }
}
