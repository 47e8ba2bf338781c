/*
 * Passes a language change on to every registered language table and then to the message bus. One
 * shared instance holds the registrations.
 */
using System.Collections.Generic;

namespace SLGGame
{
    /// <summary>
    /// 语言表接口: 语言变化时清除已查询的文本
    /// </summary>
    public interface _IWCGLanguageSqliteInterface
    {
        void clearLanguageMap();
    }

    /// <summary>
    /// 文本翻译: 语言变化时让注册的语言表重新查询, 并通知界面刷新文本
    /// </summary>
    public class TextTranslate
    {
        private static TextTranslate _g_instance = new TextTranslate();
        public static TextTranslate instance
        {
            get { return _g_instance; }
        }

        private readonly List<_IWCGLanguageSqliteInterface> _m_lTranslateObjList;

        protected TextTranslate()
        {
            _m_lTranslateObjList = new List<_IWCGLanguageSqliteInterface>();
        }

        /// <summary>
        /// 注册语言表, 重复注册只保留一次
        /// </summary>
        public void regTranslateObj(_IWCGLanguageSqliteInterface _obj)
        {
            if (null != _obj && !_m_lTranslateObjList.Contains(_obj))
                _m_lTranslateObjList.Add(_obj);
        }

        /// <summary>
        /// 语言变化
        /// </summary>
        public void LanguageChange()
        {
            // Tables are cleared before UPDATE_LANGUAGE goes out, so handlers that refresh text
            // read it in the new language rather than from old cached entries.
            for (int i = 0; i < _m_lTranslateObjList.Count; i++)
                _m_lTranslateObjList[i].clearLanguageMap();

            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_LANGUAGE);
        }
    }
}
