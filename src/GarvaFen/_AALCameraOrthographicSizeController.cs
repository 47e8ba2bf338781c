/*
 * Abstract camera orthographic-size controller: subclasses report the current size and its rate of
 * change, and checkUpdate returns the controller to switch to, or null to keep this one. The
 * inited flag starts false and setInited only sets it; nothing here clears it.
 */
namespace GarvaFen
{
    /// <summary>
    /// 摄像机正交尺寸控制器基类
    /// </summary>
    public abstract class _AALCameraOrthographicSizeController
    {
        private bool _m_bIsInited;

        protected _AALCameraOrthographicSizeController()
        {
            _m_bIsInited = false;
        }

        /// <summary>
        /// 当前正交尺寸
        /// </summary>
        public abstract float orthographicSize { get; }

        /// <summary>
        /// 正交尺寸当前变化速度
        /// </summary>
        public abstract float orthographicSizeChgSpeed { get; }

        /// <summary>
        /// 是否已应用到摄像机
        /// </summary>
        public bool isInited
        {
            get { return _m_bIsInited; }
        }

        /// <summary>
        /// 设置已应用到摄像机
        /// </summary>
        public void setInited()
        {
            _m_bIsInited = true;
        }

        /// <summary>
        /// 检查更新，返回需要切换到的控制器，不切换时返回空
        /// </summary>
        public abstract _AALCameraOrthographicSizeController checkUpdate();
    }
}
