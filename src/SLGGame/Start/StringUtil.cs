namespace SLGGame
{
    /// <summary>
    /// 字符串工具
    /// </summary>
    public static partial class StringUtil
    {
        /// <summary>
        /// 依次拼接各参数的文本, null拼为空
        /// </summary>
        public static string StringBuild(params object[] _args)
        {
            return null == _args ? string.Empty : string.Concat(_args);
        }
    }
}
