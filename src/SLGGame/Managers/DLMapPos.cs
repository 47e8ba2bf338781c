/*
 * Grid cell coordinate pair; the Vector2 constructor truncates toward zero, so (2.7, -0.5) becomes
 * (2, 0).
 */
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 地图格子坐标：x 为行方向，z 为列方向（世界地图上即坐标的 x、y）
    /// </summary>
    public struct DLMapPos
    {
        public int x;
        public int z;

        public DLMapPos(int _x, int _z)
        {
            x = _x;
            z = _z;
        }

        public DLMapPos(Vector2 _pos)
        {
            x = (int)_pos.x;
            z = (int)_pos.y;
        }
    }
}
