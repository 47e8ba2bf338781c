/*
 * Holds one camera position that never moves: the target equals the position, the speed is zero,
 * isMoving is false and checkUpdate returns null. Because its priority is 0,
 * setCameraPosController with priority checking lets any controller of priority 0 or more replace
 * it.
 */
using UnityEngine;

namespace GarvaFen
{
    /// <summary>
    /// 固定位置的摄像机位置控制器
    /// </summary>
    public class ALCameraPosControllerStaticPos : _IALCameraPosController
    {
        private Vector3 _m_vPos;

        public ALCameraPosControllerStaticPos(Vector3 _pos)
        {
            _m_vPos = _pos;
        }

        public _IALCameraPosController checkUpdate()
        {
            return null;
        }

        public Vector3 cameraPos
        {
            get { return _m_vPos; }
        }

        public Vector3 cameraMoveSpeed
        {
            get { return Vector3.zero; }
        }

        public Vector3 cameraTargetPos
        {
            get { return _m_vPos; }
        }

        public bool isMoving
        {
            get { return false; }
        }

        /// <summary>
        /// 静态位置优先级最低
        /// </summary>
        public int priority
        {
            get { return 0; }
        }
    }
}
