/*
 * Pans a camera when the pointer drags over this object, and keeps the view inside the map's
 * outline. On the first drag it caches the map's edge limits in array coordinates. It also caches
 * the positions of the four corner cells, taken from mapEditor.GetArrayToScreenCoordinates. On
 * every drag, SetDraggedPosition moves the camera against the pointer delta and clamps x between
 * the left-bottom and right-top corners. It then converts the new position to array coordinates,
 * and for each edge it has passed it bounds y by the line through that edge's two corners.
 */
using UnityEngine.EventSystems;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{ 
    public class DragMap : MonoBehaviour, IDragHandler
    {
        public Camera camera;
        public WorldMapEditor mapEditor;

        /// <summary>
        /// Set on the first OnDrag, so the corners are read from mapEditor only once; later changes
        /// to the map size are not picked up.
        /// </summary>
        private bool isInit;
        private Vector2 left_bottom_position;
        private Vector2 right_bottom_position;
        private Vector2 left_top_position;
        private Vector2 right_top_position;
        private Vector2 Limit_X;
        private Vector2 Limit_Y;

        void Start()
        {
        }

        /// <summary>
        /// The limits are built lazily here rather than in the empty Start.
        /// </summary>
        public void OnDrag(PointerEventData eventData)
        {
            if (!isInit)
            {
                isInit = true;
                Limit_X.x = 0;
                Limit_X.y = mapEditor.map_Width - 1;
                Limit_Y.x = 0;
                Limit_Y.y = mapEditor.map_Height - 1;
                left_bottom_position = mapEditor.GetArrayToScreenCoordinates(new Vector2(0, 0));
                right_bottom_position = mapEditor.GetArrayToScreenCoordinates(new Vector2(mapEditor.map_Width - 1, 0));
                left_top_position = mapEditor.GetArrayToScreenCoordinates(new Vector2(0, mapEditor.map_Height - 1));
                right_top_position = mapEditor.GetArrayToScreenCoordinates(new Vector2(mapEditor.map_Width - 1, mapEditor.map_Height - 1));
            }
            SetDraggedPosition(eventData);
        }
        /// <summary>
        /// Returns y on the line through _one and _two at the given x, using the form Ax + By + C =
        /// 0. For example, with (0,0) and (2,1): A=1, B=-2, C=0, so x=4 gives (-4-0)/-2 = 2. A
        /// vertical line (B == 0) yields 0.
        /// </summary>
        private float GetYPoint(float x, Vector2 _one, Vector2 _two)
        {
            float A = _two.y - _one.y;
            float B = _one.x - _two.x;
            float C = _two.x * _one.y - _one.x * _two.y; ;
            if (B == 0) return 0;
            return (-A * x - C) / B;
        }
        public void SetDraggedPosition(PointerEventData eventData)
        {
            // Subtracting the scaled delta moves the camera opposite to the pointer, so the map
            // appears to follow it.
            float x = camera.transform.position.x - eventData.delta.x * Time.deltaTime;
            float y = camera.transform.position.y - eventData.delta.y * Time.deltaTime;
            x = Mathf.Clamp(x, left_bottom_position.x, right_top_position.x);
            Vector2 dragXY = mapEditor.GetCoordinates(new Vector3(x, y, 0));
            // Past the left edge (array x <= 0), y is capped by the left-bottom to left-top line.
            // The next three checks bound the other edges the same way with Max or Min.
            if (dragXY.x <= Limit_X.x) y = Mathf.Min(y, GetYPoint(x, left_bottom_position, left_top_position));
            if (dragXY.x >= Limit_X.y) y = Mathf.Max(y, GetYPoint(x, right_bottom_position, right_top_position));
            if (dragXY.y <= Limit_Y.x) y = Mathf.Max(y, GetYPoint(x, left_bottom_position, right_bottom_position));
            if (dragXY.y >= Limit_Y.y) y = Mathf.Min(y, GetYPoint(x, left_top_position, right_top_position));
            // z is fixed at -10 whatever the camera's previous z.
            camera.transform.position = new Vector3(x, y, -10);
        }
    }
}
