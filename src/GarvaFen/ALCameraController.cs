/*
 * Drives one camera each frame from a position controller and a focus controller, adding the
 * offsets of every enabled extra controller registered with it. frameCheck first lets each
 * controller hand over a replacement through checkUpdate. It then places the camera at the
 * position plus the offsets and turns it toward the focus plus the offsets. Instances come only
 * from subclasses, because the constructor is protected.
 */
using System.Collections.Generic;
using UnityEngine;

namespace GarvaFen
{
    /// <summary>
    /// 摄像机控制器
    /// 每帧由位置控制器与焦点控制器计算摄像机的位置与朝向，叠加已注册的附加偏移
    /// </summary>
    public class ALCameraController
    {
        private Camera _m_cControlCamera;
        private int _m_iCameraCullingMask;
        private _IALCameraPosController _m_pcPosController;
        private _IALCameraFocusController _m_fcFocusController;
        private _IALCameraFieldOfViewController _m_fovFieldOfViewController;
        /// <summary>
        /// Offsets are summed in the order the controllers were registered, and regExtraController
        /// refuses duplicates.
        /// </summary>
        private List<_IALCameraExtraController> _m_lExtraControllerList;

        protected ALCameraController()
        {
            _m_lExtraControllerList = new List<_IALCameraExtraController>();
        }

        /// <summary>
        /// 控制的摄像机
        /// </summary>
        public Camera controlCamera
        {
            get { return _m_cControlCamera; }
        }

        /// <summary>
        /// 设置控制摄像机时记录的剔除层
        /// </summary>
        public int CameraCullingMask
        {
            get { return _m_iCameraCullingMask; }
        }

        /// <summary>
        /// 当前视角控制器
        /// </summary>
        public _IALCameraFieldOfViewController fieldOfViewController
        {
            get { return _m_fovFieldOfViewController; }
        }

        /// <summary>
        /// 当前焦点，含附加偏移
        /// </summary>
        public Vector3 curFocusPos
        {
            get
            {
                // With no focus controller, the focus is the origin and the extras are ignored.
                if (null == _m_fcFocusController)
                    return Vector3.zero;

                Vector3 _t_focusPos = _m_fcFocusController.focusPos;
                for (int i = 0; i < _m_lExtraControllerList.Count; i++)
                {
                    _IALCameraExtraController _t_extra = _m_lExtraControllerList[i];
                    if (_t_extra.enable)
                        _t_focusPos += _t_extra.getExtraOriginFocusPosition() + _t_extra.getExtraFocusPosition();
                }
                return _t_focusPos;
            }
        }

        /// <summary>
        /// 设置控制的摄像机
        /// </summary>
        public void setControlCamera(Camera _camera)
        {
            _m_cControlCamera = _camera;
            // The culling mask is captured once, here, and passing null keeps the previous
            // camera's mask.
            if (null != _camera)
                _m_iCameraCullingMask = _camera.cullingMask;
        }

        /// <summary>
        /// 设置位置控制器，_checkPriority为真时只替换优先级不高于新控制器的当前控制器
        /// </summary>
        public void setCameraPosController(_IALCameraPosController _controller, bool _checkPriority)
        {
            if (null == _controller)
                return;
            // An equal priority replaces the current controller. For example, a current priority
            // of 5 rejects a new controller of priority 3 but accepts one of 5 or 6. Without
            // _checkPriority, any non-null controller replaces it.
            if (_checkPriority && null != _m_pcPosController && _m_pcPosController.priority > _controller.priority)
                return;
            _m_pcPosController = _controller;
        }

        public void setCameraFocusController(_IALCameraFocusController _controller)
        {
            if (null == _controller)
                return;
            _m_fcFocusController = _controller;
        }

        public void setCameraFieldOfViewController(_IALCameraFieldOfViewController _controller)
        {
            if (null == _controller)
                return;
            _m_fovFieldOfViewController = _controller;
        }

        /// <summary>
        /// 视角从当前值渐变到目标视角
        /// </summary>
        public void setCameraFieldOfViewTransMoveTo(int _priority, float _targetFieldOfView, float _totalTime, float _accTime)
        {
            // With no current controller, the start equals the target, so the view does not
            // visibly change.
            float _t_startFieldOfView = null == _m_fovFieldOfViewController ? _targetFieldOfView : _m_fovFieldOfViewController.fieldOfView;
            // This goes through setCameraFieldOfViewController, which ignores priority, so the new
            // transition always replaces the current controller and starts at speed zero.
            setCameraFieldOfViewController(new ALCameraFieldOfViewControllerTransMove(_priority, _t_startFieldOfView, _targetFieldOfView, 0f, _totalTime, _accTime));
        }

        /// <summary>
        /// 注册附加偏移控制器
        /// </summary>
        public void regExtraController(_IALCameraExtraController _controller)
        {
            if (null == _controller || _m_lExtraControllerList.Contains(_controller))
                return;
            _m_lExtraControllerList.Add(_controller);
        }

        public void unregExtraController(_IALCameraExtraController _controller)
        {
            // Removing a controller that was never registered does nothing.
            _m_lExtraControllerList.Remove(_controller);
        }

        /// <summary>
        /// 每帧更新摄像机位置与朝向
        /// </summary>
        public void frameCheck()
        {
            // Replacements are taken before any position is read, so a controller that was handed
            // over is used in the same frame.
            if (null != _m_pcPosController)
            {
                _IALCameraPosController _t_newPos = _m_pcPosController.checkUpdate();
                if (null != _t_newPos)
                    _m_pcPosController = _t_newPos;
            }
            if (null != _m_fcFocusController)
            {
                _IALCameraFocusController _t_newFocus = _m_fcFocusController.checkUpdate();
                if (null != _t_newFocus)
                    _m_fcFocusController = _t_newFocus;
            }

            // The controllers still advance even when there is no camera or position controller to
            // apply them to.
            if (null == _m_cControlCamera || null == _m_pcPosController)
                return;

            Vector3 _t_pos = _m_pcPosController.cameraPos;
            // For example, a base position of (0,10,-10) plus an extra's origin (0,0,1) and offset
            // (2,0,0) gives (2,10,-9).
            for (int i = 0; i < _m_lExtraControllerList.Count; i++)
            {
                _IALCameraExtraController _t_extra = _m_lExtraControllerList[i];
                if (_t_extra.enable)
                    _t_pos += _t_extra.getExtraOriginPosition() + _t_extra.getExtraPosition();
            }
            _m_cControlCamera.transform.position = _t_pos;

            // The look direction uses curFocusPos, which already adds the extras' focus offsets.
            if (null != _m_fcFocusController)
            {
                Vector3 _t_forward = curFocusPos - _t_pos;
                // A zero vector has no direction, so when the focus is at the camera's position
                // the previous rotation is kept.
                if (_t_forward.sqrMagnitude > 0)
                    _m_cControlCamera.transform.rotation = Quaternion.LookRotation(_t_forward);
            }
        }
    }
}
