/*
 * A pool of reusable items built from a template. init stores the template and fills the stack up
 * to the minimum count. popItem hands out a pooled item, or a newly created one, and records it in
 * the used list. pushBackCacheItem takes the item off that list and either resets and stacks it
 * or, once the stack holds the maximum, discards it. Items are reset when pushed back, so popped
 * items are already reset.
 */
using System.Collections.Generic;
using UnityEngine;

namespace GarvaFen
{
    /// <summary>
    /// 对象缓存池基类
    /// init时按模板预先创建最少数量的对象，popItem取出，pushBackCacheItem放回，
    /// 放回时超过最大数量的对象被释放; 取出未放回的对象在usedItemList中
    /// </summary>
    /// <typeparam name="TItem">缓存对象类型</typeparam>
    /// <typeparam name="TTemplate">模板类型</typeparam>
    public abstract class _AALCacheController<TItem, TTemplate> where TItem : class where TTemplate : class
    {
        private int _m_iMinCount;
        private int _m_iMaxCount;
        private TTemplate _m_tTemplate;
        private Stack<TItem> _m_sCacheItemStack;
        private List<TItem> _m_lUsedItemList;

        protected _AALCacheController(int _minCount, int _maxCount)
        {
            _m_iMinCount = _minCount;
            _m_iMaxCount = _maxCount;
            _m_tTemplate = null;
            _m_sCacheItemStack = new Stack<TItem>();
            _m_lUsedItemList = new List<TItem>();
        }

        /// <summary>
        /// 取出后还未放回的对象
        /// </summary>
        public List<TItem> usedItemList
        {
            get { return _m_lUsedItemList; }
        }

        /// <summary>
        /// 缓存名称，用于日志
        /// </summary>
        protected abstract string _warningTxt { get; }

        protected abstract TItem _createItem(TTemplate _template);
        protected abstract void _discardItem(TItem _item);
        protected abstract void _onInit(TTemplate _template);
        protected abstract void _resetItem(TItem _item);

        /// <summary>
        /// 设置模板并预先创建最少数量的对象
        /// </summary>
        public void init(TTemplate _template)
        {
            _m_tTemplate = _template;
            _onInit(_template);

            // Calling init again only tops the stack up to the minimum and keeps the items already
            // there. A null from _createItem stops the filling early, which leaves fewer than the
            // minimum.
            while (_m_sCacheItemStack.Count < _m_iMinCount)
            {
                TItem _t_item = _createItem(_m_tTemplate);
                if (null == _t_item)
                    break;
                _resetItem(_t_item);
                _m_sCacheItemStack.Push(_t_item);
            }
        }

        /// <summary>
        /// 取出一个对象，缓存为空时新建
        /// </summary>
        public TItem popItem()
        {
            TItem _t_item = null;
            // The stack is last-in first-out, so the most recently returned item comes out first.
            // The maximum count does not limit how many items are created, only how many are kept
            // in the stack.
            if (_m_sCacheItemStack.Count > 0)
                _t_item = _m_sCacheItemStack.Pop();
            else if (null == _m_tTemplate)
            {
                Debug.LogWarningFormat("{0} 缓存未初始化", _warningTxt);
                return null;
            }
            else
                _t_item = _createItem(_m_tTemplate);

            if (null != _t_item)
                _m_lUsedItemList.Add(_t_item);
            return _t_item;
        }

        /// <summary>
        /// 放回对象，缓存已满时释放
        /// </summary>
        public void pushBackCacheItem(TItem _item)
        {
            if (null == _item)
                return;

            _m_lUsedItemList.Remove(_item);
            // The limit applies to stored items. With a maximum of 5 and 5 already stacked, the
            // next returned item is discarded instead of stored. An item that is not in the used
            // list is still accepted, and Remove then does nothing.
            if (_m_sCacheItemStack.Count >= _m_iMaxCount)
            {
                _discardItem(_item);
                return;
            }

            _resetItem(_item);
            _m_sCacheItemStack.Push(_item);
        }

        /// <summary>
        /// 释放缓存中的所有对象
        /// </summary>
        public void discard()
        {
            // Items still handed out are only removed from the used list and are not passed to
            // _discardItem. With the template cleared, popItem warns and returns null until init
            // runs again.
            while (_m_sCacheItemStack.Count > 0)
                _discardItem(_m_sCacheItemStack.Pop());
            _m_lUsedItemList.Clear();
            _m_tTemplate = null;
        }
    }
}
