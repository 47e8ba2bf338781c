/*
 * Builds the outline of a building footprint from pooled tiles: in a width-by-length grid, only
 * border cells get a tile, laid out in an isometric diamond under a parent object named after the
 * building UID. The parent starts hidden. Either changeAreaTips overload shows it and recolours
 * every tile, and one of them also moves it first. clear reparents all tiles to the manager's
 * root, hands them back to the cache, and destroys the parent.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class BuildingAreaTipObj
    {

        private long _m_lBuildingUID;
        /// <summary>
        /// Holds one item for each border tile actually taken from the cache.
        /// </summary>
        private List<BuildingAreaTipItem> _m_lBuildingAreaView;

        /// <summary>
        /// Scratch reference reused by both recolour loops.
        /// </summary>
        private BuildingAreaTipItem _m_tempTip;

        private GameObject _m_gParent;

        public long BuildingUID
        {
            get
            {
                return _m_lBuildingUID;
            }
            set
            {
                _m_lBuildingUID = value;
                // Keeps the parent object's name in step with the UID when the manager rekeys this
                // tip.
                _m_gParent.name = _m_lBuildingUID.ToString();
            }
        }
        public BuildingAreaTipObj(long _uid,int _length,int _width,Vector3 _pos)
        {
            _m_lBuildingAreaView = new List<BuildingAreaTipItem>();
            _m_lBuildingUID = _uid;
            _m_gParent = new GameObject();
            _m_gParent.name = _uid.ToString();
            // A fixed tilt is applied to the parent, and tiles take identity local rotation, so
            // they all lie in that tilted plane.
            _m_gParent.transform.rotation = new Quaternion(0.3f, 0, 0, 0.9f);
            _m_gParent.transform.SetParent(BuildingAreaTipMgr.instance.RootGo.transform);
            _m_gParent.transform.position = _pos;
            
            for (int i=0; i<_width; i++)
            {
                for (int j=0; j<_length; j++)
                {
                    // Only border cells get a tile: for width 3 by length 4 there are 12 cells, of
                    // which the 2 interior ones are skipped, leaving 10 tiles.
                    if(i == 0 || j == 0 || i == _width - 1 || j == _length - 1)
                    {
                        WCGBuildingAreaView _obj = BuildingAreaTipMgr.instance.Cache.popItem();
                        if (null == _obj)
                        {
                            // An empty cache skips the rest of the current row.
                            break;
                        }
                        // Each step in j moves right and up, and each step in i moves left and up.
                        // Cell i=0, j=0 sits at (-0.54, 0); cell i=1, j=2 sits at (-0.27, 0.525).
                        float deltaX = (j-i-2)*0.54f*0.5f;
                        float deltaY = (j+i)*0.35f*0.5f;
                        _obj.gameObject.SetActive(true);
                        _obj.gameObject.transform.parent = _m_gParent.transform;
                        _obj.gameObject.transform.localRotation = Quaternion.identity;
                        _obj.gameObject.transform.localPosition = new Vector3(deltaX, deltaY, 0);
                        BuildingAreaTipItem _item = new BuildingAreaTipItem(deltaX, deltaY, _obj);
                        _m_lBuildingAreaView.Add(_item);
                    }
                }
            }
            // Stays hidden until the first colour change.
            _m_gParent.SetActive(false);
        }

        public void changeAreaTips(SLGBuildingAreaColorType _type, Vector3 pos)
        {
            // Activation happens before the empty check, so a tip with no tiles still becomes
            // visible but is not moved.
            if (!_m_gParent.activeInHierarchy)
            {
                _m_gParent.SetActive(true);
            }
            if(_m_lBuildingAreaView.Count == 0)
            {
                return;
            }
            _m_gParent.transform.position = pos;
            for (int i=0; i< _m_lBuildingAreaView.Count; i++)
            {
                _m_tempTip = _m_lBuildingAreaView[i];
                if (null == _m_tempTip)
                {
                    continue;
                }
                _m_tempTip.refreshColor(_type);
            }
        }
        /// <summary>
        /// Same as the overload above, but keeps the current position.
        /// </summary>
        public void changeAreaTips(SLGBuildingAreaColorType _type)
        {
            if (!_m_gParent.activeInHierarchy)
            {
                _m_gParent.SetActive(true);
            }
            if (_m_lBuildingAreaView.Count == 0)
            {
                return;
            }
            for (int i = 0; i < _m_lBuildingAreaView.Count; i++)
            {
                _m_tempTip = _m_lBuildingAreaView[i];
                if (null == _m_tempTip)
                {
                    continue;
                }
                _m_tempTip.refreshColor(_type);
            }
        }

        public void clear()
        {
            for (int i = 0; i < _m_lBuildingAreaView.Count; i++)
            {
                // Reparenting to the shared root before returning each view keeps the pooled tiles
                // from being destroyed along with the parent below.
                _m_lBuildingAreaView[i].discard().transform.SetParent(BuildingAreaTipMgr.instance.RootGo.transform);
                BuildingAreaTipMgr.instance.Cache.pushBackCacheItem(_m_lBuildingAreaView[i].discard());
            }
            _m_lBuildingAreaView.Clear();
            UnityEngine.GameObject.Destroy(_m_gParent);
        }

        public void SetActive(bool _active)
        {
            _m_gParent.SetActive(_active);
        }

        public void SetPos(Vector3 _pos)
        {
            _m_gParent.transform.position = _pos;
        }
    }
}
