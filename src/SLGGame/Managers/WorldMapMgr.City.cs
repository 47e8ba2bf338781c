/*
 * Loads player cities for one map area and handles moving the player's own city. A load request
 * keeps one pending callback that is called and dropped when the reply arrives. A successful move
 * updates the character's position and, once the world map is set up, removes the old city entry,
 * moves the camera, and loads the cities again for the area around the camera.
 */
using System;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 区域里的玩家主城：请求与返回（返回的主城存进 WorldMapResource）；迁城。
    /// </summary>
    public partial class WorldMapMgr
    {
        /// <summary>
        /// Only one callback is held: a second request before the reply replaces the first one's
        /// callback.
        /// </summary>
        private Action _m_dLoadWorldCityCallBack;

        /// <summary>
        /// 向服务器要区域 _areaId（-1 为镜头所在的区域）的城池，返回后调用 _callBack；
        /// _reloadMap 时先丢弃读入的地形块，再重新加载镜头周围的
        /// </summary>
        public void SendLoadWorldCity(int _areaId, Action _callBack = null, bool _reloadMap = false)
        {
            // Stored even when null, which clears any earlier callback.
            _m_dLoadWorldCityCallBack = _callBack;
            if (_reloadMap)
            {
                // Blocks are cleared first so LoadMapAround reads them again instead of skipping
                // ones already marked as read.
                ClearMapBlocks();
                LoadMapAround(lastCenterCoordinate, null);
            }
            // Any negative id, not only -1, means the block under lastCenterCoordinate.
            if (_areaId < 0)
                _areaId = GetMapBlockId(lastCenterCoordinate);
            WCGGSClientListener.instance.sendMesByLog(Writer_005_WorldMap.make_005_001_LoadWorldCity(_areaId));
        }

        /// <summary>
        /// 区域城池的返回
        /// </summary>
        public void OnRecvLoadWorldCity()
        {
            // The field is cleared before the callback runs, so a callback that sends a new
            // request keeps its own callback.
            Action _t_callBack = _m_dLoadWorldCityCallBack;
            _m_dLoadWorldCityCallBack = null;
            if (null != _t_callBack)
                _t_callBack();
        }

        /// <summary>
        /// 把主城迁到格子 _pos（高级迁城道具）
        /// </summary>
        public void RequestMoveMyCity(Vector2 _pos)
        {
            WCGGSClientListener.instance.sendMesByLog(Writer_005_WorldMap.make_005_002_MoveMyCity(_pos));
        }

        /// <summary>
        /// 迁城的返回：成功时记下主城的新格子；在大地图上时去掉旧格子上的主城，镜头移到新主城，重新读入所在区域的城池
        /// </summary>
        public void OnRecvMoveMyCity(int _resultCode, Vector2 _pos)
        {
            // Any nonzero result code leaves the position and the map unchanged.
            if (_resultCode != 0)
                return;
            // The old position must be read before SetPos overwrites it, because it is the key of
            // the city to remove.
            Vector2 _t_old = CharacterMgr.instance.Pos;
            CharacterMgr.instance.SetPos(_pos);
            // Before the world map is set up only the stored position changes.
            if (!isInit)
                return;
            // Removing the old key stops GetMenuResType from still reporting a player city on the
            // old cell.
            WorldMapResource.instance.UserDic.Remove(_t_old);
            GoToCoordinate(_pos, false, true);
            // -1 resolves to the area under the camera, which GoToCoordinate has just moved to the
            // new city.
            SendLoadWorldCity(-1);
        }
    }
}
