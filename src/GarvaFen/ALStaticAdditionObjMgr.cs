/*
 * Keeps one shared list of addition objects that belong to no creature. addAdditionObj asks the
 * info to build a GameObject, wraps it in an ALCreatureAdditionObj and records it.
 * _unregAdditionObj removes it again and can be called only from this assembly or from subclasses.
 */
using System.Collections.Generic;
using UnityEngine;

namespace GarvaFen
{
    /// <summary>
    /// 独立附加物体管理器，管理不挂在生物身上的附加物体
    /// </summary>
    public class ALStaticAdditionObjMgr
    {
        private static ALStaticAdditionObjMgr _g_instance = new ALStaticAdditionObjMgr();

        public static ALStaticAdditionObjMgr instance
        {
            get
            {
                if (null == _g_instance)
                {
                    _g_instance = new ALStaticAdditionObjMgr();
                }
                return _g_instance;
            }
        }

        private List<ALCreatureAdditionObj> _m_lAdditionObjList;

        protected ALStaticAdditionObjMgr()
        {
            _m_lAdditionObjList = new List<ALCreatureAdditionObj>();
        }

        /// <summary>
        /// 按附加物体信息为生物创建独立的附加物体，放在场景根节点下
        /// </summary>
        public ALCreatureAdditionObj addAdditionObj(_AALSOBasicAdditionObjInfo _info, _AALBasicCreatureControl _creatureControl)
        {
            if (null == _info)
                return null;

            // The creature is only forwarded to createObj, with null as the second argument, and
            // the manager keeps no reference to the creature.
            GameObject _t_go = _info.createObj(_creatureControl, null);
            if (null == _t_go)
                return null;

            ALCreatureAdditionObj _t_obj = new ALCreatureAdditionObj(_info, _t_go);
            _m_lAdditionObjList.Add(_t_obj);
            return _t_obj;
        }

        /// <summary>
        /// 附加物体从管理器中移除
        /// </summary>
        protected internal void _unregAdditionObj(ALCreatureAdditionObj _obj)
        {
            // List.Remove on an object that is not in the list does nothing, so removing the same
            // object twice has no effect.
            _m_lAdditionObjList.Remove(_obj);
        }
    }
}
