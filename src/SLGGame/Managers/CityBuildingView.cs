/*
 * Builds a bare GameObject tree for one city building under the given root: a collider child sized
 * from the building's footprint, plus normal and broken children, with the broken one hidden at
 * the start. The constructor writes the collider's InstanceID into the model's ViewId, which the
 * factory and CityBuildMgr then use as the lookup key, and it places the root at the centre of the
 * building's tiles.
 */
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 城内一座建筑的视图：根节点放在建筑所在格子的中心，碰撞体节点（其 InstanceID 为模型的 ViewId）、
    /// 正常与破损两个外观节点（城墙着火时切换）；气泡与等级牌挂在建筑上方
    /// </summary>
    public class CityBuildingView
    {
        /// <summary>气泡与等级牌相对建筑根节点的高度</summary>
        private const float BubbleHeight = 2f;
        private const float LevelHeight = 0.5f;

        public BaseBuildingModel Model { get; private set; }
        public GameObject Go { get; private set; }
        public Transform Trans { get { return Go.transform; } }
        public GameObject ColliderGo { get; private set; }
        public GameObject NormalGo { get; private set; }
        public GameObject BrokenGo { get; private set; }

        public CityBuildingView(BaseBuildingModel _model, Transform _root)
        {
            Model = _model;
            Go = new GameObject("building_" + _model.BuildingUid);
            Go.transform.SetParent(_root, false);
            ColliderGo = _child("collider");
            // The box is SizeX wide, SizeY deep and 1 unit tall.
            ColliderGo.AddComponent<BoxCollider>().size = new Vector3(_model.RefData.SizeX, 1f, _model.RefData.SizeY);
            NormalGo = _child("normal");
            BrokenGo = _child("broken");
            BrokenGo.SetActive(false);
            // ColliderGo has to exist before this line. ViewId changes every time a new view is
            // built for the same model.
            _model.ViewId = ColliderGo.GetInstanceID();
            RefreshPos();
        }

        private GameObject _child(string _name)
        {
            GameObject _t_go = new GameObject(_name);
            _t_go.transform.SetParent(Go.transform, false);
            return _t_go;
        }

        /// <summary>
        /// 放到建筑占的格子中央
        /// </summary>
        public void RefreshPos()
        {
            BaseMapModel _t_map = Singleton<CityMapModel>.instance.GetMapInfoByMapId(Model.MapId);
            // For an unknown map the view keeps its current position, which is the root's origin
            // right after construction.
            if (_t_map == null)
                return;
            DLMapPos _t_pos = Model.Position;
            Vector3 _t_a = _t_map.MapPointToWorldPoint(_t_pos);
            // This is the midpoint of the footprint's corner and the opposite corner. For example,
            // a 2 by 2 building at (3,4) is centred between the points of (3,4) and (5,6).
            Vector3 _t_b = _t_map.MapPointToWorldPoint(new DLMapPos(_t_pos.x + Model.RefData.SizeX, _t_pos.z + Model.RefData.SizeY));
            Trans.position = (_t_a + _t_b) * 0.5f;
        }

        public Vector3 GetBubblePoint()
        {
            return Trans.position + Vector3.up * BubbleHeight;
        }

        public Vector3 GetLevelPoint()
        {
            return Trans.position + Vector3.up * LevelHeight;
        }

        public void Discard()
        {
            // Destroys the whole tree with its children; the model's ViewId is left as it was.
            Object.Destroy(Go);
        }
    }
}
