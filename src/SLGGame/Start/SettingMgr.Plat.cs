/*
 * Turns a login platform type into display text. It uses the platform reference table's name,
 * passed through the language table, or the enum member name when the table has no usable entry.
 */
namespace SLGGame
{
    /// <summary>
    /// 玩家设置: 登录平台的显示
    /// </summary>
    public partial class SettingMgr
    {
        /// <summary>
        /// 登录平台的显示名: 平台参考表中的名称(语言表中有此键时为其文本); 表中没有该平台时为平台类型名
        /// </summary>
        public string GetPlatTitle(BRIDAVEXAppLoginPlatformType _platType)
        {
            WCGAppLoginPlatformRefObj _t_ref = WCGSingleton<WCGPRefCoreMgr>.instance.appLoginPlatformMap.getRef((int)_platType);
            if (null == _t_ref || string.IsNullOrEmpty(_t_ref.name))
                return _platType.ToString();
            return SLGLanguageSqlite.instance.getLanguage(_t_ref.name);
        }
    }
}
