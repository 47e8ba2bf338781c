/*
 * Handles taps in the city scene and keeps building bubbles following their buildings each frame.
 * A tap is ignored during the tutorial or without a control camera; otherwise it becomes a ray
 * from the OP_BTN touch. The nearest bubble hit goes to BuildingBubbleMgr; failing that, the
 * building under the ray is selected and its function menu opened; failing that, the menu is
 * closed and the selection cleared. Bubbles are hit-tested by hand against their box sizes, not
 * through physics raycasts.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 城内的场景输入：点一下建筑上方的气泡收取/处理它，点一下建筑选中它并打开它的功能菜单，点空地关闭菜单；
    /// 每帧让气泡跟随建筑。进入主城视图时由 WCGInputListener 接管。
    /// </summary>
    public class CityInputListener : _AWCGInput
    {
        public override void Update()
        {
            Singleton<BuildingBubbleMgr>.instance.UpdateBubblePosAndScale();
        }

        public override void OnClick(GameObject _go)
        {
            if (Singleton<WCGGame>.instance.isInTutorial)
                return;
            Camera _t_camera = WCGCameraController.instance.controlCamera;
            if (null == _t_camera)
                return;
            // The ray comes from the tracked OP_BTN touch position; the clicked _go is not used.
            Ray _t_ray = _t_camera.ScreenPointToRay(WCGInputListener.instance.GetTouch(EALGUIOpButtonType.OP_BTN).pos);

            // Bubbles are tested first, so a bubble drawn over a building takes the tap.
            GameObject _t_bubble = _getBubble(_t_ray);
            if (null != _t_bubble)
            {
                Singleton<BuildingBubbleMgr>.instance.OnClickBuildingBubble(_t_bubble);
                return;
            }

            BaseBuildingModel _t_building = Singleton<CityBuildMgr>.instance.GetBuildingByRay(_t_ray);
            if (null == _t_building)
            {
                CityBuildGuiWndBuildingFuncMenu.instance.hideWnd();
                Singleton<CityBuildMgr>.instance.CancleBuilding(false);
                return;
            }
            Singleton<CityBuildMgr>.instance.SelectBuilding(_t_building.ViewId);
            // SelectBuilding runs first, so the menu receives the model that was just selected.
            CityBuildGuiWndBuildingFuncMenu.instance.OpenWnd(Singleton<CityBuildMgr>.instance.CurrentBuildingInfo);
        }

        /// <summary>
        /// 射线最先碰到的气泡（气泡根节点下显示着的、带气泡标记与碰撞盒的物体），没有为空
        /// </summary>
        private static GameObject _getBubble(Ray _ray)
        {
            if (null == BuildingBubbleMgr.buildingRoot || !BuildingBubbleMgr.buildingRoot.activeInHierarchy)
                return null;
            GameObject _t_hit = null;
            float _t_best = float.MaxValue;
            foreach (Transform _t_child in BuildingBubbleMgr.buildingRoot.transform)
            {
                GameObject _t_go = _t_child.gameObject;
                BoxCollider _t_box = _t_go.GetComponent<BoxCollider>();
                // Only direct children of the bubble root are tested; hidden ones, untagged ones
                // and those without a BoxCollider are skipped.
                if (!_t_go.activeInHierarchy || null == _t_box || !_t_go.CompareTag("BuildingBubble"))
                    continue;
                Vector3 _t_scale = _t_child.lossyScale;
                // Half extents are the box size times lossyScale, halved, with the box centred at
                // the child's position plus its unscaled center. Rotation is not applied, so the
                // box is treated as aligned with the world axes.
                Vector3 _t_half = new Vector3(Mathf.Abs(_t_box.size.x * _t_scale.x), Mathf.Abs(_t_box.size.y * _t_scale.y), Mathf.Abs(_t_box.size.z * _t_scale.z)) * 0.5f;
                float _t_dist;
                // Keeps the closest hit, so the nearest of several overlapping bubbles wins.
                if (_rayHitsBox(_ray, _t_child.position + _t_box.center, _t_half, out _t_dist) && _t_dist < _t_best)
                {
                    _t_best = _t_dist;
                    _t_hit = _t_go;
                }
            }
            return _t_hit;
        }

        /// <summary>
        /// 射线与轴对齐的盒子（中心、半边长）相交，_dist 为到交点的距离
        /// </summary>
        private static bool _rayHitsBox(Ray _ray, Vector3 _center, Vector3 _half, out float _dist)
        {
            // The hit interval along the ray starts at [0, max], so boxes entirely behind the
            // origin are missed, and an origin inside the box gives a distance of 0.
            float _t_near = 0f, _t_far = float.MaxValue;
            for (int i = 0; i < 3; i++)
            {
                float _t_o = _ray.origin[i] - _center[i], _t_d = _ray.direction[i];
                if (Mathf.Abs(_t_d) < 1e-6f)
                {
                    // On an axis the ray runs parallel to, it hits only if the origin already lies
                    // between that axis's faces.
                    if (Mathf.Abs(_t_o) > _half[i])
                    {
                        _dist = 0f;
                        return false;
                    }
                    continue;
                }
                // These are the entry and exit distances for this pair of faces. For example,
                // origin offset -5, direction 1 and half size 1 give 4 and 6.
                float _t_a = (-_half[i] - _t_o) / _t_d, _t_b = (_half[i] - _t_o) / _t_d;
                _t_near = Mathf.Max(_t_near, Mathf.Min(_t_a, _t_b));
                _t_far = Mathf.Min(_t_far, Mathf.Max(_t_a, _t_b));
            }
            _dist = _t_near;
            // The ray hits only if the intervals from all three axes overlap, with the latest
            // entry no later than the earliest exit.
            return _t_near <= _t_far;
        }
    }
}
