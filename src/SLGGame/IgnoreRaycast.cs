/*
 * Makes its UI graphic let every canvas raycast pass through, and can remove itself after a
 * countdown.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace SLGGame
{
    public class IgnoreRaycast : MonoBehaviour, ICanvasRaycastFilter
    {
        [System.NonSerialized]
        public float LifeTime = 0;

        public void OnEnable()
        {
           
        }

        public void OnDisable()
        {
           
        }

        public bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera)
        {
            return false;
        }

        public void SetDestroyCountTime(float _lifeTime)
        {
            LifeTime = _lifeTime;
        }
        void Update()
        {
            // A LifeTime near zero means no countdown; for example, 0.5 removes only this
            // component after about half a second.
            if (LifeTime < 1e-05f)
            {
                return;
            }
            LifeTime -= Time.deltaTime;
            if (LifeTime < 1e-05f)
            {
                Destroy(this);
            }
        }
    }
}
