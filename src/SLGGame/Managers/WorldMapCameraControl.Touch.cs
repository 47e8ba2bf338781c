/*
 * Pinch zoom for the world map camera. The first frame of a pinch records the finger distance and
 * the current size, and later frames scale from that baseline. A new pinch is detected by a gap of
 * more than one frame since the last pinch call, and the baseline fields are shared with
 * ScaleMiniMap.
 */
using UnityEngine;

namespace SLGGame
{
    public partial class WorldMapCameraControl
    {
        /// <summary>正交大小的范围</summary>
        private const float MinSize = 4f;
        private const float MaxSize = 12f;
        /// <summary>
        /// Finger distance in pixels when the current pinch began.
        /// </summary>
        private float _m_fPinchBegin;
        /// <summary>
        /// Orthographic size, or mini map scale, when the current pinch began.
        /// </summary>
        private float _m_fSizeBegin;
        /// <summary>上一次双指缩放的帧：隔了帧的缩放是新的一次捏合</summary>
        private int _m_iPinchFrame = -10;

        /// <summary>
        /// 双指缩放大地图：两指距离变大时拉近
        /// </summary>
        public void ScaleCamera(MouseOrTouch _touch1, MouseOrTouch _touch2)
        {
            if (camera == null)
                return;
            float _t_dist = Vector2.Distance(_touch1.pos, _touch2.pos);
            // _isNewPinch runs first on every call, so the frame counter always moves forward,
            // even when another condition sets the baseline.
            if (_isNewPinch() || _m_fPinchBegin <= 0f || _t_dist <= 0f)
            {
                _m_fPinchBegin = _t_dist;
                _m_fSizeBegin = camera.orthographicSize;
                return;
            }
            // Size shrinks as the fingers spread: starting at 8, going from 200 to 400 pixels
            // gives 4. The result is always clamped to between 4 and 12.
            camera.orthographicSize = Mathf.Clamp(_m_fSizeBegin * _m_fPinchBegin / _t_dist, MinSize, MaxSize);
        }

        private bool _isNewPinch()
        {
            // Consecutive frames continue one pinch; a skipped frame starts a new one. The counter
            // starts at -10 so the very first call counts as new.
            bool _t_new = Time.frameCount - _m_iPinchFrame > 1;
            _m_iPinchFrame = Time.frameCount;
            return _t_new;
        }
    }
}
