/*
 * Drives world map panning by pinning the pressed map point under the finger. RecordBegin saves
 * the camera position and the ground point, ChangeMousePos moves the camera from that saved
 * position each frame, and onDragEnd asks the world map to refresh if a map drag was recorded. The
 * afterMiniMap flag, set by mini map gestures, blocks one drag and is cleared on drag end or
 * Clear. Ground points are taken on the z = 0 plane.
 */
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 世界地图镜头：拖动（按下时记录起点，之后让按下处的地图点一直跟着手指）、平移到坐标；
    /// 镜头每次移动后通知世界地图刷新周围的格子（setPosWihtOutRefreshMove 除外）
    /// </summary>
    public partial class WorldMapCameraControl : MapCameraControl<WorldMapCameraControl>
    {
        /// <summary>刚操作过小地图，下一次拖动不移动大地图</summary>
        public bool afterMiniMap;

        /// <summary>最近一次按下处的屏幕位置（操作小地图时也记录）</summary>
        public Vector2 beginScreenPos { get; private set; }

        /// <summary>
        /// True only between a press that may move the map and the end of its drag.
        /// </summary>
        private bool _m_bRecording;
        /// <summary>
        /// Ground point under the finger at press time; also read by the world map's click
        /// handling.
        /// </summary>
        private Vector3 _m_vBeginGround;
        /// <summary>
        /// Camera position at press time. Every drag frame is computed from this position, so
        /// errors do not build up.
        /// </summary>
        private Vector3 _m_vBeginCameraPos;

        /// <summary>
        /// 按下：记录按下处的地面点；_isMoveMap 为 false 时（操作小地图）不拖动大地图
        /// </summary>
        public void RecordBegin(Vector2 _screenPos, bool _isMoveMap)
        {
            // Stored even when the press is on the mini map.
            beginScreenPos = _screenPos;
            // A press with no camera never starts recording, so later drag calls return early and
            // do not touch a null camera.
            _m_bRecording = _isMoveMap && camera != null;
            if (!_m_bRecording)
                return;
            _m_vBeginCameraPos = camera.transform.position;
            _m_vBeginGround = _screenToGround(_screenPos);
        }

        /// <summary>
        /// 拖动到 _screenPos
        /// </summary>
        public void ChangeMousePos(Vector2 _screenPos)
        {
            if (!_m_bRecording || isDragLocked || afterMiniMap)
                return;
            // 地面点按拖动开始时的镜头位置求出，镜头再平移使起点回到手指下
            camera.transform.position = _m_vBeginCameraPos;
            Vector3 _t_now = _screenToGround(_screenPos);
            // If the press hit ground (10, 5) and the finger now sits over (8, 5), the camera
            // moves +2 in x, which puts (10, 5) back under the finger. The ground points have z 0,
            // so the camera keeps its depth.
            camera.transform.position = _m_vBeginCameraPos + (_m_vBeginGround - _t_now);
        }

        public void onDragEnd()
        {
            // Read before the flags are reset: a refresh is only asked for after a recorded map
            // drag that was not blocked by the mini map.
            bool _t_moved = _m_bRecording && !afterMiniMap;
            _m_bRecording = false;
            // Clearing afterMiniMap here means the mini map blocks only the one drag that followed
            // it.
            afterMiniMap = false;
            if (_t_moved)
                WorldMapMgr.instance.RefreshPointAndFouceTip(true);
        }

        /// <summary>
        /// 屏幕中心对着的地图上的点（XY 平面）
        /// </summary>
        public Vector3 GetCentreGround()
        {
            if (camera == null)
                return Vector3.zero;
            // Half the screen size in pixels, converted with the same ground projection used for
            // dragging.
            return _screenToGround(new Vector2(Screen.width / 2f, Screen.height / 2f));
        }

        /// <summary>
        /// 地图上的点 _ground 在屏幕内
        /// </summary>
        public bool IsInScreen(Vector3 _ground)
        {
            if (camera == null)
                return false;
            Vector3 _t_pos = camera.WorldToScreenPoint(_ground);
            // Edges count as inside. Only x and y are tested, not depth.
            return _t_pos.x >= 0f && _t_pos.x <= Screen.width && _t_pos.y >= 0f && _t_pos.y <= Screen.height;
        }

        /// <summary>
        /// 镜头对准 _worldPos，不刷新地图（跟随行军时）
        /// </summary>
        public void setPosWihtOutRefreshMove(Vector3 _worldPos)
        {
            // Calls the base camera's setPos directly.
            base.setPos(_worldPos);
        }

        public override void Clear()
        {
            base.Clear();
            // Clearing the flags stops a drag recorded before Clear from moving the camera
            // afterwards.
            _m_bRecording = false;
            afterMiniMap = false;
        }

        /// <summary>
        /// 屏幕点对应的地图上的点（XY 平面）
        /// </summary>
        private Vector3 _screenToGround(Vector2 _screenPos)
        {
            // For an orthographic camera the z passed here does not change x or y. The result is
            // then flattened onto the z = 0 ground plane.
            Vector3 _t_pos = camera.ScreenToWorldPoint(new Vector3(_screenPos.x, _screenPos.y, 0f));
            return new Vector3(_t_pos.x, _t_pos.y, 0f);
        }
    }
}
