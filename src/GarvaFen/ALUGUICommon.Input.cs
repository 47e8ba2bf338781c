/*
 * Adds a null-tolerant setLabelTxt overload for InputField that writes its text property directly.
 */
using UnityEngine.UI;

namespace GarvaFen
{
    public static partial class ALUGUICommon
    {
        /// <summary>
        /// 设置输入框的文字（会触发输入框的内容变化事件）
        /// </summary>
        public static void setLabelTxt(this InputField _input, string _txt)
        {
            if (null == _input)
                return;
            _input.text = _txt;
        }
    }
}
