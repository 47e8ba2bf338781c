/*
 * Pools grid item windows for a scroll list and binds each visible item to a data index. Items are
 * cloned from a hidden template on demand. The caller supplies a factory that wraps a cloned mono
 * in an item window, and a refresh callback that fills an item for its index. init must be called
 * first with the grid object, because without it no items can be created. setItemCount then grows
 * the pool, shows and refreshes the first count items and hides the rest, and discard releases
 * every item's object through ALCommon.releaseGameObj.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace GarvaFen
{
    /// <summary>
    /// 滚动格子列表的格子管理
    /// 按数据数量复制格子模板，每个显示中的格子对应一个数据序号
    /// </summary>
    internal class ALUGUIGridItemWndList<TItemMono, TItemWnd>
        where TItemMono : _TALUGUIMonoGridItem
        where TItemWnd : _ATALUGUIBasicGridItemWnd<TItemMono>
    {
        private _TALUGUIMonoGridWnd<TItemMono> _m_gridMono;
        private Func<TItemMono, TItemWnd> _m_dCreateItemWnd;
        private Action<TItemWnd, int> _m_dRefreshItemWnd;
        private List<TItemWnd> _m_lItemWndList;
        /// <summary>
        /// This is the requested data count, which can exceed the number of pooled items if
        /// creation failed, so every loop checks both bounds.
        /// </summary>
        private int _m_iItemCount;

        public ALUGUIGridItemWndList(Func<TItemMono, TItemWnd> _createItemWnd, Action<TItemWnd, int> _refreshItemWnd)
        {
            _m_dCreateItemWnd = _createItemWnd;
            _m_dRefreshItemWnd = _refreshItemWnd;
            _m_lItemWndList = new List<TItemWnd>();
            _m_iItemCount = 0;
        }

        public int totalCount
        {
            get { return _m_iItemCount; }
        }

        /// <summary>
        /// 设置格子列表的界面对象，模板隐藏
        /// </summary>
        public void init(_TALUGUIMonoGridWnd<TItemMono> _gridMono)
        {
            _m_gridMono = _gridMono;
            if (null != _m_gridMono && null != _m_gridMono.itemTemplate)
                _m_gridMono.itemTemplate.gameObject.SetActive(false);
        }

        /// <summary>
        /// 设置数据数量并刷新显示中的格子
        /// </summary>
        public void setItemCount(int _count)
        {
            // A negative count becomes 0, which hides every pooled item.
            _m_iItemCount = Math.Max(0, _count);

            while (_m_lItemWndList.Count < _m_iItemCount)
            {
                TItemWnd _t_itemWnd = _createItem();
                // Creation stops at the first failure, for example when there is no template,
                // leaving fewer items than _m_iItemCount.
                if (null == _t_itemWnd)
                    break;
                _m_lItemWndList.Add(_t_itemWnd);
            }

            // Items past the count stay pooled but hidden, so a longer list later reuses them.
            for (int i = 0; i < _m_lItemWndList.Count; i++)
            {
                TItemWnd _t_itemWnd = _m_lItemWndList[i];
                // Example: with 5 pooled items and a count of 3, items 0–2 get indexes 0–2 and are
                // shown and refreshed, while items 3–4 get index -1 and are hidden.
                if (i < _m_iItemCount)
                {
                    _t_itemWnd.itemIdx = i;
                    if (!_t_itemWnd.isShow)
                        _t_itemWnd.showWnd();
                    // Every visible item is refreshed on each call, even if its index did not
                    // change.
                    _refresh(_t_itemWnd);
                }
                else
                {
                    _t_itemWnd.itemIdx = -1;
                    _t_itemWnd.hideWnd();
                }
            }
        }

        /// <summary>
        /// 刷新所有显示中的格子
        /// </summary>
        public void refreshAllItem()
        {
            for (int i = 0; i < _m_iItemCount && i < _m_lItemWndList.Count; i++)
                _refresh(_m_lItemWndList[i]);
        }

        /// <summary>
        /// 对所有显示中的格子执行处理
        /// </summary>
        public void refreshAllItem(Action<TItemWnd, int> _action)
        {
            if (null == _action)
                return;
            for (int i = 0; i < _m_iItemCount && i < _m_lItemWndList.Count; i++)
                _action(_m_lItemWndList[i], i);
        }

        /// <summary>
        /// 刷新指定序号的格子
        /// </summary>
        public void refreshItem(int _itemIdx)
        {
            // Indexes outside the visible range are ignored rather than throwing.
            if (_itemIdx < 0 || _itemIdx >= _m_iItemCount || _itemIdx >= _m_lItemWndList.Count)
                return;
            _refresh(_m_lItemWndList[_itemIdx]);
        }

        /// <summary>
        /// 第一个满足条件的显示中格子
        /// </summary>
        public TItemWnd getFirstItemWnd(Func<TItemWnd, bool> _match)
        {
            for (int i = 0; i < _m_iItemCount && i < _m_lItemWndList.Count; i++)
            {
                // A null predicate matches the first visible item.
                if (null == _match || _match(_m_lItemWndList[i]))
                    return _m_lItemWndList[i];
            }
            return null;
        }

        /// <summary>
        /// 设置滚动位置，0为左/下，1为右/上
        /// </summary>
        public void setNormalizedPosition(float? _horizontal, float? _vertical)
        {
            if (null == _m_gridMono)
                return;
            ScrollRect _t_scrollRect = _m_gridMono.scrollRect;
            if (null == _t_scrollRect)
                return;
            // A null axis leaves that axis unchanged, and values outside 0–1 are clamped.
            if (_horizontal.HasValue)
                _t_scrollRect.horizontalNormalizedPosition = Mathf.Clamp01(_horizontal.Value);
            if (_vertical.HasValue)
                _t_scrollRect.verticalNormalizedPosition = Mathf.Clamp01(_vertical.Value);
        }

        /// <summary>
        /// 释放所有格子
        /// </summary>
        public void discard()
        {
            for (int i = 0; i < _m_lItemWndList.Count; i++)
            {
                TItemWnd _t_itemWnd = _m_lItemWndList[i];
                // The object is fetched before the item's discard runs and is released after it.
                GameObject _t_go = _t_itemWnd.getGameObj();
                _t_itemWnd.discard();
                ALCommon.releaseGameObj(_t_go);
            }
            _m_lItemWndList.Clear();
            // Resetting the count lets a later setItemCount rebuild the list from scratch.
            _m_iItemCount = 0;
        }

        private TItemWnd _createItem()
        {
            if (null == _m_gridMono || null == _m_gridMono.itemTemplate)
                return null;

            TItemMono _t_template = _m_gridMono.itemTemplate;
            // The template is hidden, so the copy starts hidden and showWnd activates it.
            TItemMono _t_itemMono = UnityEngine.Object.Instantiate<TItemMono>(_t_template, _t_template.transform.parent, false);
            return _m_dCreateItemWnd(_t_itemMono);
        }

        private void _refresh(TItemWnd _itemWnd)
        {
            if (null != _m_dRefreshItemWnd)
                _m_dRefreshItemWnd(_itemWnd, _itemWnd.itemIdx);
        }
    }
}
