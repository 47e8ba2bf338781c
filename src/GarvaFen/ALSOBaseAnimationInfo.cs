using System;

namespace GarvaFen
{
    /// <summary>
    /// 生物动画信息
    /// </summary>
    [Serializable]
    public class ALSOBaseAnimationInfo
    {
        /// <summary>
        /// 动画名称
        /// </summary>
        public string animationName;
        /// <summary>
        /// 动画时长(秒，速度为1时)
        /// </summary>
        public float animationLength;
    }
}
