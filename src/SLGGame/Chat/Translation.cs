/*
 * Reads a translation reply by walking root.data.translations with LitJson, HTML-decoding each
 * translatedText and joining them together. Any level that is missing or has the wrong shape, and
 * any JSON that cannot be parsed, gives an empty string instead of an exception.
 */
using System;
using LitJson;

namespace SLGGame
{
    /// <summary>
    /// 在线翻译的结果解析：翻译接口返回的 JSON（data.translations[].translatedText）取出译文
    /// </summary>
    public class Translation : Singleton<Translation>
    {
        /// <summary>
        /// 从翻译接口的返回中取出译文（多段时连起来），取不到时为空串
        /// </summary>
        public string GetTranslatedTextByLitJson(string _json)
        {
            if (string.IsNullOrEmpty(_json))
                return string.Empty;
            try
            {
                JsonData _t_root = JsonMapper.ToObject(_json);
                // Each level is checked before it is indexed, so a reply with an error object or
                // with data but no translations just yields "".
                if (!_t_root.IsObject || !_t_root.ContainsKey("data"))
                    return string.Empty;
                JsonData _t_data = _t_root["data"];
                if (!_t_data.IsObject || !_t_data.ContainsKey("translations"))
                    return string.Empty;
                JsonData _t_list = _t_data["translations"];
                if (!_t_list.IsArray)
                    return string.Empty;
                System.Text.StringBuilder _t_text = new System.Text.StringBuilder();
                // Entries without translatedText are skipped. Segments are joined with no
                // separator, so "Hello" and " world" give "Hello world".
                for (int i = 0; i < _t_list.Count; i++)
                {
                    JsonData _t_item = _t_list[i];
                    if (_t_item.IsObject && _t_item.ContainsKey("translatedText"))
                        _t_text.Append(System.Net.WebUtility.HtmlDecode((string)_t_item["translatedText"]));
                }
                return _t_text.ToString();
            }
            catch (JsonException)
            {
                // Only a parse failure from LitJson is turned into an empty result here.
                return string.Empty;
            }
        }
    }
}
