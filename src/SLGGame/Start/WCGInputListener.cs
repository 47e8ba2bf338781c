using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 每帧监听键盘输入并转为游戏消息; 新手引导移动镜头时关闭
    /// 同时按操作键(OP_BTN: 第一个触点或鼠标左键, ASSIST_BTN: 第二个触点或鼠标右键)记录触点状态,
    /// 把按下、拖动、点击与按住交给当前场景的输入处理者(currentInput)
    /// </summary>
    public class WCGInputListener : Singleton<WCGInputListener>
    {
        //按下后移动超过该距离(像素)开始拖动，不再算点击
        private const float DRAG_START_DISTANCE = 10f;

        public bool enable = true;

        /// <summary>
        /// 当前场景的输入处理者(城内、世界地图)，为空时只记录触点
        /// </summary>
        public _AWCGInput currentInput;

        private MouseOrTouch[] _m_arrTouch = new MouseOrTouch[] { new MouseOrTouch(), new MouseOrTouch() };
        //按下时的位置
        private Vector2[] _m_arrPressPos = new Vector2[2];
        //是否已开始拖动
        private bool[] _m_arrIsDrag = new bool[2];
        //主操作键已按住的时间
        private float _m_fPressTime;

        /// <summary>
        /// 操作键对应的触点状态
        /// </summary>
        public MouseOrTouch GetTouch(EALGUIOpButtonType _type)
        {
            return _m_arrTouch[(int)_type];
        }

        public void Update()
        {
            if (!enable)
                return;

            if (Input.GetKeyDown(KeyCode.Return))
                SlgMsgSend.SendMsg(SlgMsgType.GET_KEY_DOWN_ENTER);

            for (int i = 0; i < _m_arrTouch.Length; i++)
                _updateTouch(i);

            if (null != currentInput)
                currentInput.Update();
        }

        private void _updateTouch(int _idx)
        {
            bool _t_press;
            Vector2 _t_pos;
            if (Input.touchCount > 0)
            {
                _t_press = _idx < Input.touchCount;
                _t_pos = _t_press ? Input.GetTouch(_idx).position : _m_arrTouch[_idx].pos;
            }
            else
            {
                _t_press = Input.GetMouseButton(_idx);
                _t_pos = Input.mousePosition;
            }

            MouseOrTouch _t_touch = _m_arrTouch[_idx];
            if (_t_press && !_t_touch.pressStarted)
            {
                _t_touch.pressStarted = true;
                _t_touch.pos = _t_pos;
                _m_arrPressPos[_idx] = _t_pos;
                _m_arrIsDrag[_idx] = false;
                if (_idx == 0)
                    _m_fPressTime = 0f;
                if (null != currentInput)
                    currentInput.OnPress(null, true);
                return;
            }

            if (_t_press)
            {
                Vector2 _t_delta = _t_pos - _t_touch.pos;
                _t_touch.pos = _t_pos;
                if (!_m_arrIsDrag[_idx] && (_t_pos - _m_arrPressPos[_idx]).magnitude > DRAG_START_DISTANCE)
                {
                    _m_arrIsDrag[_idx] = true;
                    if (null != currentInput)
                        currentInput.OnDragStart(null, _t_touch);
                }
                if (_m_arrIsDrag[_idx] && _t_delta != Vector2.zero && null != currentInput)
                    currentInput.OnDrag(null, _t_delta, _t_touch);
                if (_idx == 0 && !_m_arrIsDrag[_idx])
                {
                    _m_fPressTime += Time.deltaTime;
                    if (null != currentInput)
                        currentInput.OnContinuePress(null, _m_fPressTime);
                }
                return;
            }

            if (_t_touch.pressStarted)
            {
                _t_touch.pressStarted = false;
                if (null == currentInput)
                    return;
                currentInput.OnPress(null, false);
                if (_m_arrIsDrag[_idx])
                    currentInput.OnDragEnd(null);
                else if (_idx == 0)
                    currentInput.OnClick(null);
            }
        }
    }
}
