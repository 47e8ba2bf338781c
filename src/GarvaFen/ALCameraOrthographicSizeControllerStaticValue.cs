/*
 * Reports a fixed orthographic size with zero change speed until setSize changes it. checkUpdate
 * returns null, so this controller never replaces itself; the transition controllers hand over to
 * it as their end state.
 */
namespace GarvaFen
{
    /// <summary>
    /// 固定正交尺寸的控制器，尺寸可直接修改
    /// </summary>
    public class ALCameraOrthographicSizeControllerStaticValue : _AALCameraOrthographicSizeController
    {
        private float _m_fSize;

        public ALCameraOrthographicSizeControllerStaticValue(float _size)
        {
            _m_fSize = _size;
        }

        public override float orthographicSize
        {
            get { return _m_fSize; }
        }

        public override float orthographicSizeChgSpeed
        {
            get { return 0f; }
        }

        public override _AALCameraOrthographicSizeController checkUpdate()
        {
            return null;
        }

        /// <summary>
        /// 设置正交尺寸
        /// </summary>
        public void setSize(float _size)
        {
            _m_fSize = _size;
        }
    }
}
