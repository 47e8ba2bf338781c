/*
 * Holds a list of loadable objects, loads them all with one completion callback and discards them
 * together.
 */
using System;
using System.Collections.Generic;

namespace GarvaFen
{
    /// <summary>
    /// 界面管理器基类
    /// 管理一组需要加载的界面对象，统一加载与释放
    /// </summary>
    public abstract class _AALUIWndMgr
    {
        /// <summary>
        /// 管理的加载对象列表
        /// </summary>
        protected List<_AALBasicLoadObj> _m_lLoadObjList;

        protected _AALUIWndMgr(bool _initLoadObjList)
        {
            _m_lLoadObjList = new List<_AALBasicLoadObj>();
            // Filling the list here calls the subclass override before the subclass constructor
            // body runs, so the subclass's own fields are not yet set. Passing false leaves the
            // list for the subclass to fill.
            if (_initLoadObjList)
            {
                _getLoadObjList(_m_lLoadObjList);
            }
        }

        /// <summary>
        /// 加载列表中的所有对象，全部完成后调用回调
        /// </summary>
        public void load(Action _loadedDelegate)
        {
            // A copy is loaded, so the list may be changed from inside a load callback.
            List<_AALBasicLoadObj> _t_list = new List<_AALBasicLoadObj>(_m_lLoadObjList);
            // The counter expects one step per entry. Each loaded object reports one done step,
            // and null entries count as done at once. For example, with three entries of which one
            // is null, one step is done immediately and the callback fires after the other two
            // finish loading.
            ALStepCounter _t_counter = new ALStepCounter();
            _t_counter.chgTotalStepCount(_t_list.Count);
            _t_counter.regAllDoneDelegate(_loadedDelegate);
            for (int i = 0; i < _t_list.Count; i++)
            {
                if (null == _t_list[i])
                {
                    _t_counter.addDoneStepCount();
                    continue;
                }
                _t_list[i].load(_t_counter.addDoneStepCount);
            }
        }

        /// <summary>
        /// 释放列表中的所有对象
        /// </summary>
        public virtual void discardAllObj()
        {
            // The list is kept, so load can run again afterwards.
            for (int i = 0; i < _m_lLoadObjList.Count; i++)
            {
                if (null != _m_lLoadObjList[i])
                    _m_lLoadObjList[i].discard();
            }
        }

        /// <summary>
        /// 获取需要管理的加载对象
        /// </summary>
        protected abstract void _getLoadObjList(List<_AALBasicLoadObj> _recList);
    }
}
