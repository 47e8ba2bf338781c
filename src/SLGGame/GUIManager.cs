using System;
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// Opens the views that are plain components rather than SLGBasicUIWnd windows: a GameObject
    /// named after the view type, carrying it, under the given UI layer's root.
    /// </summary>
    public class GUIManager : Singleton<GUIManager>
    {
        /// <summary>
        /// Creates the view on the layer and hands it to _onShow (which may be null).
        /// </summary>
        public T ShowWnd<T>(EALUIWndLayer _layer, Action<T> _onShow) where T : MonoBehaviour
        {
            GameObject go = new GameObject(typeof(T).Name);
            Transform parent = _AALMonoMain.instance != null ? _AALMonoMain.instance.getUILayerRoot(_layer) : null;
            if (parent != null)
            {
                go.transform.SetParent(parent, false);
            }
            T view = go.AddComponent<T>();
            if (_onShow != null)
            {
                _onShow(view);
            }
            return view;
        }
    }
}
