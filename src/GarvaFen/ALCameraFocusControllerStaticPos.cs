/*
 * Keeps one focus point, and checkUpdate returns null, so the camera controller never swaps this
 * controller out on its own.
 */
using UnityEngine;

namespace GarvaFen
{
    /// <summary>
    /// 固定焦点的摄像机焦点控制器
    /// </summary>
    public class ALCameraFocusControllerStaticPos : _IALCameraFocusController
    {
        private Vector3 _m_vFocusPos;

        public ALCameraFocusControllerStaticPos(Vector3 _focusPos)
        {
            _m_vFocusPos = _focusPos;
        }

        public _IALCameraFocusController checkUpdate()
        {
            return null;
        }

        public Vector3 focusPos
        {
            get { return _m_vFocusPos; }
        }
    }
}
