/*
 * Holds only delegate types, with no state or behaviour. Every callback receives the window first,
 * then the mouse position, button, key, rectangles or drag item its event concerns.
 */
using UnityEngine;

namespace GarvaFen
{
    /// <summary>
    /// 立即模式界面的窗口基类及其事件回调类型
    /// 游戏界面使用UGUI的_AALUGUIBasicWnd，此类型供脚本补丁的回调使用
    /// </summary>
    public abstract class ALGUIBaseWnd
    {
        public delegate bool DragMoveAction(ALGUIBaseWnd _wnd, Vector2 _mousePos);
        public delegate void DragMoveVoidAction(ALGUIBaseWnd _wnd, Vector2 _mousePos);
        public delegate void WndStateVoidAction(ALGUIBaseWnd _wnd, bool _state);
        public delegate void WndAction(ALGUIBaseWnd _wnd);
        public delegate void MouseMoveVoidAction(ALGUIBaseWnd _wnd);
        /// <summary>
        /// Receives the drag start position and the current position, not a per-move delta.
        /// </summary>
        public delegate void DealDragFunc(ALGUIBaseWnd _wnd, Vector2 _startPos, Vector2 _curPos);
        /// <summary>
        /// Receives the previous and the current mouse position.
        /// </summary>
        public delegate void MouseMoveAction(ALGUIBaseWnd _wnd, Vector2 _prePos, Vector2 _curPos);
        public delegate bool MouseBoolEvent(ALGUIBaseWnd _wnd, Vector2 _mousePos, EALGUIOpButtonType _btn);
        public delegate void MouseVoidEvent(ALGUIBaseWnd _wnd, Vector2 _mousePos, EALGUIOpButtonType _btn);
        /// <summary>
        /// Gets the rectangle before the change and the one after it.
        /// </summary>
        public delegate void OnSizeEvent(ALGUIBaseWnd _wnd, Rect _oldRect, Rect _newRect);
        public delegate bool WndBoolPressEvent(ALGUIBaseWnd _wnd, KeyCode _key);
        public delegate bool WndBoolReceiveDragItem(ALGUIBaseWnd _wnd, _AALGUIDragItemInfo _dragItem);
        public delegate _AALGUIDragItemInfo WndCreateDragItem(ALGUIBaseWnd _wnd);
    }
}
