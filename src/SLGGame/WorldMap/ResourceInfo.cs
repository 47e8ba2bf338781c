/*
 * Holds one resource point. The constructor stores the given values and finds the resource table
 * row through the map object's relateId.
 */
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 世界地图上的一个资源点：服务器的资源点 id、地图物件 id（GroundMapObjectRef 的 id）、
    /// 资源表数据、所在格子、剩余储量与采集速度（每秒）
    /// </summary>
    public class ResourceInfo
    {
        /// <summary>服务器的资源点 id</summary>
        public int ID;
        /// <summary>地图物件 id</summary>
        public int RefId;
        /// <summary>资源表数据（地图物件的 relateId）</summary>
        public RefData.GrandMapResource SourceRef;
        public Vector2 Pos;
        /// <summary>剩余储量</summary>
        public float Store;
        /// <summary>采集速度（每秒）</summary>
        public float speed;

        public ResourceInfo(int _id, int _refId, Vector2 _pos, float _store, float _speed)
        {
            ID = _id;
            RefId = _refId;
            Pos = _pos;
            Store = _store;
            speed = _speed;
            // When no map object exists for _refId, SourceRef stays null, so callers must check it
            // before reading table data.
            GroundMapObjectRef _t_ref = WorldMapMgr.instance.GetGroundMapObjectRef(_refId);
            if (_t_ref != null)
                SourceRef = RefData.GrandMapResourceTable.GrandMapResourcesByKey(_t_ref.relateId);
        }
    }
}
