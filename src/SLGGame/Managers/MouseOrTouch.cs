using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 一个触点（或鼠标键）的状态：输入监听按操作键（OP_BTN、ASSIST_BTN）各给一个
    /// </summary>
    public class MouseOrTouch
    {
        /// <summary>当前的屏幕位置</summary>
        public Vector2 pos;
        /// <summary>已按下（按住中）</summary>
        public bool pressStarted;
    }
}
