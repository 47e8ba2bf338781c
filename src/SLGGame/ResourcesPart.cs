/*
 * Holds one bubble GameObject with its ResourcesBubbleIndex and hands it back to the bubble
 * factory cache when released. setModel releases any held object first, and discard, Clear and
 * clearModel all end in the same release.
 */
using UnityEngine;
using GarvaFen;

namespace SLGGame
{
    public class ResourcesPart
    {
        public ResourcesPart()
        {
        }

        #region

        private ResourcesBubbleIndex _m_miModelIndex = null;
        private GameObject model = null;

        public ResourcesBubbleIndex ModelIndex
        {
            get { return _m_miModelIndex; }
        }

        public GameObject PartModel
        {
            get
            {
                return model.gameObject;
            }
        }

        public void setModel(ResourcesBubbleIndex _modelIndex, GameObject go)
        {
            // A null object is ignored and the current one is kept.
            if (null == go || null == go.transform)
            {
                return;
            }

            clearModel();

            _m_miModelIndex = _modelIndex;
            model = go;
        }

        public void setPosition(Vector3 _pos)
        {
            // Position and rotation changes do nothing when no object is held.
            if (null != model)
            {
                model.gameObject.transform.position = _pos;
            }
        }

        public void setEul(Vector3 _eul)
        {
            if (null != model)
            {
                model.gameObject.transform.eulerAngles = _eul;
            }
        }

        public void discard()
        {
            Clear();
        }

        public void Clear()
        {
            clearModel();
        }

        public void clearModel()
        {
            if (null != model)
            {
                // Returns the object to the factory cache with its index, then drops both
                // references, so a second call pushes nothing.
                Singleton<BuildingBubbleMgr>.instance.bubbleFactory.PushBackPartCacheItem(_m_miModelIndex, model);
                model = null;
            }
            _m_miModelIndex = null;
        }

        #endregion
    }
}
