/*
 * Child addition object for a mesh that keeps its own activity flag, seeded from the info's
 * initActive rather than the GameObject's activeSelf. On construction it collects every
 * SkinnedMeshRenderer under the GameObject. Each real activity change sets the GameObject and,
 * while that list is non-empty, queues the parent manager with ALCreatureMeshCombineMgr so its
 * meshes are combined again; after clearRenderList, activity changes no longer queue anything.
 */
namespace GarvaFen
{
    using UnityEngine;
    using System;
    using System.Collections.Generic;

    public class ALCreatureChildAdditionMeshObj : ALCreatureChildAdditionObj
    {
        private ALCreatureAdditionObjMgr _m_momParentAdditionObjMgr;
        protected List<SkinnedMeshRenderer> _m_lSkinnedRenderList;

        protected bool _m_bIsActive;
        protected internal ALCreatureChildAdditionMeshObj(ALCreatureAdditionObjMgr _parentMgr, _AALSOBasicAdditionMeshObjInfo _additionObjInfo, GameObject _obj)
            : base(_parentMgr, _additionObjInfo, _obj)
        {
            _m_momParentAdditionObjMgr = _parentMgr;
            _m_bIsActive = _additionObjInfo.initActive;

            _m_lSkinnedRenderList = new List<SkinnedMeshRenderer>();
            // Passing true also collects renderers on inactive children, so meshes that start
            // hidden are still known.
            _m_lSkinnedRenderList.AddRange(_obj.GetComponentsInChildren<SkinnedMeshRenderer>(true));
        }

        public List<SkinnedMeshRenderer> renderList
        {
            get
            {
                return _m_lSkinnedRenderList;
            }
        }
        public ALCreatureAdditionObjMgr parentMeshMgr
        {
            get
            {
                return _m_momParentAdditionObjMgr;
            }
        }

        public override bool active
        {
            get
            {
                if (null == (UnityEngine.Object)go)
                {
                    return false;
                }
                return _m_bIsActive;
            }
            set
            {
                if (null == (UnityEngine.Object)go)
                {
                    return;
                }
                // Compares against the stored flag, not activeSelf, so a value equal to the flag
                // returns without touching the GameObject even if the two disagree.
                if (_m_bIsActive == value)
                {
                    return;
                }
                _m_bIsActive = value;
                go.SetActive(value);
                _onActiveChg(_m_bIsActive);
            }
        }
        public void clearRenderList()
        {
            _m_lSkinnedRenderList.Clear();
        }
        //activity - deactivity - activity 的连续动作，保证每次合并是正确的蒙皮信息
        protected override void _onActiveChg(bool _active)
        {
            // An empty list means there is nothing to recombine.
            if (_m_lSkinnedRenderList.Count <= 0)
            {
                return;
            }
            ALCreatureMeshCombineMgr.instance.addNeedCombineMgr(_m_momParentAdditionObjMgr);
        }
    }
}
