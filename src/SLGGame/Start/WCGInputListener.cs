/*
 * Turns raw input into scene gestures each frame. The Enter key becomes a game message. The first
 * two fingers, or the left and right mouse buttons when no finger touches, each go through a small
 * per-button state machine that compares this frame with the last. The per-index arrays hold each
 * button's press point, press time, drag flag and hold flag, and currentInput receives the press,
 * drag, hold, release, click and double-click calls.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.EventSystems;

namespace SLGGame
{
    /// <summary>
    /// 每帧监听键盘输入并转为游戏消息; 新手引导移动镜头时关闭。
    /// 同时跟踪两个操作键的触点（OP_BTN：第一根手指或鼠标左键，ASSIST_BTN：第二根手指或鼠标右键），
    /// 把按下、拖动、点击、按住等事件交给当前的场景输入处理者（currentInput）。在界面上按下的不算场景的触摸。
    /// </summary>
    public class WCGInputListener : Singleton<WCGInputListener>
    {
        /// <summary>移动超过这么多像素算拖动</summary>
        private const float DRAG_THRESHOLD = 10f;
        /// <summary>按住这么多秒算长按</summary>
        private const float HOLD_TIME = 0.5f;
        /// <summary>两次点击间隔小于这么多秒算双击</summary>
        private const float DOUBLE_CLICK_TIME = 0.25f;

        public bool enable = true;

        /// <summary>各操作键的触点</summary>
        private MouseOrTouch[] _m_arrTouches = new MouseOrTouch[] { new MouseOrTouch(), new MouseOrTouch() };
        /// <summary>各操作键按下的位置、时间，是否在拖动，是否已长按</summary>
        private Vector2[] _m_arrPressPos = new Vector2[2];
        private float[] _m_arrPressTime = new float[2];
        private bool[] _m_arrDragging = new bool[2];
        private bool[] _m_arrHoldSent = new bool[2];
        /// <summary>各操作键在界面上按下（抬起前都不交给场景）</summary>
        private bool[] _m_arrOnUI = new bool[2];
        /// <summary>上一次点击的时间</summary>
        private float _m_fLastClickTime = -1f;

        private _AWCGInput _m_iCurrentInput;
        /// <summary>
        /// 当前的场景输入处理者（为 null 时不分发触点事件）；换处理者时未结束的按下都作废
        /// </summary>
        public _AWCGInput currentInput
        {
            get { return _m_iCurrentInput; }
            // Clearing pressStarted makes anything still held after the swap look like a fresh
            // press next frame, so the new handler never gets a release or drag for a press it did
            // not see.
            set
            {
                _m_iCurrentInput = value;
                for (int i = 0; i < _m_arrTouches.Length; i++)
                {
                    _m_arrTouches[i].pressStarted = false;
                    _m_arrDragging[i] = false;
                    _m_arrHoldSent[i] = false;
                }
            }
        }

        /// <summary>
        /// 操作键 _btn 的触点
        /// </summary>
        public MouseOrTouch GetTouch(EALGUIOpButtonType _btn)
        {
            return _m_arrTouches[(int)_btn];
        }

        public void Update()
        {
            if (!enable)
                return;

            // Checked before the handler test, so Enter is reported even when no scene handler is
            // set.
            if (Input.GetKeyDown(KeyCode.Return))
                SlgMsgSend.SendMsg(SlgMsgType.GET_KEY_DOWN_ENTER);

            if (null == _m_iCurrentInput)
                return;

            if (Input.touchCount > 0)
            {
                // 前两根手指依次为 OP_BTN、ASSIST_BTN
                for (int i = 0; i < _m_arrTouches.Length; i++)
                {
                    if (i < Input.touchCount)
                    {
                        Touch _t_touch = Input.GetTouch(i);
                        bool _t_down = _t_touch.phase != TouchPhase.Ended && _t_touch.phase != TouchPhase.Canceled;
                        _dealTouch(i, _t_down, _t_touch.position, _t_touch.fingerId);
                    }
                    else
                    {
                        // A slot with no finger this frame is fed as released at its last
                        // position, ending any press it still had.
                        _dealTouch(i, false, _m_arrTouches[i].pos, -1);
                    }
                }
            }
            else
            {
                Vector2 _t_mousePos = Input.mousePosition;
                _dealTouch((int)EALGUIOpButtonType.OP_BTN, Input.GetMouseButton(0), _t_mousePos, -1);
                _dealTouch((int)EALGUIOpButtonType.ASSIST_BTN, Input.GetMouseButton(1), _t_mousePos, -1);
            }

            // Callbacks made in _dealTouch can reassign currentInput through the public setter, so
            // it is checked again before its per-frame Update.
            if (null != _m_iCurrentInput)
                _m_iCurrentInput.Update();
        }

        /// <summary>
        /// 操作键 _index 这一帧是否按着（_down）、在哪（_pos）：与上一帧比较，发出按下、拖动、按住、抬起、点击。
        /// _pointerId 为手指 id（鼠标为 -1），在界面上按下的不交给场景
        /// </summary>
        private void _dealTouch(int _index, bool _down, Vector2 _pos, int _pointerId)
        {
            MouseOrTouch _t_touch = _m_arrTouches[_index];
            // Releasing always clears the UI flag, so the next press is tested against the UI
            // again.
            if (!_down)
                _m_arrOnUI[_index] = false;
            if (_m_arrOnUI[_index])
                return;
            if (_down && !_t_touch.pressStarted)
            {
                // A press that starts over a UI object only marks the slot; every later frame of
                // that press returns at the check above until release.
                if (null != EventSystem.current && EventSystem.current.IsPointerOverGameObject(_pointerId))
                {
                    _m_arrOnUI[_index] = true;
                    return;
                }
                // 按下
                _t_touch.pos = _pos;
                _t_touch.pressStarted = true;
                _m_arrPressPos[_index] = _pos;
                _m_arrPressTime[_index] = Time.realtimeSinceStartup;
                _m_arrDragging[_index] = false;
                _m_arrHoldSent[_index] = false;
                _m_iCurrentInput.OnPress(null, true);
            }
            else if (_down)
            {
                // 按住中
                Vector2 _t_delta = _pos - _t_touch.pos;
                _t_touch.pos = _pos;
                // Dragging starts once the distance from the press point, not from the last frame,
                // passes the threshold: a press at (100,100) that reaches (108,107) is about 10.6
                // pixels away, so dragging begins.
                if (!_m_arrDragging[_index] && (_pos - _m_arrPressPos[_index]).magnitude > DRAG_THRESHOLD)
                {
                    _m_arrDragging[_index] = true;
                    _m_iCurrentInput.OnDragStart(null, _t_touch);
                }
                if (_m_arrDragging[_index])
                {
                    if (_t_delta != Vector2.zero)
                        _m_iCurrentInput.OnDrag(null, _t_delta, _t_touch);
                }
                else
                {
                    // While not dragging, OnContinuePress gets the seconds held every frame, and
                    // OnHold fires once when that reaches HOLD_TIME; realtimeSinceStartup ignores
                    // time scale.
                    float _t_pressTime = Time.realtimeSinceStartup - _m_arrPressTime[_index];
                    _m_iCurrentInput.OnContinuePress(null, _t_pressTime);
                    if (!_m_arrHoldSent[_index] && _t_pressTime >= HOLD_TIME)
                    {
                        _m_arrHoldSent[_index] = true;
                        _m_iCurrentInput.OnHold(null);
                    }
                }
            }
            else if (_t_touch.pressStarted)
            {
                // 抬起：先改触点状态，处理者按触点重数按着的手指
                _t_touch.pos = _pos;
                _t_touch.pressStarted = false;
                _m_iCurrentInput.OnPress(null, false);
                // A release ends one gesture: a drag end, or a click when neither a drag nor a
                // hold happened; a press that sent OnHold gets neither.
                if (_m_arrDragging[_index])
                {
                    _m_arrDragging[_index] = false;
                    _m_iCurrentInput.OnDragEnd(null);
                }
                else if (!_m_arrHoldSent[_index])
                {
                    _m_iCurrentInput.OnClick(null);
                    float _t_now = Time.realtimeSinceStartup;
                    // Clicks at 3.00 s and 3.20 s are under 0.25 s apart, so OnDoubleClick follows
                    // the second OnClick; resetting to -1 makes a third click start a new pair.
                    if (_m_fLastClickTime >= 0f && _t_now - _m_fLastClickTime < DOUBLE_CLICK_TIME)
                    {
                        _m_fLastClickTime = -1f;
                        _m_iCurrentInput.OnDoubleClick(null);
                    }
                    else
                    {
                        _m_fLastClickTime = _t_now;
                    }
                }
            }
        }
    }
}
