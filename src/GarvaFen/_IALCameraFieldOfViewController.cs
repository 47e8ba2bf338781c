namespace GarvaFen
{
    /// <summary>
    /// 摄像机视角控制器接口
    /// </summary>
    public interface _IALCameraFieldOfViewController
    {
        /// <summary>
        /// 当前视角
        /// </summary>
        float fieldOfView { get; }

        /// <summary>
        /// 是否已应用到摄像机
        /// </summary>
        bool isInited { get; }

        /// <summary>
        /// 设置已应用到摄像机
        /// </summary>
        void setInited();
    }
}
