/*
 * Shows the guide mask with a hole cut at a given screen rect. showMask stores the rect first. If
 * the scene is not entered it enters, and _onSceneInited applies the rect once the window finishes
 * loading. If the scene is already initialised, the rect is applied directly.
 */
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 异形引导遮罩场景: 进入时加载并显示遮罩, 退出时隐藏
    /// </summary>
    public class WCGGGUIAddSceneMovementMask : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneMovementMask>
    {
        //加载完成前设置的区域
        private Rect _m_rHoleRect;
        private bool _m_bHasRect;

        protected override void _onEnterScene()
        {
            WCGGGUIWndMovementMask.instance.showWnd(setSceneInited);
        }

        protected override void _onSceneInited()
        {
            if (_m_bHasRect)
                WCGGGUIWndMovementMask.instance.SetHoleRect(_m_rHoleRect);
        }

        protected override void _onQuitScene()
        {
            // Clearing the flag stops a rect from the previous session being applied the next time
            // the scene is entered.
            _m_bHasRect = false;
            WCGGGUIWndMovementMask.instance.hideWnd();
        }

        /// <summary>
        /// 遮罩留出屏幕区域_rect, 未进入时先进入
        /// </summary>
        public void showMask(Rect _rect)
        {
            _m_rHoleRect = _rect;
            _m_bHasRect = true;
            if (!isEntered)
                enterScene();
            else if (isInited)
                WCGGGUIWndMovementMask.instance.SetHoleRect(_rect);
        }
    }
}
