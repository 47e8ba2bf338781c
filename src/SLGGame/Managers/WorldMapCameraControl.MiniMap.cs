/*
 * Pinch-zooms the mini map, using the pinch baseline fields and frame counter that ScaleCamera
 * also uses.
 */
using UnityEngine;

namespace SLGGame
{
    public partial class WorldMapCameraControl
    {
        /// <summary>
        /// 双指缩放小地图（之后的拖动不移动大地图）
        /// </summary>
        public void ScaleMiniMap(MouseOrTouch _touch1, MouseOrTouch _touch2)
        {
            // Setting afterMiniMap stops the next drag from also panning the world map; onDragEnd
            // clears it.
            afterMiniMap = true;
            float _t_dist = Vector2.Distance(_touch1.pos, _touch2.pos);
            // The first frame of a new pinch, or a zero distance, only records the starting
            // distance and scale, so nothing jumps.
            if (_isNewPinch() || _m_fPinchBegin <= 0f || _t_dist <= 0f)
            {
                _m_fPinchBegin = _t_dist;
                _m_fSizeBegin = MiniWorldMapMgr.instance.miniMapScale;
                return;
            }
            // 两指距离变大时放大小地图
            MiniWorldMapMgr.instance.SetScale(_m_fSizeBegin * _t_dist / _m_fPinchBegin);
        }
    }
}
