/*
 * Adds Text and GameObject overloads that take one extra argument. For text it is a font size,
 * applied only when positive. For objects it is a force flag that calls SetActive even when the
 * active state is unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

namespace GarvaFen
{
    /// <summary>
    /// UGUI界面常用操作：带字号的文字设置、可强制重设的显示开关（英雄界面的写法）
    /// </summary>
    public static partial class ALUGUICommon
    {
        /// <summary>
        /// 设置文字；_fontSize 大于 0 时同时设置字号（0 保持文字框原来的字号）
        /// </summary>
        public static void setLabelTxt(this Text _label, string _txt, int _fontSize)
        {
            if (null == _label)
                return;
            _label.text = _txt;
            // A size of 0 or less keeps the label's current font size, so passing "abc" with 0
            // changes only the text.
            if (_fontSize > 0)
                _label.fontSize = _fontSize;
        }

        public static void setLabelTxt(this Text _label, int _value, int _fontSize)
        {
            setLabelTxt(_label, _value.ToString(), _fontSize);
        }

        /// <summary>
        /// 设置对象是否激活；_force 时即使状态没变也重新设置一次
        /// </summary>
        public static void setGameObjEnable(this GameObject _go, bool val, bool _force)
        {
            if (null == _go)
                return;
            if (_force)
                _go.SetActive(val);
            else
                setGameObjEnable(_go, val);
        }
    }
}
