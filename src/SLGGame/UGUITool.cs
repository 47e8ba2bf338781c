/*
 * Static helpers for uGUI objects: attaching or removing an IgnoreRaycast component on one object
 * or a whole hierarchy, fetching a transform's first or last child, and creating a gray material.
 * The add and remove helpers return silently on a null object.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public static class UGUITool
    {
        public static void IgnoreRaycast(GameObject gameObject)
        {
            if (gameObject == null)
                return;
            WCGCommon.AddMissingComponent<IgnoreRaycast>(gameObject);
        }

        public static void IgnoreRaycast(GameObject _gameObject, float _time)
        {
            if (_gameObject == null)
                return;
            var ignoreRaycast = WCGCommon.AddMissingComponent<IgnoreRaycast>(_gameObject);
            // The time is handed to the component's SetDestroyCountTime, so any countdown is kept
            // by the component, not by this helper.
            ignoreRaycast.SetDestroyCountTime(_time);
        }

        public static void IgnoreRaycast(GameObject gameObject, bool affectChild)
        {
            if (gameObject == null)
                return;

            WCGCommon.AddMissingComponent<IgnoreRaycast>(gameObject);

            // With affectChild true the recursion walks the whole subtree depth-first, not just
            // the direct children.
            if (affectChild)
            {
                int childCount = gameObject.transform.childCount;
                for (int i = 0; i < childCount; i++)
                {
                    IgnoreRaycast(gameObject.transform.GetChild(i).gameObject, affectChild);
                }
            }
        }

        public static void AcceptRaycast(GameObject gameObject)
        {
            if (gameObject == null)
                return;

            if (gameObject.GetComponent<IgnoreRaycast>())
            {
                // Unity's Destroy is deferred to the end of the frame, so the component is still
                // present for the rest of this frame.
                GameObject.Destroy(gameObject.GetComponent<IgnoreRaycast>());
            }
        }

        public static void AcceptRaycast(GameObject gameObject, bool affectChild)
        {
            if (gameObject == null)
            {
                return;
            }

            if (gameObject.GetComponent<IgnoreRaycast>())
            {
                GameObject.Destroy(gameObject.GetComponent<IgnoreRaycast>());
            }

            // Children are processed even when the parent itself had no IgnoreRaycast component.
            if (affectChild)
            {
                int childCount = gameObject.transform.childCount;
                for (int i = 0; i < childCount; i++)
                {
                    AcceptRaycast(gameObject.transform.GetChild(i).gameObject, affectChild);
                }
            }
        }

        public static Transform GetFirstChild(Transform parent)
        {
            // parent must have at least one child, because GetChild with an out-of-range index
            // throws.
            var result = parent.GetChild(0);
            return result;
        }

        public static Transform GetLastChild(Transform parent)
        {
            var result = parent.GetChild(parent.childCount-1);
            return result;
        }

        /// <summary>
        /// 得到全灰材质 (材质实例)
        /// </summary>
        public static Material GUIGrayMaterialCopy()
        {
            // Wrapping the loaded asset in a new Material gives a separate instance on each call,
            // so changes to it leave the shared asset untouched.
            return new Material(Resources.Load<Material>("Materials/GUIGrayScale"));
        }
    }
}
