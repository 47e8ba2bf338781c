/*
 * Collects resource-use objects so they can all be discarded together.
 */
using System.Collections.Generic;

namespace GarvaFen
{
    /// <summary>
    /// 保存多个资源使用对象的容器
    /// </summary>
    public class ALResObjListContainer : _AALResObjContainer
    {
        private List<_IALResObj> _m_lResObjList;

        public ALResObjListContainer()
        {
            _m_lResObjList = new List<_IALResObj>();
        }

        protected internal override void _regResObj(_IALResObj _resObj)
        {
            // Null and already registered objects are ignored, so one discard call discards each
            // object once.
            if (null == _resObj || _m_lResObjList.Contains(_resObj))
                return;
            _m_lResObjList.Add(_resObj);
        }

        public override void discard()
        {
            // The list is swapped out first, so objects registered while discarding land in the
            // fresh list and the container can be used again.
            List<_IALResObj> _t_list = _m_lResObjList;
            _m_lResObjList = new List<_IALResObj>();
            for (int i = 0; i < _t_list.Count; i++)
                _t_list[i].discard();
        }
    }
}
