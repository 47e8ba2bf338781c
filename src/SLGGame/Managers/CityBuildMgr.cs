using System.Collections.Generic;
using UnityEngine;
using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>
    /// 城建：城内每座建筑的视图（由 buildingFactory 按模型创建），以及当前选中的建筑
    /// </summary>
    public class CityBuildMgr : Singleton<CityBuildMgr>
    {
        /// <summary>建筑视图工厂</summary>
        public CityBuildingFactory buildingFactory = new CityBuildingFactory();

        /// <summary>当前选中的建筑（没有为空）</summary>
        public BaseBuildingModel CurrentBuildingInfo { get; private set; }
        /// <summary>当前选中建筑的视图</summary>
        public CityBuildingView CurrentBuildingView { get; private set; }

        /// <summary>
        /// 为城内现有的每座建筑创建视图，放在 _root 下
        /// </summary>
        public void Init(Transform _root)
        {
            List<BaseBuildingModel> _t_list = Singleton<CityBuildModel>.instance.GetBuildingInfo();
            for (int i = 0; i < _t_list.Count; i++)
                buildingFactory.CreateBuildingView(_t_list[i], _root);
        }

        /// <summary>
        /// 选中一座建筑（按视图的碰撞体 InstanceID）
        /// </summary>
        public void SelectBuilding(int _viewId)
        {
            CurrentBuildingView = buildingFactory.GetBuildingViewById(_viewId);
            CurrentBuildingInfo = CurrentBuildingView == null ? null : CurrentBuildingView.Model;
        }

        /// <summary>
        /// 射线下的建筑：射线与主城地面（每块地图格子所在的水平面）的交点落在哪个格子，格子上登记的建筑；没有为空
        /// </summary>
        public BaseBuildingModel GetBuildingByRay(Ray _ray)
        {
            if (Mathf.Abs(_ray.direction.y) < 1e-6f)
                return null;
            foreach (BaseMapModel _t_map in Singleton<CityMapModel>.instance.CityMapIdDict.Values)
            {
                long[,] _t_buildings = _t_map.BuildingTerrains;
                float _t_dist = (_t_map.OriginPos.y - _ray.origin.y) / _ray.direction.y;
                if (null == _t_buildings || _t_dist < 0f)
                    continue;
                // 换算取最近的格子顶点，退半个格子即为交点所在的格子
                Vector3 _t_half = (_t_map.MapPointToWorldPoint(new DLMapPos(1, 1)) - _t_map.MapPointToWorldPoint(new DLMapPos(0, 0))) * 0.5f;
                DLMapPos _t_pos = _t_map.WorldPointToMapPoint(_ray.GetPoint(_t_dist) - _t_half);
                if (_t_pos.x < 0 || _t_pos.z < 0 || _t_pos.x >= _t_buildings.GetLength(0) || _t_pos.z >= _t_buildings.GetLength(1))
                    continue;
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
            CurrentBuildingInfo = null;
            CurrentBuildingView = null;
        }

        /// <summary>
        /// 某类建筑（第一座）的视图
        /// </summary>
        public CityBuildingView GetCityBuildingView(EnumBuildingType _type)
        {
            BaseBuildingModel _t_info = Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(_type);
            return _t_info == null ? null : buildingFactory.GetBuildingViewById(_t_info.ViewId);
        }

        public void Release()
        {
            CancleBuilding(false);
            buildingFactory.Discard();
        }
    }

    /// <summary>
    /// 建筑视图工厂：按视图 id（碰撞体的 InstanceID）存放建筑视图
    /// </summary>
    public class CityBuildingFactory
    {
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
            _m_dViewDic.Clear();
        }
    }
}
