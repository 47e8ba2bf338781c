/*
 * Adds long-press handling to any UI element through pointer down and up. While the element is
 * held, Update adds up the held time and fires the start callback once, when the time passes the
 * delay. Release, or disabling the component, resets the state and fires the end callback.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.UI;
using GarvaFen;

namespace SLGGame
{
    /// <summary>
    /// 按钮长按和短按绑定处理图片or其他非Button组件
    /// </summary>
    public class ImageAction : MonoBehaviour,IPointerDownHandler,IPointerUpHandler
    {
        float responseDelay;    //响应时间（响应长按的最低停留时间）

        bool isPress;   //按下状态
        /// <summary>
        /// Keeps the start callback to one call per press.
        /// </summary>
        bool pressStarted;  //长按状态
        float pressTimer;   //停留时间计时
        
        UnityAction pressStartEvent;    //按下事件
        UnityAction pressEndEvent;  //释放事件
        //绑定事件
        /// <summary>
        /// 绑定事件
        /// </summary>
        /// <param name="_responseDelay">响应时间</param>
        /// <param name="_pressStart">按下事情</param>
        /// <param name="_pressEnd">释放事件</param>
        public void SetPressEvent(float _responseDelay,UnityAction _pressStart, UnityAction _pressEnd)
        {
            responseDelay = _responseDelay;
            pressStartEvent = _pressStart;
            pressEndEvent = _pressEnd;
        }

        /// <summary>
        /// 解绑事件
        /// </summary>
        public void RemovePressEvent()
        {
            pressStartEvent = null;
            pressEndEvent = null;

        }

        private void OnDisable()
        {
            // Disabling in the middle of a press counts as a release, so the end callback still
            // fires. It also fires when nothing was pressed. The null argument is accepted because
            // OnPointerUp never reads eventData.
            OnPointerUp(null);
        }

        private void Update()
        {
            if (isPress)
            {
                pressTimer += Time.deltaTime;
                // The comparison is strictly greater; with a delay of 0, the callback fires on the
                // first Update after the press.
                if (pressTimer> responseDelay && !pressStarted)
                {
                    //传递长按事件给UI
                    if (pressStartEvent !=null)
                    {
                        pressStartEvent();
                    }
                    pressStarted = true;

                }
            }
        }
        /// <summary>
        /// 按下
        /// </summary>
        /// <param name="eventData"></param>
        public void OnPointerDown(PointerEventData eventData)
        {
            isPress = true;
        }

        /// <summary>
        /// 释放
        /// </summary>
        /// <param name="eventData"></param>
        public void OnPointerUp(PointerEventData eventData)
        {
            isPress = false;
            pressStarted = false;
            pressTimer = 0;
            
            // This runs on every release, so short taps that never reached the delay also fire the
            // end callback.
            if (pressEndEvent != null)
            {
                pressEndEvent();
            }
        }
    }
}
