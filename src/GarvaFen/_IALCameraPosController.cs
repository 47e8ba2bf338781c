namespace GarvaFen
{
    /// <summary>
    /// 摄像机位置控制器接口
    /// </summary>
    public interface _IALCameraPosController
    {
        /// <summary>
        /// 检查更新，返回需要切换到的控制器，不切换时返回空
        /// </summary>
        _IALCameraPosController checkUpdate();

        /// <summary>
        /// 摄像机当前位置
        /// </summary>
        UnityEngine.Vector3 cameraPos { get; }

        /// <summary>
        /// 摄像机移动当前速度
        /// </summary>
        UnityEngine.Vector3 cameraMoveSpeed { get; }

        /// <summary>
        /// 摄像机移动目标位置
        /// </summary>
        UnityEngine.Vector3 cameraTargetPos { get; }

        /// <summary>
        /// 是否移动中
        /// </summary>
        bool isMoving { get; }

        /// <summary>
        /// 控制器优先级
        /// </summary>
        int priority { get; }
    }
}
