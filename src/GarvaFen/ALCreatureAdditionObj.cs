/*
 * Wraps a GameObject together with the info object it came from, exposing the info's objName as
 * its tag. Setting active touches the GameObject only when it still exists and its state really
 * changes, then runs the overridable _onActiveChg hook. discard first passes the GameObject to the
 * info's discardObj and drops the reference, then unregisters this object from
 * ALStaticAdditionObjMgr.instance; subclasses may override either step.
 */
namespace GarvaFen
{
    using UnityEngine;
    using System;

    public class ALCreatureAdditionObj
    {
        protected GameObject gameObject = null;
        protected _AALSOBasicAdditionObjInfo _m_oiObjInfo = null;
        protected internal ALCreatureAdditionObj(_AALSOBasicAdditionObjInfo _additionObjInfo, GameObject _obj)
        {
            gameObject = _obj;
            _m_oiObjInfo = _additionObjInfo;
        }

        public string tag
        {
            get
            {
                return _m_oiObjInfo.objName;
            }
        }
        public GameObject go
        {
            get
            {
                return gameObject;
            }
        }

        public virtual bool active
        {
            get
            {
                // Casting to UnityEngine.Object makes the comparison use Unity's null check, so a
                // destroyed GameObject also counts as missing.
                if (null == (UnityEngine.Object)go)
                {
                    return false;
                }
                return go.activeSelf;
            }
            set
            {
                if (null == (UnityEngine.Object)go)
                {
                    return;
                }
                // Returning on an unchanged state means _onActiveChg fires only for real
                // transitions.
                if (go.activeSelf == value)
                {
                    return;
                }
                go.SetActive(value);
                _onActiveChg(value);
            }
        }

        public void discard()
        {
            _removeGameObject();
            _unregFromParent();
        }

        protected internal virtual void _removeGameObject()
        {
            if (null == (UnityEngine.Object)gameObject)
            {
                return;
            }
            _m_oiObjInfo.discardObj(gameObject);
            // Clearing the reference makes a second discard skip discardObj.
            gameObject = null;
        }

        protected virtual void _unregFromParent()
        {
            ALStaticAdditionObjMgr.instance._unregAdditionObj(this);
        }

        protected virtual void _onActiveChg(bool _active)
        {
        }
    }
}
