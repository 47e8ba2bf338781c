using System;

namespace GarvaFen
{
    /// <summary>
    /// 动画事件基类，在动画播放到指定时间时处理
    /// </summary>
    [Serializable]
    public abstract class _AALSOBaseEvent
    {
        /// <summary>
        /// 事件在动画中的时间(秒)
        /// </summary>
        public float eventTime;

        /// <summary>
        /// 处理事件
        /// </summary>
        public abstract void dealEvent(_AALBasicCreatureControl _creatureControl);
    }
}
