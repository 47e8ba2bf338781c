/*
 * Shows one row per item id and reuses row windows by index. RefreshItem adds rows only when there
 * are more ids than rows. It refreshes and shows row i with id i, and hides surplus rows without
 * destroying them. It shows the empty tip when the list is empty. Reset and discard are passed on
 * to every pooled row.
 */
using GarvaFen;
using System.Collections.Generic;

namespace SLGGame
{
    /// <summary>
    /// 资源包（道具）使用的列表：每个道具 id 一行，行窗口按下标复用，多出的行隐藏；没有道具时显示空提示
    /// </summary>
    public class GUIWndResBundleUseContainer : _ATALUGUISubWndBasicContainer<GUIMonoResBundleUseItem, GUIMonoResBundleUseContainer, GUIWndResBundleUseItem>
    {
        private List<GUIWndResBundleUseItem> _m_lItemList;

        public GUIWndResBundleUseContainer(GUIMonoResBundleUseContainer _containerMono) : base(_containerMono)
        {
        }

        protected override GUIWndResBundleUseItem _createItemWnd(GUIMonoResBundleUseItem _itemMono)
        {
            return new GUIWndResBundleUseItem(_itemMono);
        }

        protected override void _onWndInitDone()
        {
            // The list is created at init and set to null on discard, so RefreshItem does nothing
            // before init or after discard.
            _m_lItemList = new List<GUIWndResBundleUseItem>();
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
            if (null == _m_lItemList)
                return;
            for (int i = 0; i < _m_lItemList.Count; i++)
                _m_lItemList[i].resetWnd();
        }

        protected override void _onDiscard()
        {
            if (null == _m_lItemList)
                return;
            for (int i = 0; i < _m_lItemList.Count; i++)
                _m_lItemList[i].discard();
            _m_lItemList.Clear();
            _m_lItemList = null;
        }

        /// <summary>
        /// 按道具 id 列出（数量为背包里现有的）
        /// </summary>
        public void RefreshItem(List<int> _itemIdList)
        {
            if (null == _itemIdList || null == _m_lItemList)
                return;
            for (int i = 0; i < _itemIdList.Count; i++)
            {
                // The pool only grows. For example, 5 ids followed by 3 ids leaves rows 3 and 4
                // kept but hidden.
                if (_m_lItemList.Count <= i)
                    _m_lItemList.Add(addItemWnd());
                _m_lItemList[i].RefreshItem(_itemIdList[i]);
                _m_lItemList[i].showWnd();
            }
            for (int i = _itemIdList.Count; i < _m_lItemList.Count; i++)
                _m_lItemList[i].hideWnd();
            ALUGUICommon.setGameObjEnable(wnd.goEmptyTip, _itemIdList.Count == 0);
        }
    }
}
