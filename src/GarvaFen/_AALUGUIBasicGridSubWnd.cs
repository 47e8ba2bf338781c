/*
 * Logic object for a scrolling grid sub-window, wrapping an ALUGUIGridItemWndList built from the
 * subclass's _createItemWnd and _refreshItemwnd. Every public call goes through the _itemList
 * property. That property first loads a window whose initialization was deferred, then builds the
 * list if it does not yet exist, so the list can be used before _onLoaded and again after discard.
 * Scrolling uses normalized positions, and null leaves an axis unchanged.
 */
using System;

namespace GarvaFen
{
    /// <summary>
    /// 滚动格子列表子界面逻辑对象基类
    /// 设置数据数量后，每个显示中的格子通过_refreshItemwnd刷新对应序号的数据
    /// </summary>
    /// <typeparam name="TItemMono">格子界面对象脚本类型</typeparam>
    /// <typeparam name="TGridMono">列表界面对象脚本类型</typeparam>
    /// <typeparam name="TItemWnd">格子逻辑对象类型</typeparam>
    public abstract class _AALUGUIBasicGridSubWnd<TItemMono, TGridMono, TItemWnd> : _ATALBasicUISubWnd<TGridMono>
        where TItemMono : _TALUGUIMonoGridItem
        where TGridMono : _TALUGUIMonoGridWnd<TItemMono>
        where TItemWnd : _ATALUGUIBasicGridItemWnd<TItemMono>
    {
        private ALUGUIGridItemWndList<TItemMono, TItemWnd> _m_ilItemList;

        protected _AALUGUIBasicGridSubWnd(TGridMono _gridMono)
            : base(_gridMono)
        {
        }

        protected override void _onLoaded()
        {
            // Hides the template at init rather than on the first count change.
            _initItemList();
            base._onLoaded();
        }

        /// <summary>
        /// 数据数量
        /// </summary>
        public int totalCount
        {
            // Reading the count also goes through _itemList, so it can trigger the deferred load
            // and the list creation.
            get { return _itemList.totalCount; }
        }

        /// <summary>
        /// 创建格子逻辑对象
        /// </summary>
        protected abstract TItemWnd _createItemWnd(TItemMono _itemMono);

        /// <summary>
        /// 刷新格子显示的数据
        /// </summary>
        protected abstract void _refreshItemwnd(TItemWnd _itemWnd, int _itemIdx);

        /// <summary>
        /// 设置数据数量并回到列表开始
        /// </summary>
        public void setInitItemCount(int _count)
        {
            // The scroll happens before the count changes, so the list is rebuilt from the top
            // position.
            moveToTop();
            _itemList.setItemCount(_count);
        }

        /// <summary>
        /// 设置数据数量
        /// </summary>
        public void setItemCount(int _count)
        {
            _itemList.setItemCount(_count);
        }

        /// <summary>
        /// 设置数据数量，保持滚动位置
        /// </summary>
        public void setUpdateItemCount(int _count)
        {
            _itemList.setItemCount(_count);
        }

        public void refreshAllItem()
        {
            _itemList.refreshAllItem();
        }

        /// <summary>
        /// The action receives each item window together with its data index.
        /// </summary>
        public void refreshAllItem(Action<TItemWnd, int> _action)
        {
            _itemList.refreshAllItem(_action);
        }

        public void forceRefreshAllItem()
        {
            _itemList.refreshAllItem();
        }

        public void forceRefreshItem(int _itemIdx)
        {
            _itemList.refreshItem(_itemIdx);
        }

        public TItemWnd getFirstItemWnd(Func<TItemWnd, bool> _match)
        {
            return _itemList.getFirstItemWnd(_match);
        }

        public void moveToTop()
        {
            // Vertical normalized position 1 is the top and 0 is the bottom, as in
            // moveToRealBottom. Horizontal 0 is the left edge.
            _itemList.setNormalizedPosition(null, 1f);
        }

        public void moveToRealTop()
        {
            _itemList.setNormalizedPosition(null, 1f);
        }

        public void moveToRealBottom()
        {
            _itemList.setNormalizedPosition(null, 0f);
        }

        public void moveToLeft()
        {
            _itemList.setNormalizedPosition(0f, null);
        }

        public void moveToHorizontalRate(float _rate)
        {
            _itemList.setNormalizedPosition(_rate, null);
        }

        /// <summary>
        /// _rate runs from 0 at the bottom to 1 at the top, so 0.5 scrolls to the middle.
        /// </summary>
        public void moveToVerticalRate(float _rate)
        {
            _itemList.setNormalizedPosition(null, _rate);
        }

        private ALUGUIGridItemWndList<TItemMono, TItemWnd> _itemList
        {
            get
            {
                // The deferred load runs first, so the window is loaded before the list is built
                // on it.
                _initOnUse();
                _initItemList();
                return _m_ilItemList;
            }
        }

        // Also reached after discard.
        private void _initItemList()
        {
            // The null check makes the calls from _onLoaded and from _itemList build the list only
            // once.
            if (null != _m_ilItemList)
                return;
            _m_ilItemList = new ALUGUIGridItemWndList<TItemMono, TItemWnd>(_createItemWnd, _refreshItemwnd);
            _m_ilItemList.init(wnd);
        }

        protected override void _discard()
        {
            base._discard();
            // The list is discarded after the base discard and set to null, so a later access
            // through _itemList builds a new one.
            if (null != _m_ilItemList)
            {
                _m_ilItemList.discard();
                _m_ilItemList = null;
            }
        }
    }
}
