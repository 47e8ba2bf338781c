/*
 * Manages the views of the buildings in the player's city and the placement of a newly built
 * building. Init stores the root, creates a view for each existing building model through
 * CityBuildingFactory and subscribes to CITYBUILD_FIXBUILDING, and Release undoes all of that.
 * Placement moves through Create, FixOk and Cancle, and every path ends by discarding the
 * temporary view. Selection keeps a view and its model together, looked up by the collider
 * InstanceID that each view writes into its model's ViewId.
 */
using System.Collections.Generic;
using UnityEngine;
using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>
    /// 城建：城内每座建筑的视图（由 buildingFactory 按模型创建），当前选中的建筑，
    /// 以及从建筑商店建造的新建筑的摆放（CITYBUILD_FIXBUILDING：Create 放到第一块空地并确认，FixOk 向服务器建造，Cancle 取消）
    /// </summary>
    public class CityBuildMgr : Singleton<CityBuildMgr>
    {
        /// <summary>建筑视图工厂</summary>
        public CityBuildingFactory buildingFactory = new CityBuildingFactory();

        /// <summary>建筑视图的根节点（主城建好前为空）</summary>
        private Transform _m_tRoot;
        /// <summary>正在摆放、还没建造的建筑（没有为空）</summary>
        public BaseBuildingModel FixingBuilding { get; private set; }
        private CityBuildingView _m_vFixingView;

        /// <summary>当前选中的建筑（没有为空）</summary>
        public BaseBuildingModel CurrentBuildingInfo { get; private set; }
        /// <summary>当前选中建筑的视图</summary>
        public CityBuildingView CurrentBuildingView { get; private set; }

        /// <summary>
        /// 为城内现有的每座建筑创建视图，放在 _root 下
        /// </summary>
        public void Init(Transform _root)
        {
            _m_tRoot = _root;
            List<BaseBuildingModel> _t_list = Singleton<CityBuildModel>.instance.GetBuildingInfo();
            for (int i = 0; i < _t_list.Count; i++)
                buildingFactory.CreateBuildingView(_t_list[i], _root);
            // Each Init needs a matching Release, which unregisters this handler.
            SlgMsgSend.RegisterMsg(SlgMsgType.CITYBUILD_FIXBUILDING, _onFixBuilding);
        }

        /// <summary>
        /// 主城建好后新来的建筑（服务器新建的）也建视图
        /// </summary>
        public void AddBuildingView(BaseBuildingModel _model)
        {
            // A model that already has a view is skipped, because that view's constructor wrote
            // its ViewId into the model.
            if (null == _m_tRoot || null != buildingFactory.GetBuildingViewById(_model.ViewId))
                return;
            buildingFactory.CreateBuildingView(_model, _m_tRoot);
        }

        /// <summary>
        /// 新建筑的摆放
        /// </summary>
        private void _onFixBuilding(object _obj)
        {
            // Payloads of any other type are ignored.
            FixBuildingMsgModel _t_msg = _obj as FixBuildingMsgModel;
            if (null == _t_msg)
                return;
            switch (_t_msg.state)
            {
                case CityBuildingState.Create:
                    // Any placement already pending is discarded first, so only one building is
                    // placed at a time.
                    _cancelFixing();
                    _createFixing(_t_msg.id);
                    break;
                case CityBuildingState.FixOk:
                    // 建筑队列已满时与升级一样提示，不发建造请求（建造请求没有应答）
                    if (null != FixingBuilding && Singleton<CityBuildModel>.instance.upgradeQueue.Count >= Singleton<CharacterMgr>.instance.HoldUpgradeNum)
                        SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("BuildingQueueFull"));
                    else if (null != FixingBuilding)
                    {
                        // The request carries the building table id, the map id and the tile x and
                        // z of the chosen spot.
                        BaseBuildingModel _t_fix = FixingBuilding;
                        WCGGSClientListener.instance.sendMesByLog(Writer_003_CityBuild.make_001_AddNewBldg(
                            _t_fix.RefData.Id, _t_fix.MapId, _t_fix.Position.x, _t_fix.Position.z));
                    }
                    // The placeholder is discarded whether the request was sent or the queue-full
                    // tip was shown.
                    _cancelFixing();
                    break;
                case CityBuildingState.Cancle:
                    _cancelFixing();
                    break;
            }
        }

        /// <summary>
        /// 新建筑放到已解锁地图上第一块放得下的空地，在它上方确认建造
        /// </summary>
        private void _createFixing(int _id)
        {
            if (null == _m_tRoot)
                return;
            BuildingInfo _t_ref = BuildingInfoTable.BuildingInfosByKey(_id);
            foreach (BaseMapModel _t_map in Singleton<CityMapModel>.instance.CityMapIdDict.Values)
            {
                if (null == _t_map.MapTerrains)
                    continue;
                // Maps are tried in dictionary order and tiles by x, then z. The first tile that
                // IsCanSetByPosition accepts is used, and a throwaway model is built through
                // CreateBuildingData for each tile tested.
                for (int x = 0; x < _t_map.MapTerrains.GetLength(0); x++)
                {
                    for (int z = 0; z < _t_map.MapTerrains.GetLength(1); z++)
                    {
                        GC2GS.GC2GS_BldgInfo _t_info = new GC2GS.GC2GS_BldgInfo();
                        _t_info.setId(_id);
                        _t_info.setMapId(_t_map.RefData.Id);
                        _t_info.setPosX(x);
                        _t_info.setPosZ(z);
                        BaseBuildingModel _t_model = Singleton<CityBuildModel>.instance.CreateBuildingData(_t_info, _t_ref);
                        if (!Singleton<CityMapModel>.instance.IsCanSetByPosition(_t_model, _t_map, _t_model.Position))
                            continue;
                        FixingBuilding = _t_model;
                        // The placeholder view is not registered in the factory, so
                        // GetBuildingViewById and the factory's Discard never reach it; only
                        // _cancelFixing removes it.
                        _m_vFixingView = new CityBuildingView(_t_model, _m_tRoot);
                        CityBuildGuiWndBuildingCreate.instance.OpenWnd(_m_vFixingView);
                        return;
                    }
                }
            }
            // This is reached when no tile on any map fits, including when no map has terrain
            // data; nothing is left pending.
            SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("BuildingNoPlace"));
        }

        private void _cancelFixing()
        {
            // Works even when nothing is pending: the create window is still hidden and both
            // fields end up null.
            CityBuildGuiWndBuildingCreate.instance.hideWnd();
            if (null != _m_vFixingView)
                _m_vFixingView.Discard();
            _m_vFixingView = null;
            FixingBuilding = null;
        }

        /// <summary>
        /// 选中一座建筑（按视图的碰撞体 InstanceID）
        /// </summary>
        public void SelectBuilding(int _viewId)
        {
            // An unknown id clears both the view and the model.
            CurrentBuildingView = buildingFactory.GetBuildingViewById(_viewId);
            CurrentBuildingInfo = CurrentBuildingView == null ? null : CurrentBuildingView.Model;
        }

        /// <summary>
        /// 射线下的建筑：射线与主城地面（每块地图格子所在的水平面）的交点落在哪个格子，格子上登记的建筑；没有为空
        /// </summary>
        public BaseBuildingModel GetBuildingByRay(Ray _ray)
        {
            // A ray parallel to the ground never meets it.
            if (Mathf.Abs(_ray.direction.y) < 1e-6f)
                return null;
            foreach (BaseMapModel _t_map in Singleton<CityMapModel>.instance.CityMapIdDict.Values)
            {
                long[,] _t_buildings = _t_map.BuildingTerrains;
                // This is the distance along the ray to this map's ground height; a negative value
                // means the plane lies behind the ray's origin, so the map is skipped.
                float _t_dist = (_t_map.OriginPos.y - _ray.origin.y) / _ray.direction.y;
                if (null == _t_buildings || _t_dist < 0f)
                    continue;
                // 换算取最近的格子顶点，退半个格子即为交点所在的格子
                Vector3 _t_half = (_t_map.MapPointToWorldPoint(new DLMapPos(1, 1)) - _t_map.MapPointToWorldPoint(new DLMapPos(0, 0))) * 0.5f;
                DLMapPos _t_pos = _t_map.WorldPointToMapPoint(_ray.GetPoint(_t_dist) - _t_half);
                // A point outside this map's grid moves on to the next map.
                if (_t_pos.x < 0 || _t_pos.z < 0 || _t_pos.x >= _t_buildings.GetLength(0) || _t_pos.z >= _t_buildings.GetLength(1))
                    continue;
                // 0 marks an empty tile; any other value is a building uid looked up in
                // CityBuildModel. The first map that has a building at the point wins.
                if (_t_buildings[_t_pos.x, _t_pos.z] != 0)
                    return Singleton<CityBuildModel>.instance.GetBuildingInfoByUId(_t_buildings[_t_pos.x, _t_pos.z]);
            }
            return null;
        }

        /// <summary>
        /// 取消选中当前建筑（调用处都传 false）
        /// </summary>
        public void CancleBuilding(bool _isShowMenu)
        {
            // Clears the selected model and view together.
            CurrentBuildingInfo = null;
            CurrentBuildingView = null;
        }

        /// <summary>
        /// 某类建筑（第一座）的视图
        /// </summary>
        public CityBuildingView GetCityBuildingView(EnumBuildingType _type)
        {
            BaseBuildingModel _t_info = Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(_type);
            // Returns null when no building of that type exists or it has no view.
            return _t_info == null ? null : buildingFactory.GetBuildingViewById(_t_info.ViewId);
        }

        public void Release()
        {
            // Undoes Init: it unregisters the handler, drops any pending placement and the
            // selection, destroys all views and clears the root.
            SlgMsgSend.UnregisterMsg(SlgMsgType.CITYBUILD_FIXBUILDING, _onFixBuilding);
            _cancelFixing();
            CancleBuilding(false);
            buildingFactory.Discard();
            _m_tRoot = null;
        }
    }

    /// <summary>
    /// 建筑视图工厂：按视图 id（碰撞体的 InstanceID）存放建筑视图
    /// </summary>
    public class CityBuildingFactory
    {
        /// <summary>
        /// Keyed by ViewId; creating a second view for the same ViewId replaces the entry.
        /// </summary>
        private Dictionary<int, CityBuildingView> _m_dViewDic = new Dictionary<int, CityBuildingView>();

        public CityBuildingView CreateBuildingView(BaseBuildingModel _model, Transform _root)
        {
            CityBuildingView _t_view = new CityBuildingView(_model, _root);
            _m_dViewDic[_model.ViewId] = _t_view;
            return _t_view;
        }

        public CityBuildingView GetBuildingViewById(int _viewId)
        {
            CityBuildingView _t_view;
            return _m_dViewDic.TryGetValue(_viewId, out _t_view) ? _t_view : null;
        }

        /// <summary>
        /// 显示或隐藏工厂里的全部建筑视图（查看其他玩家主城时隐藏自己的）
        /// </summary>
        public void SetViewsActive(bool _active)
        {
            foreach (CityBuildingView _t_view in _m_dViewDic.Values)
                _t_view.Go.SetActive(_active);
        }

        public void Discard()
        {
            foreach (CityBuildingView _t_view in _m_dViewDic.Values)
                _t_view.Discard();
            // Cleared after the views are destroyed, so lookups return null afterwards.
            _m_dViewDic.Clear();
        }
    }
}
