/*
 * Draws debug geometry with LineRenderers. AddSegment puts a two-point line, green and 1 wide at
 * its start fading to red and 0.1 wide at its end, under a root object named segments. AddCircle
 * attaches a DrawCircle that builds a cyan ring in its own Start. clear destroys the root
 * immediately, which removes every segment under it at once.
 */
using UnityEngine;
using XLua;
using System.Xml.Serialization;
using SLGGame;

namespace SLGGame
{
	public class LANRARIAPathRenderer : MonoBehaviour
	{
		public bool showSegment = true;
		public bool showReachCircle = true;
		public bool showResearchCircle = false;

        GameObject _m_root;
		Color _m_startColor;
		Color _m_endColor;
		float _m_fStartWidth;
		float _m_fEndWidth;

        const string _m_rootName = "segments";
 
        protected void Start()
        {
            _m_startColor = Color.green;
            _m_endColor = Color.red;
            _m_fStartWidth = 1f;
            _m_fEndWidth = 0.1f;
		}

		public void clear()
		{
            DestroyImmediate(_m_root);
        }

        void createRoot()
        {
            _m_root = new GameObject(_m_rootName);
         }

        GameObject AddSegment(Vector3 start, Vector3 end)
        {
            GameObject obj = new GameObject();
            // createRoot must have run first; after clear the root is gone and has to be created
            // again.
            obj.transform.SetParent(_m_root.transform);

            LineRenderer lRend = obj.AddComponent<LineRenderer>();
            lRend.startColor = _m_startColor;
            lRend.endColor = _m_endColor;
            lRend.startWidth = _m_fStartWidth;
            lRend.endWidth = _m_fEndWidth;
            lRend.positionCount = 2;
            lRend.SetPosition(0, start);
            lRend.SetPosition(1, end);

            return obj;
        }

        void AddCircle(GameObject parent, Vector3 center, float radius)
        {
            GameObject obj = new GameObject("Circle");
            obj.transform.parent = parent.transform;
            var circle=obj.AddComponent<DrawCircle>();
            circle.center = center;
            circle.radius = radius;
        }

        public class DrawCircle : MonoBehaviour
        {
            public Vector3 center;
            public float radius = 3f;
            public Color color = Color.cyan;
            float thetaScale = 0.01f;
            private int size;
            private float theta;

            void Start()
            {
                theta = 0f;
                // With thetaScale 0.01, size is 1 / 0.01 + 1 = 101 points.
                size = (int)(1f / thetaScale + 1f);
                LineRenderer lineRenderer = gameObject.AddComponent<LineRenderer>();
                lineRenderer.positionCount = size;
                lineRenderer.endColor = lineRenderer.startColor = color;

                for (int i = 0; i < size; i++)
                {
                    // The angle advances before each point is placed, so the points run from 0.01
                    // to 1.01 turns and the last step overlaps the first, which closes the ring.
                    // All points lie in the horizontal plane at the height of center.
                    theta += (2.0f * Mathf.PI * thetaScale);
                    var x=radius * Mathf.Cos(theta);
                    var z = radius * Mathf.Sin(theta);
                    lineRenderer.SetPosition(i, new Vector3(center.x + x, center.y, center.z + z));
                }
            }
        }
	}
}
