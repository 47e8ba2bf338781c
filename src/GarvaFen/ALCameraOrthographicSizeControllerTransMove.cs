/*
 * Reports its size and change speed from a fade controller built from the start size, target size,
 * starting speed, total time and acceleration time. Until the fade reports done, checkUpdate
 * returns null. After that it returns a new fixed-size controller at the target on every call, and
 * that controller takes over when the caller uses the returned value.
 */
namespace GarvaFen
{
    /// <summary>
    /// 向指定正交尺寸渐变的控制器，结束后切换为固定尺寸
    /// </summary>
    public class ALCameraOrthographicSizeControllerTransMove : _AALCameraOrthographicSizeController
    {
        private int _m_iPriority;
        private ALRealTimeFloatFadeController _m_fcSizeController;

        public ALCameraOrthographicSizeControllerTransMove(int _priority, float _startSize, float _targetSize, float _srcChgSpeed, float _totalTime, float _firstAccSpeedTime)
        {
            _m_iPriority = _priority;
            _m_fcSizeController = new ALRealTimeFloatFadeController(_startSize, _targetSize, _srcChgSpeed, _totalTime, _firstAccSpeedTime);
        }

        public override float orthographicSize
        {
            get { return _m_fcSizeController.curValue; }
        }

        public override float orthographicSizeChgSpeed
        {
            get { return _m_fcSizeController.curFadeSpeed; }
        }

        public override _AALCameraOrthographicSizeController checkUpdate()
        {
            if (_m_fcSizeController.isDone)
                return new ALCameraOrthographicSizeControllerStaticValue(_m_fcSizeController.targetValue);
            return null;
        }
    }
}
