/*
 * Tracks one animation play from its start time and a speed factor, and reports scaled elapsed
 * time and whether the set length is reached.
 */
using UnityEngine;

namespace GarvaFen
{
    /// <summary>
    /// 生物的一次动画播放
    /// </summary>
    public class ALCreatureAnimationSession
    {
        private string _m_sAnimationName;
        private float _m_fSpeed;
        private float _m_fLength;
        private float _m_fStartTime;

        public ALCreatureAnimationSession(string _animationName, float _length, float _speed)
        {
            _m_sAnimationName = _animationName;
            _m_fLength = _length;
            _m_fSpeed = _speed;
            // The start is taken at construction in scaled game time, so the session counts from
            // when it is created and pauses when time scale is zero.
            _m_fStartTime = Time.time;
        }

        /// <summary>
        /// 动画名称
        /// </summary>
        public string animationName
        {
            get { return _m_sAnimationName; }
        }

        /// <summary>
        /// 已播放的动画时间
        /// </summary>
        public float playTime
        {
            // Example: created at 10.0, read at 10.5 with speed 2, this gives 1.0.
            get { return (Time.time - _m_fStartTime) * _m_fSpeed; }
        }

        /// <summary>
        /// 是否播放完成
        /// </summary>
        public bool isDone
        {
            // With length 1.0 the example above is done. A speed of 0 keeps playTime at 0, so the
            // session is done only when length is 0 or less.
            get { return playTime >= _m_fLength; }
        }
    }
}
