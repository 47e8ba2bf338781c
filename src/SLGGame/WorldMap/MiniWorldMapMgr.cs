/*
 * Maps the whole world map onto the minimap image and back, keeps the minimap zoom, and tracks
 * which cell or king city is selected. Both conversions go through one bounding rectangle of the
 * map plane, built by _getMapPlaneRect from WorldMapMgr's projection, so the two stay inverse to
 * each other. Clicks count only between OnEnter and OnQuit. Every change of selection goes through
 * RefreshClickPos, which redraws the minimap window, and GoToClickPos then sends the world camera
 * to whatever is selected.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 小地图：整张世界地图缩小画在小地图界面的图上（图的矩形对应地图平面的外接矩形，格子按世界地图的
    /// 菱形换算），双指缩放（miniMapScale 在 MiniMapMinScale 到 MiniMapMaxScale 之间，改变时发出
    /// UPDATE_MINIMAP_SCALE）。点图上一处选中那个格子，点王城选中王城；前往时世界地图的镜头去选中处。
    /// </summary>
    public class MiniWorldMapMgr : Singleton<MiniWorldMapMgr>
    {
        /// <summary>小地图界面显示中</summary>
        public bool IsEnter { get; private set; }
        /// <summary>小地图的缩放</summary>
        public float miniMapScale { get; private set; }
        /// <summary>选中的格子（王城为它的左下角）</summary>
        public Vector2 clickCoordinate { get; private set; }
        /// <summary>选中的王城（选中的是普通格子时为 null）</summary>
        public WorldCityInfo clickCity { get; private set; }

        public MiniWorldMapMgr()
        {
            miniMapScale = 1f;
        }

        /// <summary>
        /// 小地图界面打开：先选中镜头所在的格子
        /// </summary>
        public void OnEnter()
        {
            IsEnter = true;
            clickCity = null;
            // A city chosen in an earlier session is dropped, and the selection restarts at the
            // cell the camera last centred on.
            clickCoordinate = WorldMapMgr.instance.lastCenterCoordinate;
        }

        public void OnQuit()
        {
            IsEnter = false;
            clickCity = null;
        }

        /// <summary>
        /// 设置缩放（限制在范围内），改变时发出 UPDATE_MINIMAP_SCALE
        /// </summary>
        public void SetScale(float _scale)
        {
            float _t_scale = Mathf.Clamp(_scale, DmConstant.MiniMapMinScale, DmConstant.MiniMapMaxScale);
            // If the maximum were 2, pinches asking for 2.5 and then 3 both clamp to 2, so the
            // second one sends no message.
            if (Mathf.Abs(_t_scale - miniMapScale) < 0.0001f)
                return;
            miniMapScale = _t_scale;
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_MINIMAP_SCALE, miniMapScale);
        }

        #region 坐标换算
        /// <summary>
        /// 地图平面的外接矩形：左下角与大小
        /// </summary>
        private void _getMapPlaneRect(out Vector2 _min, out Vector2 _size)
        {
            // The four grid corners are projected: (0,0) is taken as the left extreme,
            // (MapWidth,MapHeight) as the right, (MapWidth,0) as the bottom and (0,MapHeight) as
            // the top.
            Vector2 _t_left = WorldMapMgr.instance.GetArrayToScreenCoordinates(new Vector2(0, 0));
            Vector2 _t_right = WorldMapMgr.instance.GetArrayToScreenCoordinates(new Vector2(DmConstant.MapWidth, DmConstant.MapHeight));
            Vector2 _t_bottom = WorldMapMgr.instance.GetArrayToScreenCoordinates(new Vector2(DmConstant.MapWidth, 0));
            Vector2 _t_top = WorldMapMgr.instance.GetArrayToScreenCoordinates(new Vector2(0, DmConstant.MapHeight));
            _min = new Vector2(_t_left.x, _t_bottom.y);
            _size = new Vector2(_t_right.x - _t_left.x, _t_top.y - _t_bottom.y);
        }

        /// <summary>
        /// 格子在小地图图上的位置（图的本地坐标，原点为图的中心，_mapSize 为图的大小）
        /// </summary>
        public Vector2 CoordinateToMapPos(Vector2 _coordinate, Vector2 _mapSize)
        {
            Vector2 _t_min, _t_size;
            _getMapPlaneRect(out _t_min, out _t_size);
            Vector2 _t_plane = WorldMapMgr.instance.GetArrayToScreenCoordinates(_coordinate);
            // u and v are the projected point's fraction across the rectangle, from 0 at the left
            // or bottom edge to 1 at the right or top. Subtracting 0.5 moves the origin to the
            // image centre, so on a 400×200 image u 0.75, v 0.25 lands at (100, -50).
            float _t_u = (_t_plane.x - _t_min.x) / _t_size.x;
            float _t_v = (_t_plane.y - _t_min.y) / _t_size.y;
            return new Vector2((_t_u - 0.5f) * _mapSize.x, (_t_v - 0.5f) * _mapSize.y);
        }

        /// <summary>
        /// 小地图图上的位置对应的格子（CoordinateToMapPos 的逆）
        /// </summary>
        public Vector2 MapPosToCoordinate(Vector2 _mapPos, Vector2 _mapSize)
        {
            Vector2 _t_min, _t_size;
            _getMapPlaneRect(out _t_min, out _t_size);
            // A zero image size would divide by zero, so that axis falls back to the centre (0.5).
            // Otherwise this undoes CoordinateToMapPos: (100, -50) on a 400×200 image gives back u
            // 0.75 and v 0.25.
            float _t_u = _mapSize.x == 0f ? 0.5f : _mapPos.x / _mapSize.x + 0.5f;
            float _t_v = _mapSize.y == 0f ? 0.5f : _mapPos.y / _mapSize.y + 0.5f;
            Vector2 _t_plane = new Vector2(_t_min.x + _t_u * _t_size.x, _t_min.y + _t_v * _t_size.y);
            return WorldMapMgr.instance.GetArrayCoordinates(_t_plane);
        }
        #endregion

        #region 选中与前往
        /// <summary>
        /// 点了小地图（WorldMapInputListener 在点按抬起时调用，按下处已由镜头记录）：选中那里的格子
        /// </summary>
        public void OnClick()
        {
            if (!IsEnter)
                return;
            Vector2 _t_coordinate;
            // The camera's recorded press position is used, not the release point, so a short
            // slide before release still picks the cell under the first touch.
            if (!SLGBasicUIWnd<GUIWndMiniMap, GUIMonoMiniMap>.instance.ScreenToCoordinate(WorldMapCameraControl.instance.beginScreenPos, out _t_coordinate))
                return;
            // Points off the diamond still convert to a cell. Anything outside 0 to MapWidth and 0
            // to MapHeight is ignored, and the old selection stays.
            if (_t_coordinate.x < 0 || _t_coordinate.y < 0 || _t_coordinate.x >= DmConstant.MapWidth || _t_coordinate.y >= DmConstant.MapHeight)
                return;
            RefreshClickPos(_t_coordinate);
        }

        /// <summary>
        /// 选中格子 _coordinate
        /// </summary>
        public void RefreshClickPos(Vector2 _coordinate)
        {
            // Clearing the city makes GoToClickPos treat this as a single cell with occupy 1.
            clickCity = null;
            clickCoordinate = _coordinate;
            SLGBasicUIWnd<GUIWndMiniMap, GUIMonoMiniMap>.instance.RefreshClickInfo();
        }

        /// <summary>
        /// 选中王城 _city（小地图上点了它的标记）
        /// </summary>
        public void RefreshClickPos(WorldCityInfo _city)
        {
            if (null == _city)
                return;
            clickCity = _city;
            clickCoordinate = new Vector2(_city.refData.PosX, _city.refData.PosY);
            SLGBasicUIWnd<GUIWndMiniMap, GUIMonoMiniMap>.instance.RefreshClickInfo();
        }

        /// <summary>
        /// 世界地图的镜头去选中处（王城对准它的中心）并选中它
        /// </summary>
        public void GoToClickPos()
        {
            // Occupy gives GoToCoordinate the size of the footprint whose bottom-left cell is
            // clickCoordinate; a plain cell counts as 1.
            int _t_occupy = null != clickCity ? clickCity.refData.Occupy : 1;
            WorldMapMgr.instance.GoToCoordinate(clickCoordinate, true, false, true, _t_occupy);
        }
        #endregion
    }
}
