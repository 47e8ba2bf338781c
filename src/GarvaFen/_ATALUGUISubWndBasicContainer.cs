/*
 * Container window that fills itself with copies of a template child taken from the container
 * mono's itemTemplate. The template is fetched once and deactivated, either on load or on the
 * first addItemWnd. Each copy goes under the template's parent, gets a logic object from the
 * subclass, is shown and is kept in a list. clearAll discards every logic object and releases its
 * game object, and discard does the same after the base discard; moveToTop and moveToBottom set
 * the vertical scroll position.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace GarvaFen
{
    /// <summary>
    /// 子界面容器逻辑对象基类
    /// 子界面由容器的模板复制，依次添加
    /// </summary>
    /// <typeparam name="TItemMono">子界面对象脚本类型</typeparam>
    /// <typeparam name="TContainerMono">容器界面对象脚本类型</typeparam>
    /// <typeparam name="TItemWnd">子界面逻辑对象类型</typeparam>
    public abstract class _ATALUGUISubWndBasicContainer<TItemMono, TContainerMono, TItemWnd> : _ATALBasicUISubWnd<TContainerMono>
        where TItemMono : _AALBasicUIWndMono
        where TContainerMono : _TALUGUIMonoContainerWnd<TItemMono>
        where TItemWnd : _ATALBasicUISubWnd<TItemMono>
    {
        // Set by the initializer, which runs before the base constructor may initialise the window.
        private List<TItemWnd> _m_lItemWndList = new List<TItemWnd>();
        private TItemMono _m_itemTemplate;

        protected _ATALUGUISubWndBasicContainer(TContainerMono _containerMono)
            : base(_containerMono)
        {
        }

        protected override void _onLoaded()
        {
            // The template is fetched and hidden before the base load handling runs.
            _initTemplate();
            base._onLoaded();
        }

        /// <summary>
        /// 创建子界面逻辑对象
        /// </summary>
        protected abstract TItemWnd _createItemWnd(TItemMono _itemMono);

        /// <summary>
        /// 复制模板添加一个显示的子界面
        /// </summary>
        public TItemWnd addItemWnd()
        {
            // Repeated here because an item may be added before _onLoaded; without a window or a
            // template nothing is added and null is returned.
            _initTemplate();
            if (null == _m_itemTemplate)
                return null;

            // Passing false keeps the template's local position, rotation and scale under the same
            // parent.
            TItemMono _t_itemMono = UnityEngine.Object.Instantiate<TItemMono>(_m_itemTemplate, _m_itemTemplate.transform.parent, false);
            TItemWnd _t_itemWnd = _createItemWnd(_t_itemMono);
            // When the subclass returns no logic object, the fresh copy is released so it does not
            // stay in the hierarchy.
            if (null == _t_itemWnd)
            {
                ALCommon.releaseGameObj(_t_itemMono.gameObject);
                return null;
            }

            _m_lItemWndList.Add(_t_itemWnd);
            _t_itemWnd.showWnd();
            return _t_itemWnd;
        }

        /// <summary>
        /// 释放所有子界面
        /// </summary>
        public void clearAll()
        {
            for (int i = 0; i < _m_lItemWndList.Count; i++)
            {
                TItemWnd _t_itemWnd = _m_lItemWndList[i];
                // The game object is taken before discard, so it is still at hand whatever discard
                // does to the logic object.
                GameObject _t_go = _t_itemWnd.getGameObj();
                _t_itemWnd.discard();
                ALCommon.releaseGameObj(_t_go);
            }
            // The template is never in the list, so it survives clearing and later adds still
            // work.
            _m_lItemWndList.Clear();
        }

        /// <summary>
        /// 对所有子界面执行处理
        /// </summary>
        public void refreshAllItem(Action<TItemWnd> _action)
        {
            if (null == _action)
                return;
            for (int i = 0; i < _m_lItemWndList.Count; i++)
                _action(_m_lItemWndList[i]);
        }

        /// <summary>
        /// 滚动到顶部
        /// </summary>
        public void moveToTop()
        {
            ScrollRect _t_scrollRect = _getScrollRect();
            if (null != _t_scrollRect)
                _t_scrollRect.verticalNormalizedPosition = 1f;
        }

        /// <summary>
        /// 滚动到底部
        /// </summary>
        public void moveToBottom()
        {
            ScrollRect _t_scrollRect = _getScrollRect();
            if (null != _t_scrollRect)
                _t_scrollRect.verticalNormalizedPosition = 0f;
        }

        private void _initTemplate()
        {
            if (null != _m_itemTemplate || null == wnd)
                return;
            _m_itemTemplate = wnd.itemTemplate;
            // The template only serves as the source of copies.
            if (null != _m_itemTemplate)
                _m_itemTemplate.gameObject.SetActive(false);
        }

        private ScrollRect _getScrollRect()
        {
            if (null == wnd)
                return null;
            return wnd.scrollRect;
        }

        protected override void _discard()
        {
            base._discard();
            clearAll();
        }
    }
}
