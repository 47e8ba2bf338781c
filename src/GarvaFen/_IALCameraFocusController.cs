namespace GarvaFen
{
    /// <summary>
    /// 摄像机焦点控制器接口
    /// </summary>
    public interface _IALCameraFocusController
    {
        /// <summary>
        /// 检查更新，返回需要切换到的控制器，不切换时返回空
        /// </summary>
        _IALCameraFocusController checkUpdate();

        /// <summary>
        /// 摄像机当前焦点
        /// </summary>
        UnityEngine.Vector3 focusPos { get; }
    }
}
