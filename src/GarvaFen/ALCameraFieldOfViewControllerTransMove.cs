/*
 * Reports the current value of an ALRealTimeFloatFadeController built from the start value, target
 * value, starting speed, total time and acceleration time, so fieldOfView changes as that fade
 * advances. The isInited flag starts false and only setInited raises it. The priority is stored
 * with the controller.
 */
namespace GarvaFen
{
    /// <summary>
    /// 向指定视角渐变的视角控制器，结束后停在目标视角
    /// </summary>
    public class ALCameraFieldOfViewControllerTransMove : _IALCameraFieldOfViewController
    {
        private int _m_iPriority;
        private ALRealTimeFloatFadeController _m_fcFieldOfViewController;
        private bool _m_bIsInited;

        public ALCameraFieldOfViewControllerTransMove(int _priority, float _startFieldOfView, float _targetFieldOfView, float _srcChgSpeed, float _totalTime, float _firstAccSpeedTime)
        {
            _m_iPriority = _priority;
            _m_fcFieldOfViewController = new ALRealTimeFloatFadeController(_startFieldOfView, _targetFieldOfView, _srcChgSpeed, _totalTime, _firstAccSpeedTime);
            _m_bIsInited = false;
        }

        public float fieldOfView
        {
            get { return _m_fcFieldOfViewController.curValue; }
        }

        public bool isInited
        {
            get { return _m_bIsInited; }
        }

        public void setInited()
        {
            _m_bIsInited = true;
        }
    }
}
