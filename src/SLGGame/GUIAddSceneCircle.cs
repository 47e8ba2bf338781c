/*
 * Drives a shared spinner window. Entering loads it only if it is not loaded yet. ShowCircle shows
 * it with an optional tip, and HideCircle only hides it, so one loaded window is reused across
 * calls. The tip waits in a field until the show callback applies it to the window.
 */
using UnityEngine;

namespace SLGGame
{
    public class GUIAddSceneCircle : _ATWCGBasicAdditionUIScene<GUIAddSceneCircle>
    {
        private string _m_circleTip;
        public GUIAddSceneCircle()
        {
            _m_circleTip = string.Empty;
        }

        protected override void _onEnterScene()
        {
            // If the window is already loaded, it is not loaded again and setSceneInited is not
            // called from here.
            if (false == SLGBasicUIWnd<PGUIWndCircle, PGUIMonoCircle>.instance.isLoaded)
            {
                SLGBasicUIWnd<PGUIWndCircle, PGUIMonoCircle>.instance.load(setSceneInited);
            }
        }

        protected override void _onQuitScene()
        {
        }

        protected override void _onSceneInited()
        {
        }

        /// <summary>
        /// 显示转圈
        /// </summary>
        public void ShowCircle(string _tip = "")
        {
            // The tip is kept here because the window is only told about it in showCallback, after
            // showWnd has run its callback.
            _m_circleTip = _tip;
            SLGBasicUIWnd<PGUIWndCircle, PGUIMonoCircle>.instance.showWnd(showCallback);
        }

        /// <summary>
        /// 隐藏转圈
        /// </summary>
        public void HideCircle()
        {
            SLGBasicUIWnd<PGUIWndCircle, PGUIMonoCircle>.instance.hideWnd();
        }

        void showCallback()
        {
            SLGBasicUIWnd<PGUIWndCircle, PGUIMonoCircle>.instance.SetCircleTip(_m_circleTip);
            _m_circleTip = string.Empty;
        }
    }
}
