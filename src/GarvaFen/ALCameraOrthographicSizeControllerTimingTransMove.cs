/*
 * Runs a four-state sequence driven by repeated checkUpdate calls. FIRST_MOVE fades toward the
 * stay size, STAY holds it for _m_fStayTime real seconds, and RESET fades from the stay size to
 * the fallback size. DONE then hands back a fixed-size controller at the fallback size. One fade
 * controller serves both fades, because its variables are reset for the return. Timing uses
 * Time.realtimeSinceStartup, so it ignores the time scale.
 */
using UnityEngine;

namespace GarvaFen
{
    /// <summary>
    /// 定时往返的正交尺寸控制器
    /// 先渐变到停留尺寸，停留指定时间后渐变回退回尺寸，结束后切换为固定尺寸
    /// </summary>
    public class ALCameraOrthographicSizeControllerTimingTransMove : _AALCameraOrthographicSizeController
    {
        private int _m_iPriority;
        private EALCameraTimingTransMoveState _m_eState;
        private ALRealTimeFloatFadeController _m_fcSizeController;
        private float _m_fStayTime;
        /// <summary>
        /// Set when the first fade is seen to be done. For example, if that happens at real time
        /// 10.0 with a 2-second stay, the return fade starts on the first check at or after 12.0.
        /// </summary>
        private float _m_fStayEndTime;
        private float _m_fFallbackSize;
        private float _m_fFallbackTotalTime;
        private float _m_fFallbackAccTime;

        public ALCameraOrthographicSizeControllerTimingTransMove(int _priority, float _startSize, float _staySize, float _srcChgSpeed, float _totalTime, float _firstAccSpeedTime,
            float _stayTime, float _fallbackSize, float _fallbackTotalTime, float _fallbackAccTime)
        {
            _m_iPriority = _priority;
            _m_fStayTime = _stayTime;
            _m_fFallbackSize = _fallbackSize;
            _m_fFallbackTotalTime = _fallbackTotalTime;
            _m_fFallbackAccTime = _fallbackAccTime;
            _m_fcSizeController = new ALRealTimeFloatFadeController(_startSize, _staySize, _srcChgSpeed, _totalTime, _firstAccSpeedTime);
            _m_eState = EALCameraTimingTransMoveState.FIRST_MOVE;
        }

        public override float orthographicSize
        {
            get { return _m_fcSizeController.curValue; }
        }

        public override float orthographicSizeChgSpeed
        {
            // Reports zero while holding, whatever speed the fade controller last had.
            get { return _m_eState == EALCameraTimingTransMoveState.STAY ? 0f : _m_fcSizeController.curFadeSpeed; }
        }

        public override _AALCameraOrthographicSizeController checkUpdate()
        {
            switch (_m_eState)
            {
                case EALCameraTimingTransMoveState.FIRST_MOVE:
                    if (_m_fcSizeController.isDone)
                    {
                        _m_eState = EALCameraTimingTransMoveState.STAY;
                        // The stay is counted from the check that notices the fade has ended, so
                        // infrequent checks make the whole sequence longer.
                        _m_fStayEndTime = Time.realtimeSinceStartup + _m_fStayTime;
                    }
                    break;
                case EALCameraTimingTransMoveState.STAY:
                    if (Time.realtimeSinceStartup >= _m_fStayEndTime)
                    {
                        // The way back starts at rest from the stay size.
                        _m_fcSizeController.resetVariables(_m_fcSizeController.targetValue, _m_fFallbackSize, 0f, _m_fFallbackTotalTime, _m_fFallbackAccTime);
                        _m_eState = EALCameraTimingTransMoveState.RESET;
                    }
                    break;
                case EALCameraTimingTransMoveState.RESET:
                    if (_m_fcSizeController.isDone)
                    {
                        _m_eState = EALCameraTimingTransMoveState.DONE;
                        // The replacement is returned once; in DONE every later call returns null.
                        return new ALCameraOrthographicSizeControllerStaticValue(_m_fFallbackSize);
                    }
                    break;
            }
            return null;
        }
    }
}
