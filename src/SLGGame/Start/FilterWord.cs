/*
 * Flags text containing any BlockedWords entry as a substring. Both sides are lowered with the
 * invariant culture, so a blocked "ABC" matches "xabcx".
 */
using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>
    /// 屏蔽词检查: 屏蔽词表(BlockedWords)中的词出现在文本中(不分大小写)即为不合法
    /// </summary>
    public class FilterWord : Singleton<FilterWord>
    {
        /// <summary>
        /// 文本是否含有屏蔽词
        /// </summary>
        public bool CheckInvaild(string _str)
        {
            // Null or empty text never counts as containing a blocked word.
            if (string.IsNullOrEmpty(_str))
                return false;

            string _t_lower = _str.ToLowerInvariant();
            for (int i = 0; i < BlockedWordsTable.Count; i++)
            {
                string _t_word = BlockedWordsTable.BlockedWordss(i).Words;
                // Empty table entries are skipped; otherwise an empty word would match every text.
                if (string.IsNullOrEmpty(_t_word))
                    continue;
                if (_t_lower.Contains(_t_word.ToLowerInvariant()))
                    return true;
            }
            return false;
        }
    }
}
