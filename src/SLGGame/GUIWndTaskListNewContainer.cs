/*
 * Binds a list of Task objects onto a pool of task rows. SetItemList reuses rows by index, creates
 * rows through addItemWnd when the list is longer than the pool, and hides the rows past the end.
 * The _createItemWnd override wraps each row mono in a GUIWndTaskListNewItem. Reset and discard
 * are passed on to every pooled row, and after discard the pool reference is null.
 * GetTaskReachItem and GetFirstItem read the pool as the last binding left it, hidden rows
 * included.
 */
using System;

using System.Collections.Generic;

using GarvaFen;

using SLGGame;

namespace SLGGame
{
    public class GUIWndTaskListNewContainer : _ATALUGUISubWndBasicContainer<GUIMonoTaskListNewItem, GUIMonoTaskListNewContainer, GUIWndTaskListNewItem>
    {
        //成员变量

        private List<GUIWndTaskListNewItem> _m_lItemWndList;

        public GUIWndTaskListNewContainer(GUIMonoTaskListNewContainer _containerMono) :
            base(_containerMono)
        {
            // Row i shows task i of the last SetItemList call. Rows are hidden but never removed,
            // so Count only grows.
            _m_lItemWndList = new List<GUIWndTaskListNewItem>();
        }

        /// <summary>
        /// Exposes the live pool rather than a copy, so it includes hidden rows beyond the current
        /// task count.
        /// </summary>
        public List<GUIWndTaskListNewItem> taskItemList
        {
            get
            {
                return _m_lItemWndList;
            }
        }

        protected override GUIWndTaskListNewItem _createItemWnd(GUIMonoTaskListNewItem _itemMono)
        {

            return new GUIWndTaskListNewItem(_itemMono);

        }

        protected override void _onWndInitDone()
        {

        }

        protected override void _onShowWnd()
        {

        }

        protected override void _onHideWnd()
        {
        }

        /// <summary>
        /// Resets every row but keeps the rows in the pool for reuse.
        /// </summary>
        protected override void _onReset()
        {
            if (null != _m_lItemWndList)
            {
                for (int __i = 0; __i < _m_lItemWndList.Count; ++__i)
                {
                    _m_lItemWndList[__i].resetWnd();
                }
            }
        }

        /// <summary>
        /// Discards each row and then drops the pool, so the list is null afterwards.
        /// </summary>
        protected override void _onDiscard()
        {
            if (null != _m_lItemWndList)
            {
                for (int __i = 0; __i < _m_lItemWndList.Count; ++__i)
                {
                    _m_lItemWndList[__i].discard();
                }
                _m_lItemWndList = null;
            }
        }

        /// <summary>
        /// Null or empty input hides all rows from an earlier call and returns.
        /// </summary>
        public void SetItemList(List<Task> _itemInfoList, Action<GUIWndTaskListNewItem> _action = null)
        {
            if (_itemInfoList == null || _itemInfoList.Count == 0)
            {
                for (int i = 0; i < _m_lItemWndList.Count; ++i)
                {
                    _m_lItemWndList[i].hideWnd();
                }
                return;
            }
            
            GUIWndTaskListNewItem __item = null;
            for (int i = 0; i < _itemInfoList.Count; ++i)
            {
                // A row is created only when the index runs past the pool. For example, with 2
                // pooled rows and 4 tasks, rows are created for i = 2 and i = 3.
                if (i >= _m_lItemWndList.Count)
                {
                    __item = addItemWnd();

                    if (null == __item)
                    {
                        continue;
                    }
                    // The click callback is attached only to rows created here, so reused rows
                    // keep the callback they were given when created.
                    __item.clickSelectDelegate = _action;
                    _m_lItemWndList.Add(__item);
                }
                // Reading the row back from the pool gives reused and newly added rows the same
                // bind-and-show path.
                __item = _m_lItemWndList[i];
                __item.SetData(_itemInfoList[i]);
                __item.showWnd();
            }

            // Leftover rows are hidden, not destroyed. With 5 rows and 3 tasks, rows 3 and 4 are
            // hidden.
            for (int i = _itemInfoList.Count; i < _m_lItemWndList.Count; ++i)
            {
                _m_lItemWndList[i].hideWnd();
            }
        }

        /// <summary>
        /// Returns the first row whose task is in Reach state, or null. Hidden rows are searched
        /// too, and they still hold their earlier Task.
        /// </summary>
        public GUIWndTaskListNewItem GetTaskReachItem()
        {

            if (_m_lItemWndList == null || _m_lItemWndList.Count == 0)
            {
                return null;
            }

            return _m_lItemWndList.Find(x => x.TaskInfo.state == TaskStatusType.Reach);
        }


        /// <summary>
        /// Returns row 0, or null when the pool is empty. After an empty SetItemList call, row 0
        /// may be hidden.
        /// </summary>
        public GUIWndTaskListNewItem GetFirstItem()
        {

            if (_m_lItemWndList == null || _m_lItemWndList.Count == 0)
            {
                return null;
            }

            return _m_lItemWndList[0];
        }
    }
}
