/*
 * Turns a click on the world map into a selected cell. It reads the ground point the camera
 * recorded at press time, converts it to cell coordinates, and either selects one of the player's
 * own marching ships on that cell or stores the cell and opens the main window's menu for it. What
 * the cell holds is decided by checking the resource dictionaries in a fixed order, then the map
 * objects.
 */
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 点击世界地图：按下处的地面点所在的格子成为选中的格子，主界面打开它的菜单
    /// （格子上是玩家主城、王城、野怪、资源点或空地）；镜头带选中去某个格子时，到达后同样打开菜单。
    /// </summary>
    public partial class WorldMapMgr
    {
        /// <summary>
        /// 点击地图（WorldMapInputListener 在一次点按抬起时调用，按下处已由镜头记录）
        /// </summary>
        public void OnClick()
        {
            // The press point is used, not the release point.
            Vector3 _t_ground = WorldMapCameraControl.instance.beginGround;
            // Only x and y are used, since cells lie on the XY plane.
            Vector2 _t_coordinate = GetArrayCoordinates(new Vector2(_t_ground.x, _t_ground.y));
            SelectCoordinate(_t_coordinate);
        }

        /// <summary>
        /// Camera code that moves to a cell with selection calls this when the move ends, giving
        /// the same menu a click would.
        /// </summary>
        partial void _selectAfterMove(Vector2 _coordinate)
        {
            SelectCoordinate(_coordinate);
        }

        /// <summary>
        /// 选中格子并打开它的菜单；格子上有自己在路上的行军时选中这支行军（打开行军信息）；地图外的格子关闭菜单
        /// </summary>
        public void SelectCoordinate(Vector2 _coordinate)
        {
            // Cells outside 0 to MapWidth - 1 or 0 to MapHeight - 1 close the menu with no cell,
            // and selectCoordinate keeps its old value.
            if (_coordinate.x < 0 || _coordinate.y < 0 || _coordinate.x >= DmConstant.MapWidth || _coordinate.y >= DmConstant.MapHeight)
            {
                SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.SetWorldMapMenuType(WorldMapMenuType.None, Vector2.zero, WorldMapMenuResType.None);
                return;
            }
            long _t_myId = CharacterMgr.instance.PlayerId;
            // Only the player's own team ids are checked, so other players' ships on the cell do
            // not take the click.
            foreach (int _t_teamId in MarchingPathCacheMgr.instance.GetShowTeamIds(_t_myId))
            {
                // Each team's cached path object must have a MarchingPathMono; the ship being
                // shown may be null and is then skipped.
                MarchingAirShipMono _t_ship = MarchingPathCacheMgr.instance.GetDicMarchingPathGoCacheItem(_t_myId, _t_teamId).GetComponent<MarchingPathMono>()._CurShowShip;
                // The ship's world position goes through the same cell conversion as a click, so a
                // ship anywhere inside the cell matches.
                if (null != _t_ship && GetArrayCoordinates(_t_ship.transform.position) == _coordinate)
                {
                    SetSelectMarchingAndStart(_t_ship);
                    return;
                }
            }
            // Set only when no ship took the click.
            selectCoordinate = _coordinate;
            SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.SetWorldMapMenuType(WorldMapMenuType.Menu, _coordinate, GetMenuResType(_coordinate));
        }

        /// <summary>
        /// 格子上是什么：玩家主城、野怪（含模拟野怪）、资源点（含模拟资源点）、王城，其余为空地
        /// </summary>
        public WorldMapMenuResType GetMenuResType(Vector2 _coordinate)
        {
            WorldMapResource _t_res = WorldMapResource.instance;
            // Checked first, so a player city wins over any monster or resource on the same cell.
            if (_t_res.UserDic.ContainsKey(_coordinate))
                return WorldMapMenuResType.PlayerCity;
            // The simulated monster counts only while showSimulateMonster is true and its cell
            // matches exactly.
            if (_t_res.MonsterDic.ContainsKey(_coordinate) || (_t_res.showSimulateMonster() && _t_res.simulateMonsterVec == _coordinate))
                return WorldMapMenuResType.Monster;
            if (_t_res.ResourceDic.ContainsKey(_coordinate) || (_t_res.showSimulateResource() && _t_res.simulateResourceVec == _coordinate))
                return WorldMapMenuResType.Resource;
            GroundMapObjectRef _t_ref = GetGroundMapObjectRef(_coordinate);
            // Map objects with ids above 1000 are city table entries, since cities are stored as
            // city id plus 1000, so they count as world cities too.
            if (null != _t_ref && (_t_ref.mapObjectElement == MapObjectElement.WorldCity || _t_ref.id > 1000))
                return WorldMapMenuResType.WorldCity;
            return WorldMapMenuResType.Space;
        }
    }
}
