using UnityEngine;

namespace GarvaFen
{
    /// <summary>
    /// 摄像机附加偏移控制器接口
    /// 注册到ALCameraController后，启用时其偏移叠加到摄像机的位置与焦点上
    /// </summary>
    public interface _IALCameraExtraController
    {
        /// <summary>
        /// 是否启用
        /// </summary>
        bool enable { get; }

        /// <summary>
        /// 叠加到摄像机位置的偏移
        /// </summary>
        Vector3 getExtraPosition();

        /// <summary>
        /// 叠加到摄像机焦点的偏移
        /// </summary>
        Vector3 getExtraFocusPosition();

        /// <summary>
        /// 叠加到位置控制器原始位置的偏移
        /// </summary>
        Vector3 getExtraOriginPosition();

        /// <summary>
        /// 叠加到焦点控制器原始焦点的偏移
        /// </summary>
        Vector3 getExtraOriginFocusPosition();
    }
}
