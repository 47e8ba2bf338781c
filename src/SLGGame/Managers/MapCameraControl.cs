/*
 * Moves the map camera by setting its transform directly and claiming WCGCameraController's
 * position and focus controllers, so that controller reads back wherever this class puts the
 * camera. Moves and shakes advance in _update, which listens to SlgMsgType.UPDATE only while a
 * move or shake is running and stops listening once both end. Drag locking is a counter:
 * addDragOpSerialize queues a lock, the next _moveTo turns it into an active lock, and _stop
 * releases one when a move ends. Subclasses override _toCameraPos, _viewForward and _onMoveEnd to
 * adapt the 2D default to other views.
 */
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 地图镜头控制（城内、世界地图、引导地图共用）：镜头平移到焦点（匀速，用时 spendTime 秒）与抖动，
    /// 移动按帧推进（SlgMsgType.UPDATE）。世界地图与引导地图是 XY 平面上的二维地图，镜头只改 x、y；
    /// 城内是斜视的三维地图（CityBuildCameraControl 改写焦点的换算）。
    /// addDragOpSerialize 之后的下一段脚本移动期间，玩家的拖动不生效（没有脚本移动时不锁）。
    /// </summary>
    public abstract class MapCameraControl<T> : Singleton<T>, GarvaFen._IALCameraPosController, GarvaFen._IALCameraFocusController where T : new()
    {
        /// <summary>匀速移动的用时（秒）</summary>
        public float spendTime = 0.5f;

        private bool _m_bMoving;
        private Vector3 _m_vFrom;
        private Vector3 _m_vTo;
        private float _m_fTime;
        private float _m_fDuration;
        /// <summary>
        /// Number of active drag locks; isDragLocked is true while it is above 0. Each finished
        /// move removes at most one.
        /// </summary>
        private int _m_iDragOpLock;
        /// <summary>
        /// Lock requests from addDragOpSerialize that wait for the next scripted move. When that
        /// move starts, any number of them collapse into at most one lock.
        /// </summary>
        private int _m_iDragOpPending;
        private float _m_fShakeTime;
        /// <summary>
        /// The position the shake jitters around and returns to. It is taken only when no shake is
        /// running, so a new shake during an old one keeps the original base.
        /// </summary>
        private Vector3 _m_vShakeBase;
        /// <summary>
        /// Guards against subscribing _update to UPDATE twice.
        /// </summary>
        private bool _m_bRegistered;

        protected Camera camera
        {
            get { return WCGCameraController.instance.controlCamera; }
        }

        /// <summary>镜头正在被脚本移动，玩家拖动不生效</summary>
        public bool isDragLocked
        {
            get { return _m_iDragOpLock > 0; }
        }

        public bool isMoving
        {
            get { return _m_bMoving; }
        }

        /// <summary>
        /// 接下来的脚本移动期间禁止拖动
        /// </summary>
        public void addDragOpSerialize()
        {
            _m_iDragOpPending++;
        }

        /// <summary>
        /// 镜头直接对准 _worldPos
        /// </summary>
        public void setViewWorld(Vector3 _worldPos)
        {
            // Stopping first cancels a running move, so the next frame does not pull the camera
            // back toward the old target. If a move was active, this also releases one drag lock.
            _stop();
            setPos(_worldPos);
        }

        /// <summary>
        /// 镜头对准 _worldPos（不经过移动）
        /// </summary>
        public virtual void setPos(Vector3 _worldPos)
        {
            if (camera != null)
                camera.transform.position = _toCameraPos(_worldPos);
            // Claims the controllers after placing the camera, so they report the new position.
            _takeCamera();
        }

        /// <summary>
        /// 匀速移动到 _worldPos，用时 spendTime 秒
        /// </summary>
        public void MoveFocuUniform(Vector3 _worldPos)
        {
            _moveTo(_worldPos, spendTime);
        }

        /// <summary>
        /// 匀速移动到 _worldPos；_isImmediately 时直接到达；_keepDragLock 时移动结束后仍禁止拖动
        /// </summary>
        public void MoveFocuUniform(Vector3 _worldPos, bool _isImmediately, bool _keepDragLock)
        {
            // This lock is taken directly, not queued. The move's end releases only one lock, so
            // one remains after the move until Clear or a later move's end removes it.
            if (_keepDragLock)
                _m_iDragOpLock++;
            _moveTo(_worldPos, _isImmediately ? 0f : spendTime);
        }

        /// <summary>
        /// 镜头抖动 _time 秒
        /// </summary>
        public void ShakeCamera(float _time)
        {
            if (camera == null)
                return;
            if (_m_fShakeTime <= 0f)
                _m_vShakeBase = camera.transform.position;
            _m_fShakeTime = _time;
            _register();
        }

        /// <summary>
        /// 清除移动、抖动与拖动锁
        /// </summary>
        public virtual void Clear()
        {
            _stop();
            _m_iDragOpLock = 0;
            _m_iDragOpPending = 0;
            _m_fShakeTime = 0f;
        }

        protected void _moveTo(Vector3 _worldPos, float _duration)
        {
            if (camera == null)
                return;
            _takeCamera();
            // 等待中的锁从这一段移动开始生效，移动结束时解除（_stop）
            if (_m_iDragOpPending > 0)
            {
                // A lock is added only when no move is running, because a retarget is finished by
                // a single _stop that releases a single lock. Pending requests are used up either
                // way.
                if (!_m_bMoving)
                    _m_iDragOpLock++;
                _m_iDragOpPending = 0;
            }
            // The move starts from the camera's current position, so retargeting during a move
            // carries on from wherever the camera is.
            _m_vFrom = camera.transform.position;
            _m_vTo = _toCameraPos(_worldPos);
            _m_fTime = 0f;
            _m_fDuration = _duration;
            _m_bMoving = true;
            _register();
            // A zero duration finishes at once: _update runs now with rate 1, places the camera,
            // stops the move and calls _onMoveEnd before this method returns.
            if (_duration <= 0f)
                _update(null);
        }

        /// <summary>
        /// 对准地图上 _worldPos 时镜头的位置：二维地图上镜头保持自己的 z
        /// </summary>
        protected virtual Vector3 _toCameraPos(Vector3 _worldPos)
        {
            // Only x and y follow the target; keeping the camera's own z keeps its distance to the
            // map plane.
            return new Vector3(_worldPos.x, _worldPos.y, camera.transform.position.z);
        }

        private void _register()
        {
            if (_m_bRegistered)
                return;
            _m_bRegistered = true;
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE, _update);
        }

        private void _stop()
        {
            // A lock is released only when a move was running, so stopping while idle never uses
            // up a lock meant for a later move.
            if (_m_bMoving && _m_iDragOpLock > 0)
                _m_iDragOpLock--;
            _m_bMoving = false;
        }

        private void _update(object _obj)
        {
            if (camera == null)
                return;
            if (_m_bMoving)
            {
                // Unscaled time keeps moves and shakes at normal speed even when Time.timeScale is
                // changed or set to 0.
                _m_fTime += Time.unscaledDeltaTime;
                // For example, a duration of 0.5 with 0.2 seconds elapsed gives rate 0.4; Clamp01
                // stops the camera overshooting on a long frame.
                float _t_rate = _m_fDuration <= 0f ? 1f : Mathf.Clamp01(_m_fTime / _m_fDuration);
                camera.transform.position = Vector3.Lerp(_m_vFrom, _m_vTo, _t_rate);
                if (_t_rate >= 1f)
                {
                    // _stop runs before _onMoveEnd, so an override that starts another move sees
                    // isMoving as false.
                    _stop();
                    _onMoveEnd();
                }
            }
            if (_m_fShakeTime > 0f)
            {
                _m_fShakeTime -= Time.unscaledDeltaTime;
                // The jitter shifts x and z by up to 0.1 from the base. When the time runs out,
                // the camera goes back exactly onto the base. This runs after the move step, so
                // during a shake it sets the position that frame.
                camera.transform.position = _m_fShakeTime > 0f
                    ? _m_vShakeBase + new Vector3(Random.Range(-0.1f, 0.1f), 0f, Random.Range(-0.1f, 0.1f))
                    : _m_vShakeBase;
            }
            // Unsubscribing when idle stops the per-frame work; _register subscribes again on the
            // next move or shake.
            if (!_m_bMoving && _m_fShakeTime <= 0f)
            {
                _m_bRegistered = false;
                SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE, _update);
            }
        }

        #region 摄像机的位置与焦点控制器
        /// <summary>
        /// 镜头由这里移动：摄像机控制器每帧取的位置就是镜头现在的位置、焦点在镜头朝向的前方，
        /// 不再拉回场景设置的固定位置，也不再转向场景设置的固定焦点
        /// </summary>
        private void _takeCamera()
        {
            WCGCameraController.instance.setCameraPosController(this, false);
            WCGCameraController.instance.setCameraFocusController(this);
        }

        GarvaFen._IALCameraFocusController GarvaFen._IALCameraFocusController.checkUpdate() { return null; }
        /// <summary>
        /// The focus is one unit ahead of the camera along _viewForward.
        /// </summary>
        public Vector3 focusPos { get { return camera.transform.position + _viewForward; } }

        /// <summary>
        /// 镜头的朝向：二维地图的镜头正对 XY 平面（沿 z 轴）
        /// </summary>
        protected virtual Vector3 _viewForward
        {
            get { return Vector3.forward; }
        }

        public GarvaFen._IALCameraPosController checkUpdate() { return null; }
        public Vector3 cameraPos { get { return camera.transform.position; } }
        public Vector3 cameraMoveSpeed { get { return Vector3.zero; } }
        /// <summary>
        /// During a move the controller is given the final target; otherwise it gets the current
        /// position.
        /// </summary>
        public Vector3 cameraTargetPos { get { return _m_bMoving ? _m_vTo : camera.transform.position; } }
        public int priority { get { return 0; } }
        #endregion

        /// <summary>
        /// 一段移动结束
        /// </summary>
        protected virtual void _onMoveEnd()
        {
        }
    }
}
