using System;

namespace GarvaFen
{
    /// <summary>
    /// 生物动作信息
    /// </summary>
    [Serializable]
    public class ALSOCreatureActionInfo
    {
        /// <summary>
        /// 动作名称
        /// </summary>
        public string actionName;
        /// <summary>
        /// 动作时长(秒，速度为1时)
        /// </summary>
        public float actionTime;
        /// <summary>
        /// 动作进行中是否可被其它状态替换
        /// </summary>
        public bool canBlend;
    }
}
