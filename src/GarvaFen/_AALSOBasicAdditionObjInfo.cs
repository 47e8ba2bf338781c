/*
 * Serializable description of an object attached to a creature. createObj instantiates the
 * subclass's resource under a parent and names it objName; discardObj releases it. Each calls its
 * subclass hook.
 */
using System;
using UnityEngine;

namespace GarvaFen
{
    /// <summary>
    /// 生物附加物体信息基类
    /// </summary>
    [Serializable]
    public abstract class _AALSOBasicAdditionObjInfo
    {
        /// <summary>
        /// 附加物体名称，作为附加物体的标签
        /// </summary>
        public string objName;

        protected _AALSOBasicAdditionObjInfo()
        {
        }

        /// <summary>
        /// 为生物创建附加物体，挂在_parent下
        /// </summary>
        public GameObject createObj(_AALBasicCreatureControl _creatureControl, Transform _parent)
        {
            // Without a resource no object is made and _onCreateObj is not called. The instance is
            // placed with worldPositionStays false, so it keeps its local transform relative to
            // _parent.
            GameObject _t_res = _getResGameObject(_creatureControl);
            if (null == _t_res)
                return null;

            GameObject _t_go = UnityEngine.Object.Instantiate(_t_res, _parent, false);
            _t_go.name = objName;
            _onCreateObj();
            return _t_go;
        }

        /// <summary>
        /// 释放附加物体
        /// </summary>
        public void discardObj(GameObject _go)
        {
            // The hook runs before the object is released.
            _onDiscardObj();
            ALCommon.releaseGameObj(_go);
        }

        /// <summary>
        /// 附加物体的资源对象
        /// </summary>
        protected abstract GameObject _getResGameObject(_AALBasicCreatureControl _creatureControl);
        protected abstract void _onCreateObj();
        protected abstract void _onDiscardObj();
    }
}
