/*
 * Holds one animation clip's sprite frames and frame interval for pooled reuse, with the frame
 * count cached when the list is assigned.
 */
using System.Collections.Generic;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 动作片段的池化类。
    /// </summary>
    public class WCGAnimationClip
    {
        List<Sprite> _l_frames;
        /// <summary>
        /// 创建Animation时的帧间隔。
        /// </summary>
        private float _f_frameTime;

        private int _l_framesCount;

        /// <summary>
        /// 获取帧动画中第几帧的精灵。
        /// </summary>
        public Sprite getSprite(int _idx)
        {
            // Returns null when no frames are set or the index is past the end.
            if (Object.ReferenceEquals(null, _l_frames) || _idx >= _l_frames.Count)
                return null;

            return _l_frames[_idx];
        }

        public float FrameTime
        {
            get
            {
                return _f_frameTime;
            }
            set
            {
                _f_frameTime = value;
            }
        }

        public int FramesCount
        {
            get
            {
                return _l_framesCount;
            }
        }

        public List<Sprite> Frames
        {
            get
            {
                return _l_frames;
            }
            set
            {
                _l_frames = value;
                // The count is taken at assignment, so adding to or removing from the same list
                // later does not change FramesCount.
                _l_framesCount = (null != value) ? value.Count : 0;
            }
        }
    }
}
