using System;

namespace GarvaFen
{
    /// <summary>
    /// 生物移动动画信息
    /// </summary>
    [Serializable]
    public class ALSOMoveAnimationInfo : ALSOBaseAnimationInfo
    {
        /// <summary>
        /// 对应的移动状态
        /// </summary>
        public ALCharacterMoveStateType moveState;
        /// <summary>
        /// 动画速度为1时的移动速度
        /// </summary>
        public float moveSpeed;
    }
}
