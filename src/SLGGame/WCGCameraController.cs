/*
 * Singleton camera controller that drives the main camera and its child cameras in one of two
 * modes, orthographic size or field of view, chosen by setCamera or SetIsOrthogrphicSize.
 * setCamera applies projection and clip planes and installs static-value controllers for both
 * modes. The set, change and scale calls edit those defaults, while the TransMove calls install
 * timed controllers seeded from the current size. Each frameCheck runs the base controller first,
 * then pushes any changed size to every camera and updates inverseProportion and the ground
 * footprint computed by onViewChange.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    public class WCGCameraController : ALCameraController
    {
        /// <summary>
        /// The getter only builds a new instance when the field is null.
        /// </summary>
        static WCGCameraController _g_instance = new WCGCameraController();
        public static WCGCameraController instance
        {
            get
            {
                if (_g_instance == null)
                {
                    _g_instance = new WCGCameraController();
                }

                return _g_instance;
            }
        }

        public Vector3 cameraPostion
        {
            get
            {
                return controlCamera.transform.position;
            }
        }

        public Quaternion cameraRotation
        {
            get
            {
                return controlCamera.transform.rotation;
            }
        }

        public bool MainCameraEnable
        {
            get
            {
                // Rendering counts as enabled whenever the culling mask is nonzero;
                // SetMainCameraEnabled uses a mask of 0 to hide.
                return !(this.controlCamera.cullingMask == 0);
            }
        }



        /// <summary>
        /// Selects the branch taken by frameCheck, chgView, setView, ScaleView and _setViewSize; it
        /// starts in orthographic mode.
        /// </summary>
        bool isOrthogrphicSize = true;   //只允许2个模式，忍受镜头数量变化
        /// <summary>
        /// Reference sizes: 6 orthographic units and 20 degrees both give an inverseProportion of
        /// 1, and limits convert between modes by the factor 20 / 6.
        /// </summary>
        const int DefOrthographicSize = 6;
        /// <summary>
        /// Reference size divided by the current size, clamped to 0..5; above 1 means a smaller
        /// view than the reference.
        /// </summary>
        float _m_fInverseProportion = 1;
        /// <summary>
        /// Last size pushed to the cameras in orthographic mode; frameCheck compares against it to
        /// skip unchanged frames.
        /// </summary>
        float _m_fPreOrthogrphicSize;
        public float inverseProportion
        {
            get
            {
                return _m_fInverseProportion;
            }
        }

        /// <summary>
        /// The active orthographic-size controller: either the default static object or a
        /// transition installed by the TransMove methods, and frameCheck may replace it with the
        /// result of checkUpdate.
        /// </summary>
        _AALCameraOrthographicSizeController _m_osOrthogrphicSizeController;
        public _AALCameraOrthographicSizeController OrthogrphicSizeController
        {
            get
            {
                return _m_osOrthogrphicSizeController;
            }
        }

        /// <summary>
        /// Default controllers owned here; setCamera and the set, change and scale calls modify
        /// their size in place rather than creating new ones.
        /// </summary>
        ALCameraOrthographicSizeControllerStaticValue _m_svOrthographicSizeDefaultStateObj = new ALCameraOrthographicSizeControllerStaticValue(1);
        /// <summary>
        /// Scratch value shared by frameCheck and ScaleOrthographicSize.
        /// </summary>
        float _m_tempOrthogrphicSize;

        const float DefFieldOfView = 20;
        float _m_fPreFieldOfView;
        ALCameraFieldOfViewControllerStaticValue _m_svFieldOfViewDefaultStateObj = new ALCameraFieldOfViewControllerStaticValue(1);
        float _m_tempFieldOfView;
        /// <summary>
        /// Protected, so outside code goes through instance.
        /// </summary>
        protected WCGCameraController()
        {

        }

        /// <summary>
        /// The next frameCheck applies the other mode's controller only if its size differs from
        /// the last one applied in that mode or it is not yet inited.
        /// </summary>
        public void SetIsOrthogrphicSize(bool _isOrthogrphicSize)
        {
            isOrthogrphicSize = _isOrthogrphicSize;
        }

        //保证调用顺序
        //mainController
        //orthogrphicSize
        public void frameCheck()
        {
            base.frameCheck();

            // Only the branch matching the current mode runs; the other mode's controller keeps
            // its value but is not applied.
            if(_m_osOrthogrphicSizeController != null && isOrthogrphicSize)
            {
                // A non-null result replaces the current controller; null keeps it.
                _AALCameraOrthographicSizeController tempos = _m_osOrthogrphicSizeController.checkUpdate();
                if(tempos != null)
                {
                    _m_osOrthogrphicSizeController = tempos;
                }

                _m_tempOrthogrphicSize = _m_osOrthogrphicSizeController.orthographicSize;
                // An inited controller with an unchanged size returns from the whole method; a
                // newly installed controller is applied once even at the same size, because
                // isInited is still false.
                if (_m_tempOrthogrphicSize == _m_fPreOrthogrphicSize && _m_osOrthogrphicSizeController.isInited)
                    return;

                _m_osOrthogrphicSizeController.setInited();
                _setViewSize(_m_tempOrthogrphicSize);
                // The size is applied before onViewChange, since the ground footprint depends on
                // the new projection.
                onViewChange();
                _m_fPreOrthogrphicSize = _m_tempOrthogrphicSize;
            }


            if (fieldOfViewController != null && !isOrthogrphicSize)
            {
                _m_tempFieldOfView = fieldOfViewController.fieldOfView;
                // Same skip rule as the orthographic branch, keyed on fieldOfViewController.
                if (_m_tempFieldOfView == _m_fPreFieldOfView && fieldOfViewController.isInited)
                    return;

                fieldOfViewController.setInited();
                _setViewSize(_m_tempFieldOfView);
                onViewChange();
                _m_fPreFieldOfView = _m_tempFieldOfView;
            }
        }

        public void setCamera(WCGCameraSettingInfo _settingInfo)
        {
            // A null settings object changes nothing.
            if (_settingInfo == null)
                return;

            // Without a camera, projection mode, clip planes and isOrthogrphicSize are left as
            // they were, but the sizes and controllers below are still installed.
            if (null != controlCamera)
            {
                isOrthogrphicSize = _settingInfo.isOrthographic;
                controlCamera.orthographic = _settingInfo.isOrthographic;
                // A clipping value of 0 keeps the existing plane, e.g. clippingNear 0 with
                // clippingFar 500 changes only the far plane.
                if (_settingInfo.clippingNear != 0)
                {
                    controlCamera.nearClipPlane = _settingInfo.clippingNear;
                }

                if (_settingInfo.clippingFar != 0)
                {
                    controlCamera.farClipPlane = _settingInfo.clippingFar;
                }
                // Child cameras get the same projection and clip planes as the parent.
                var childCameras = controlCamera.transform.GetComponentsInChildren<Camera>();
                if (childCameras != null)
                {
                    for (int i = 0; i < childCameras.Length; ++i)
                    {
                        childCameras[i].orthographic = _settingInfo.isOrthographic;

                        if (_settingInfo.clippingNear != 0)
                        {
                            childCameras[i].nearClipPlane = _settingInfo.clippingNear;
                        }

                        if (_settingInfo.clippingFar != 0)
                        {
                            childCameras[i].farClipPlane = _settingInfo.clippingFar;
                        }
                    }
                }
            }

            // Both defaults get their sizes and are installed regardless of mode, so a later mode
            // switch finds a controller ready.
            _m_svOrthographicSizeDefaultStateObj.setSize(_settingInfo.orthographicSize);
            _m_svFieldOfViewDefaultStateObj.setSize(_settingInfo.cameraFieldOfView);

            // Installing these replaces position, focus and both size controllers, discarding any
            // running transition.
            setCameraPosController(new ALCameraPosControllerStaticPos(_settingInfo.cameraPosition),false);
            setCameraFocusController(new ALCameraFocusControllerStaticPos(_settingInfo.cameraFocusPosition));
            setCameraFieldOfViewController(_m_svFieldOfViewDefaultStateObj);
            setCameraOrthogrphicSizeController(_m_svOrthographicSizeDefaultStateObj);
        }

        public void chgView(float _deltaSize)
        {
            // _deltaSize is added unclamped, in the units of the active mode.
            if (isOrthogrphicSize)
            {
                chgOrthographicSize(_deltaSize);
            }
            else
            {
                chgFieldOfView(_deltaSize);
            }
        }

        /// <summary>
        /// The limits are orthographic sizes (2..8 by default); in field-of-view mode they are scaled
        /// by DefFieldOfView / DefOrthographicSize, so the defaults allow about 6.7..26.7 degrees.
        /// </summary>
        public void setView(float _size, float _minSize = 2, float _maxSize = 8)
        {
            if (isOrthogrphicSize)
            {
                setOrthographicSize(_size, _minSize, _maxSize);
            }
            else
            {
                setFieldOfView(_size, _minSize * DefFieldOfView / DefOrthographicSize, _maxSize * DefFieldOfView / DefOrthographicSize);
            }
        }

        /// <summary>
        /// Multiplies the current size; in field-of-view mode the limits are converted as in
        /// setView, e.g. the default 8 becomes 8 * 20 / 6, about 26.7 degrees.
        /// </summary>
        public void ScaleView(float _scale, float _minSize = 2, float _maxSize = 8)
        {
            if (isOrthogrphicSize)
            {
                ScaleOrthographicSize(_scale, _minSize, _maxSize);
            }
            else
            {
                ScaleFieldOfView(_scale, _minSize * DefFieldOfView / DefOrthographicSize, _maxSize * DefFieldOfView / DefOrthographicSize);
            }
        }

        public void setCameraOrthogrphicSizeController(_AALCameraOrthographicSizeController _controller)
        {
            _m_osOrthogrphicSizeController = _controller;
        }

        public void chgCameraOrthogrphicSizeTransMoveTo(float _delta, float _totalTime, float _accTime)
        {
            // The target is the current size plus _delta at priority 1 and is not clamped, e.g.
            // size 6 with _delta -2 moves toward 4 over _totalTime.
            setCameraOrthogrphicSizeTransMoveTo(1, _m_osOrthogrphicSizeController.orthographicSize + _delta, _totalTime, _accTime);
        }

        public void setCameraOrthogrphicSizeTransMoveTo(int _priority, float _targetFieldOfView, float _totalTime, float _accTime)
        {
            // Needs an installed orthographic-size controller, since its current size and change
            // speed seed the transition; the new controller replaces the default until checkUpdate
            // returns another.
            setCameraOrthogrphicSizeController(new ALCameraOrthographicSizeControllerTransMove(_priority, _m_osOrthogrphicSizeController.orthographicSize, _targetFieldOfView, _m_osOrthogrphicSizeController.orthographicSizeChgSpeed, _totalTime, _accTime));
        }

        public void setCameraOrthogrphicSizeTimingTransMoveTo(int _priority, float _stayFieldOfView, float _totalTime, float _accTime, float _stayTime, float _fallbackTotalTime, float _fallbackAccTime)
        {
            // The current size is passed both as the start value and again next to the fallback
            // timings.
            setCameraOrthogrphicSizeController(new ALCameraOrthographicSizeControllerTimingTransMove(_priority, _m_osOrthogrphicSizeController.orthographicSize, _stayFieldOfView, _m_osOrthogrphicSizeController.orthographicSizeChgSpeed, _totalTime, _accTime, _stayTime, _m_osOrthogrphicSizeController.orthographicSize, _fallbackTotalTime, _fallbackAccTime));
        }

        public void chgOrthographicSize(float _deltaSize)
        {
            if (controlCamera == null)
                return;

            if (_m_osOrthogrphicSizeController == null)
                return;

            // Adds to the default object's size with no clamp and without reinstalling it, so
            // while a transition is active the change only shows once the default is installed
            // again.
            _m_svOrthographicSizeDefaultStateObj.setSize(_m_svOrthographicSizeDefaultStateObj.orthographicSize + _deltaSize);
        }

        public void setOrthographicSize(float _size, float _minSize = 2, float _maxSize = 8)
        {
            if (controlCamera == null)
                return;

            if (_m_osOrthogrphicSizeController == null)
                return;

            // With the default limits, 10 becomes 8 and 1 becomes 2.
            _size = Mathf.Clamp(_size, _minSize, _maxSize);
            // A running transition is dropped in favour of the default controller, so the set size
            // is what frameCheck applies.
            if (_m_osOrthogrphicSizeController != _m_svOrthographicSizeDefaultStateObj)
            {
                setCameraOrthogrphicSizeController(_m_svOrthographicSizeDefaultStateObj);
            }

            _m_svOrthographicSizeDefaultStateObj.setSize(_size);
        }

        public void ScaleOrthographicSize(float _scale, float _minSize = 2, float _maxSize = 8)
        {
            if (controlCamera == null)
                return;

            if (_m_osOrthogrphicSizeController == null)
                return;

            // Scales the size of whichever controller is active, including a transition midway,
            // e.g. 6 * 0.5 = 3, while 6 * 2 = 12 clamps to 8.
            _m_tempOrthogrphicSize = _m_osOrthogrphicSizeController.orthographicSize;
            _m_tempOrthogrphicSize *= _scale;
            _m_tempOrthogrphicSize = Mathf.Clamp(_m_tempOrthogrphicSize, _minSize, _maxSize);

            if (_m_osOrthogrphicSizeController != _m_svOrthographicSizeDefaultStateObj)
            {
                setCameraOrthogrphicSizeController(_m_svOrthographicSizeDefaultStateObj);
            }

            _m_svOrthographicSizeDefaultStateObj.setSize(_m_tempOrthogrphicSize);
        }

        public void chgCameraFieldOfViewTransMoveTo(float _delta, float _totalTime, float _accTime)
        {
            // The target is the current field of view plus _delta at priority 1;
            // fieldOfViewController must be set.
            setCameraFieldOfViewTransMoveTo(1, fieldOfViewController.fieldOfView + _delta, _totalTime, _accTime);
        }

        public void chgFieldOfView(float _deltaSize)
        {
            if (controlCamera == null)
                return;

            if (fieldOfViewController == null)
                return;

            // Same unclamped change as chgOrthographicSize, without switching controllers, applied
            // to the field-of-view default.
            _m_svFieldOfViewDefaultStateObj.setSize(_m_svFieldOfViewDefaultStateObj.fieldOfView + _deltaSize);
        }

        public void setFieldOfView(float _size, float _minSize = 2 * DefFieldOfView / DefOrthographicSize, float _maxSize = 8 * DefFieldOfView / DefOrthographicSize)
        {
            if (controlCamera == null)
                return;

            if (fieldOfViewController == null)
                return;

            // Clamps and, as in setOrthographicSize, switches back to the default controller
            // before storing the size.
            _size = Mathf.Clamp(_size, _minSize, _maxSize);
            if (fieldOfViewController != _m_svFieldOfViewDefaultStateObj)
            {
                setCameraFieldOfViewController(_m_svFieldOfViewDefaultStateObj);
            }

            _m_svFieldOfViewDefaultStateObj.setSize(_size);
        }

        public void ScaleFieldOfView(float _scale, float _minSize = 2 * DefFieldOfView / DefOrthographicSize, float _maxSize = 8 * DefFieldOfView / DefOrthographicSize)
        {
            if (controlCamera == null)
                return;

            if (fieldOfViewController == null)
                return;

            _m_tempFieldOfView = fieldOfViewController.fieldOfView;
            _m_tempFieldOfView *= _scale;
            // 20 * 0.5 = 10 stays within the default 6.7..26.7 range, while 20 * 2 = 40 clamps to
            // about 26.7.
            _m_tempFieldOfView = Mathf.Clamp(_m_tempFieldOfView, _minSize, _maxSize);

            if (fieldOfViewController != _m_svFieldOfViewDefaultStateObj)
            {
                setCameraFieldOfViewController(_m_svFieldOfViewDefaultStateObj);
            }

            _m_svFieldOfViewDefaultStateObj.setSize(_m_tempFieldOfView);
        }



        /// <summary>
        /// Ground-plane width and depth of the visible area, filled by onViewChange.
        /// </summary>
        Vector2 _m_vScreenWordSize = Vector2.zero;
        /// <summary>
        /// Half of the bottom screen edge and half of the right screen edge, as world vectors on
        /// the ground plane.
        /// </summary>
        Vector3 _m_vScreenXHalfForward = Vector2.zero;
        Vector3 _m_vScreenZHalfForward = Vector2.zero;
        /// <summary>
        /// Projects three screen points onto the plane y = 0, using Unity's bottom-left screen
        /// origin and the full canvas pixel rect: bottom-left (0,0), bottom-right (width,0) and
        /// top-right (width,height).
        /// </summary>
        public void onViewChange()
        {
            var screenSize = Vector2.zero;

            //                  leftDown
            //         screeenX
            //beginPos---------------------->
            //         _       _       _
            //screeenY |       |       |
            //         -       -       -
            //         _       _       _
            //         |       |       |
            //         -       -       -
            //         _       _       _
            //         |       |       |
            //         -       -       -
            // 
            //
            screenSize.Set(0, 0);
            var beginPos = _getGroundPos(screenSize);
            // Without a full canvas all three points are the same corner, so both sizes and both
            // half vectors become zero.
            if (_AALMonoMain.instance.fullCanvas != null)
            {
                var canvasrect = _AALMonoMain.instance.fullCanvas.pixelRect;
                screenSize.Set(canvasrect.width, 0);
            }
            var screeenX = _getGroundPos(screenSize);

            if (_AALMonoMain.instance.fullCanvas != null)
            {
                var canvasrect = _AALMonoMain.instance.fullCanvas.pixelRect;
                screenSize.Set(canvasrect.width, canvasrect.height);
            }
            var screeenY = _getGroundPos(screenSize);

            _m_vScreenWordSize.x = (screeenX - beginPos).magnitude;
            _m_vScreenWordSize.y = (screeenY - screeenX).magnitude;

            _m_vScreenXHalfForward = (screeenX - beginPos) * 0.5f;
            _m_vScreenZHalfForward = (screeenY - screeenX) * 0.5f;
        }

        Vector2 _m_vTmpLeftDownScreenPos = Vector2.zero;
        Vector2 _m_vTmpTilingX = Vector2.zero;
        Vector2 _m_vTmpTilingZ = Vector2.zero;
        Vector2 _m_vTmpUv = Vector2.zero;

        protected Vector3 _getGroundPos(Vector2 _uiPos)
        {
            Ray ray = controlCamera.ScreenPointToRay(_uiPos);
            var tempForward = controlCamera.transform.forward;
            Vector3 forward = tempForward.normalized;
            Vector3 oriPos = ray.GetPoint(0);

            // Slides the ray origin along the camera forward until y reaches 0: with origin y 10
            // and forward y -0.5 the factor is 10 / -0.5 = -20, and subtracting -20 * forward
            // lands at y 10 - 10 = 0. A forward with y 0 divides by zero.
            return oriPos - (oriPos.y / forward.y * forward);
        }

        protected void _setViewSize(float _viewSize)
        {
            if (controlCamera == null)
                return;

            if (isOrthogrphicSize)
            {
                controlCamera.orthographicSize = _viewSize;
                var childCameras = controlCamera.transform.GetComponentsInChildren<Camera>();
                if (childCameras != null)
                {
                    for (int i = 0; i < childCameras.Length; ++i)
                    {
                        childCameras[i].orthographicSize = _viewSize;
                    }
                }

                // Uses float division: size 3 gives 2, size 1 gives 6 clamped to 5, and size 12
                // gives 0.5; size 0 gives infinity, which also clamps to 5.
                _m_fInverseProportion = Mathf.Clamp(DefOrthographicSize / _viewSize, 0, 5);
            }
            else
            {
                controlCamera.fieldOfView = _viewSize;
                var childCameras = controlCamera.transform.GetComponentsInChildren<Camera>();
                if (childCameras != null)
                {
                    for (int i = 0; i < childCameras.Length; ++i)
                    {
                        childCameras[i].fieldOfView = _viewSize;
                    }
                }

                // Same ratio against 20 degrees, e.g. 40 degrees gives 0.5.
                _m_fInverseProportion = Mathf.Clamp(DefFieldOfView / _viewSize, 0, 5);
            }
        }


        /// <summary>
        /// Last applied state. It starts true, matching a rendering camera, so a first call with
        /// true returns without touching the mask.
        /// </summary>
        bool _m_oldValue = true;
        public void SetMainCameraEnabled(bool _enable)
        {
            // Nothing happens when the requested state is already recorded.
            if(_m_oldValue == _enable)
            {
                return;
            }
            Camera mainCamera = controlCamera;
            // Without a camera the state is not recorded, so the next call tries again.
            if (mainCamera == null)
            {
                return;
            }
            if (_enable)
            {
                // Enabling restores CameraCullingMask; disabling sets the mask to 0, which
                // MainCameraEnable reports as off.
                mainCamera.cullingMask = CameraCullingMask;
            }
            else
            {
                mainCamera.cullingMask = 0;
            }
            _m_oldValue = _enable;
        }
    }
}
