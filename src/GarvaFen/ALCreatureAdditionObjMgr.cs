/*
 * Creates attachment objects for one creature from their info objects and keeps the live list of
 * them. addChildAdditionObj has the info build the GameObject, wraps it in a class picked by the
 * info's type and records it. Attachments leave the list through _unregChildAdditionObj.
 */
using System.Collections.Generic;
using UnityEngine;

namespace GarvaFen
{
    /// <summary>
    /// 生物附加物体管理器，管理挂在生物身上的附加物体
    /// </summary>
    public class ALCreatureAdditionObjMgr
    {
        private _AALBasicCreatureControl _m_ccCreatureControl;
        private List<ALCreatureChildAdditionObj> _m_lChildAdditionObjList;

        public ALCreatureAdditionObjMgr(_AALBasicCreatureControl _creatureControl)
        {
            _m_ccCreatureControl = _creatureControl;
            _m_lChildAdditionObjList = new List<ALCreatureChildAdditionObj>();
        }

        /// <summary>
        /// 所属生物
        /// </summary>
        public _AALBasicCreatureControl creatureControl
        {
            get { return _m_ccCreatureControl; }
        }

        /// <summary>
        /// 当前的附加物体
        /// </summary>
        public List<ALCreatureChildAdditionObj> childAdditionObjList
        {
            // The live list is returned, not a copy, so changes made by callers change what the
            // manager holds.
            get { return _m_lChildAdditionObjList; }
        }

        /// <summary>
        /// 按附加物体信息创建附加物体，挂在生物根节点下
        /// </summary>
        public ALCreatureChildAdditionObj addChildAdditionObj(_AALSOBasicAdditionObjInfo _info)
        {
            if (null == _info)
                return null;

            // The info builds the object itself, given the owning creature and its creatureTrans
            // as parent. A null result means nothing is wrapped or recorded.
            GameObject _t_go = _info.createObj(_m_ccCreatureControl, _m_ccCreatureControl.creatureTrans);
            if (null == _t_go)
                return null;

            ALCreatureChildAdditionObj _t_obj;
            // Type checks run in this order, so an info of the mesh type always gets a mesh
            // wrapper. Any info type not listed gets the plain wrapper.
            if (_info is _AALSOBasicAdditionMeshObjInfo)
            {
                _AALSOBasicAdditionMeshObjInfo _t_meshInfo = (_AALSOBasicAdditionMeshObjInfo)_info;
                // Mesh attachments take their starting visibility from initActive before they are
                // wrapped.
                _t_go.SetActive(_t_meshInfo.initActive);
                _t_obj = new ALCreatureChildAdditionMeshObj(this, _t_meshInfo, _t_go);
            }
            else if (_info is _AALSOBasicAdditionLinkBonesObjInfo)
            {
                _t_obj = new ALCreatureChildAdditionLinkBoneObj(this, (_AALSOBasicAdditionLinkBonesObjInfo)_info, _t_go);
            }
            else
            {
                _t_obj = new ALCreatureChildAdditionObj(this, _info, _t_go);
            }

            _m_lChildAdditionObjList.Add(_t_obj);
            return _t_obj;
        }

        /// <summary>
        /// 附加物体从管理器中移除
        /// </summary>
        protected internal void _unregChildAdditionObj(ALCreatureChildAdditionObj _obj)
        {
            // Removes the first matching entry; an object that is not in the list is ignored.
            _m_lChildAdditionObjList.Remove(_obj);
        }
    }
}
