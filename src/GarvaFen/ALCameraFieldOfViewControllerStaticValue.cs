/*
 * Holds a field of view that stays fixed until setSize changes it, along with an isInited flag
 * that starts false and only setInited raises.
 */
namespace GarvaFen
{
    /// <summary>
    /// 固定视角的控制器，视角可直接修改
    /// </summary>
    public class ALCameraFieldOfViewControllerStaticValue : _IALCameraFieldOfViewController
    {
        private float _m_fFieldOfView;
        private bool _m_bIsInited;

        public ALCameraFieldOfViewControllerStaticValue(float _fieldOfView)
        {
            _m_fFieldOfView = _fieldOfView;
            _m_bIsInited = false;
        }

        public float fieldOfView
        {
            get { return _m_fFieldOfView; }
        }

        public bool isInited
        {
            get { return _m_bIsInited; }
        }

        public void setInited()
        {
            _m_bIsInited = true;
        }

        /// <summary>
        /// 设置视角
        /// </summary>
        public void setSize(float _fieldOfView)
        {
            _m_fFieldOfView = _fieldOfView;
        }
    }
}
