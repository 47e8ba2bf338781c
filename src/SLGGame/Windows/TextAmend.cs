/*
 * Extends the UI Text with a typewriter reveal driven by Unity's per-frame Update. ResetTypeWriter
 * stores the full text and clears what is shown. Update then grows the shown prefix by elapsed
 * time. EndTypeWrite shows everything, whether reached on completion or called by a caller to skip
 * ahead.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// 打字机效果的文本：ResetTypeWriter后逐字显示，EndTypeWrite立即显示全文
    /// </summary>
    public class TextAmend : Text
    {
        //每秒显示的字数
        public float charsPerSecond = 20f;

        private string _m_sFullText = string.Empty;
        private float _m_fWriteTime;
        private bool _m_bWriting;

        public void ResetTypeWriter(string _text)
        {
            _m_sFullText = _text ?? string.Empty;
            _m_fWriteTime = 0f;
            // Null or empty text never starts writing, so Update returns at once.
            _m_bWriting = _m_sFullText.Length > 0;
            text = string.Empty;
        }

        public bool IsTypeWriting()
        {
            return _m_bWriting;
        }

        public void EndTypeWrite()
        {
            _m_bWriting = false;
            text = _m_sFullText;
        }

        private void Update()
        {
            if (!_m_bWriting)
                return;

            _m_fWriteTime += Time.deltaTime;
            // Characters shown are elapsed time times the rate, truncated: at 20 per second, 0.52
            // s shows 10 characters.
            int _t_iCount = (int)(_m_fWriteTime * charsPerSecond);
            if (_t_iCount >= _m_sFullText.Length)
                EndTypeWrite();
            else
                text = _m_sFullText.Substring(0, _t_iCount);
        }
    }
}
