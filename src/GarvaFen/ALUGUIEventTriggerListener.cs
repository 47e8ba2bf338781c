using System;
using GarvaFen;
using UnityEngine;
using UnityEngine.EventSystems;

namespace SLGGame
{
    /// <summary>
    /// 界面对象的点击与长按监听，由ALUGUICommon.combineBtnClick/combineBtnLongPress添加
    /// </summary>
    public class ALUGUIEventTriggerListener : MonoBehaviour, IPointerClickHandler, IPointerDownHandler, IPointerUpHandler
    {
        /// <summary>
        /// 按住多久(秒)算作长按
        /// </summary>
        private const float LONG_PRESS_TIME = 0.5f;

        public Action<GameObject> onClick;
        public _onPressAction onLongPress;

        private bool _m_bIsPressing;
        private bool _m_bLongPressDone;
        private float _m_fPressStartTime;

        /// <summary>
        /// 执行点击回调
        /// </summary>
        public void DoClickAction()
        {
            if (null != onClick)
                onClick(gameObject);
        }

        public void OnPointerClick(PointerEventData _eventData)
        {
            // Windows that close on a click outside them see every click first.
            _AALUGUIBasicWnd._dealUIClick(gameObject);
            // A press that already fired its long-press action is not also a click.
            if (_m_bLongPressDone)
                return;
            DoClickAction();
        }

        public void OnPointerDown(PointerEventData _eventData)
        {
            _m_bIsPressing = true;
            _m_bLongPressDone = false;
            _m_fPressStartTime = Time.unscaledTime;
        }

        public void OnPointerUp(PointerEventData _eventData)
        {
            _m_bIsPressing = false;
        }

        private void Update()
        {
            if (!_m_bIsPressing || _m_bLongPressDone || null == onLongPress)
                return;

            if (Time.unscaledTime - _m_fPressStartTime < LONG_PRESS_TIME)
                return;

            _m_bLongPressDone = true;
            onLongPress();
        }
    }
}
