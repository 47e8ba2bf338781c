/*
 * Logic object for a scrolling grid window loaded from resources. The item list is created only in
 * _onLoaded, from the subclass's _createItemWnd and _refreshItemwnd. It is discarded before the
 * base window discard.
 */
namespace GarvaFen
{
    /// <summary>
    /// 从资源加载的滚动格子列表界面逻辑对象基类
    /// </summary>
    /// <typeparam name="TItemMono">格子界面对象脚本类型</typeparam>
    /// <typeparam name="TGridMono">列表界面对象脚本类型</typeparam>
    /// <typeparam name="TItemWnd">格子逻辑对象类型</typeparam>
    public abstract class _AALUGUIBasicGridWnd<TItemMono, TGridMono, TItemWnd> : ALBasicHotFixWnd<TGridMono>
        where TItemMono : _TALUGUIMonoGridItem
        where TGridMono : _TALUGUIMonoGridWnd<TItemMono>
        where TItemWnd : _ATALUGUIBasicGridItemWnd<TItemMono>
    {
        private ALUGUIGridItemWndList<TItemMono, TItemWnd> _m_ilItemList;

        protected _AALUGUIBasicGridWnd(EALUIWndLayer _wndLayer)
            : base(_wndLayer)
        {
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
        /// 设置数据数量，界面未加载时不处理
        /// </summary>
        public void setItemCount(int _count)
        {
            // A count set before the window has loaded is dropped, not stored, so callers must set
            // the count again after loading.
            if (null == _m_ilItemList)
                return;
            _m_ilItemList.setItemCount(_count);
        }

        protected override void _onLoaded()
        {
            // The list is created before base._onLoaded runs, so it already exists while that call
            // proceeds.
            _m_ilItemList = new ALUGUIGridItemWndList<TItemMono, TItemWnd>(_createItemWnd, _refreshItemwnd);
            _m_ilItemList.init(wnd);
            base._onLoaded();
        }

        protected override void _discard()
        {
            // The items go first, while the list object that holds them still exists.
            if (null != _m_ilItemList)
            {
                _m_ilItemList.discard();
                // Set to null so that setItemCount is ignored after discard until the window loads
                // again.
                _m_ilItemList = null;
            }
            base._discard();
        }
    }
}
