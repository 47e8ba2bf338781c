/*
 * Camera control for the tilted city map, built on MapCameraControl. It turns a ground point into
 * a camera position along the camera's current viewing direction and scales building bubbles
 * inversely with zoom. While the bound flag is on, every setPos target is clamped to the combined
 * extent of the loaded city maps.
 */
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 城内镜头：在主城地图上平移；开启范围限制时镜头焦点限制在主城地图的范围内
    /// </summary>
    public class CityBuildCameraControl : MapCameraControl<CityBuildCameraControl>
    {
        /// <summary>默认正交大小下建筑上方气泡的缩放</summary>
        private const float BubbleScale = 1f;
        /// <summary>
        /// The orthographic size at which bubbles are drawn at BubbleScale.
        /// </summary>
        private const float DefaultSize = 6f;
        /// <summary>
        /// Starts on; only setPos reads it.
        /// </summary>
        private bool _m_bEnableRect = true;

        /// <summary>
        /// 用 _time 秒移动到建筑所在的点
        /// </summary>
        public void MoveFocusToBuilding(Vector3 _worldPos, float _time)
        {
            _moveTo(_worldPos, _time);
        }

        public void OpenEnableRect()
        {
            _m_bEnableRect = true;
        }

        public void CloseEnableRect()
        {
            _m_bEnableRect = false;
        }

        /// <summary>
        /// 镜头拉远时气泡随之缩小
        /// </summary>
        public float GetBuildingBubbleScale()
        {
            if (camera == null || !camera.orthographic || camera.orthographicSize <= 0f)
                return BubbleScale;
            // Bubble scale is inversely proportional to the orthographic size: size 12 gives 0.5
            // and size 3 gives 2. A perspective camera or a size of zero or less falls back to the
            // base scale.
            return BubbleScale * DefaultSize / camera.orthographicSize;
        }

        /// <summary>
        /// 斜视的主城地图：镜头保持高度与朝向，沿视线对准地面上的点
        /// </summary>
        protected override Vector3 _toCameraPos(Vector3 _worldPos)
        {
            Vector3 _t_forward = camera.transform.forward;
            // A nearly horizontal view never meets the ground, so the camera only moves over the
            // point's x and z and keeps its height.
            if (Mathf.Abs(_t_forward.y) < 1e-4f)
                return new Vector3(_worldPos.x, camera.transform.position.y, _worldPos.z);
            // This is the distance along the view direction from the camera's height down to the
            // point's height; stepping back that far from the point puts the camera at its current
            // height, looking straight at the point. For example, camera y 10, point y 0 and
            // forward.y -0.5 give 20.
            float _t_dist = (camera.transform.position.y - _worldPos.y) / -_t_forward.y;
            return _worldPos - _t_forward * _t_dist;
        }

        /// <summary>
        /// 斜视的镜头保持场景设置给它的朝向
        /// </summary>
        protected override Vector3 _viewForward
        {
            get { return camera.transform.forward; }
        }

        public override void setPos(Vector3 _worldPos)
        {
            // The point is clamped before the base call, so the base only receives a bounded
            // point.
            if (_m_bEnableRect)
                _worldPos = _clampToCity(_worldPos);
            base.setPos(_worldPos);
        }

        private static Vector3 _min(Vector3 _a, Vector3 _b)
        {
            return new Vector3(Mathf.Min(_a.x, _b.x), Mathf.Min(_a.y, _b.y), Mathf.Min(_a.z, _b.z));
        }

        private static Vector3 _max(Vector3 _a, Vector3 _b)
        {
            return new Vector3(Mathf.Max(_a.x, _b.x), Mathf.Max(_a.y, _b.y), Mathf.Max(_a.z, _b.z));
        }

        /// <summary>
        /// 限制在已加载的主城地图范围内
        /// </summary>
        private Vector3 _clampToCity(Vector3 _worldPos)
        {
            bool _t_any = false;
            Vector3 _t_min = Vector3.zero, _t_max = Vector3.zero;
            // Builds one bounding box over the corners (0,0) and (row,column) of every map; _t_any
            // marks the first map so the zero start values are not mixed in.
            foreach (BaseMapModel _t_map in Singleton<CityMapModel>.instance.CityMapIdDict.Values)
            {
                Vector3 _t_a = _t_map.MapPointToWorldPoint(new DLMapPos(0, 0));
                Vector3 _t_b = _t_map.MapPointToWorldPoint(new DLMapPos(_t_map.row, _t_map.column));
                Vector3 _t_lo = _min(_t_a, _t_b), _t_hi = _max(_t_a, _t_b);
                _t_min = _t_any ? _min(_t_min, _t_lo) : _t_lo;
                _t_max = _t_any ? _max(_t_max, _t_hi) : _t_hi;
                _t_any = true;
            }
            // With no maps loaded the point passes through unchanged.
            if (!_t_any)
                return _worldPos;
            // Height is kept as given; only x and z are clamped.
            return new Vector3(Mathf.Clamp(_worldPos.x, _t_min.x, _t_max.x), _worldPos.y, Mathf.Clamp(_worldPos.z, _t_min.z, _t_max.z));
        }
    }
}
