using UnityEngine;

namespace SLGGame.UIComponent
{
    /// <summary>
    /// A UI click hit: the object hit, or null for a click on nothing (as _AALMonoMain's).
    /// </summary>
    public delegate void SLGRaycasterDelegate(GameObject _clickGo);

    /// <summary>
    /// The physics ray casts the UI raycasting calls, as delegate types (a 3D hit, all 3D hits, a
    /// 2D hit, all 2D hits along a ray).
    /// </summary>
    public class SLGReflectionMethodsCache
    {
        public delegate bool Raycast3DCallback(Ray _ray, out RaycastHit _hit, float _distance, int _layerMask);
        public delegate RaycastHit[] RaycastAllCallback(Ray _ray, float _distance, int _layerMask);
        public delegate RaycastHit2D Raycast2DCallback(Vector2 _origin, Vector2 _direction, float _distance, int _layerMask);
        public delegate RaycastHit2D[] GetRayIntersectionAllCallback(Ray _ray, float _distance, int _layerMask);
    }
}
