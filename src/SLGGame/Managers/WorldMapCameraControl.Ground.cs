/*
 * Exposes the ground point that RecordBegin saved at the last press, so a click can be resolved to
 * a map cell.
 */
using UnityEngine;

namespace SLGGame
{
    public partial class WorldMapCameraControl
    {
        /// <summary>
        /// 最近一次按下处的地面点（XY 平面）
        /// </summary>
        public Vector3 beginGround
        {
            get { return _m_vBeginGround; }
        }
    }
}
