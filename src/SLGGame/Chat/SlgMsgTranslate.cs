/*
 * Pairs an original text with its translation; both are given to the constructor and stay as
 * public fields.
 */
namespace SLGGame
{
    /// <summary>
    /// 翻译结果的消息（WAIT_FOR_TRANSLATE）：原文与译文，译文为空时界面显示原文
    /// </summary>
    public class SlgMsgTranslate
    {
        public string text;
        public string translateText;

        public SlgMsgTranslate(string _text, string _translateText)
        {
            text = _text;
            translateText = _translateText;
        }
    }
}
