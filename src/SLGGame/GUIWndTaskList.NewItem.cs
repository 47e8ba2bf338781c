/*
 * Grid sub-window that lists tasks in GUIWndTaskListNewItem1 cells. setItemsList stores the task
 * list and sets the grid's item count to its length. The grid then calls _refreshItemwnd with each
 * cell and its index, and the cell gets the task at that index.
 */
using System;
using System.Collections.Generic;
using GarvaFen;

namespace SLGGame
{
    public class GUIWndTaskListNewGrid : _AALUGUIBasicGridSubWnd<GUIMonoTaskListNewItem1, GUIMonoTaskListNewGrid, GUIWndTaskListNewItem1>
        {
            /// <summary>
            /// The same list object the caller passed in; it is not copied.
            /// </summary>
            List<Task> _m_lTaskList;


            public GUIWndTaskListNewGrid(GUIMonoTaskListNewGrid _gridMono)
                : base(_gridMono)
            {

            }

            #region override

            protected override GUIWndTaskListNewItem1 _createItemWnd(GUIMonoTaskListNewItem1 _itemMono)
            {
                return new GUIWndTaskListNewItem1(_itemMono);
            }

            protected override void _refreshItemwnd(GUIWndTaskListNewItem1 _itemWnd, int _itemIdx)
            {
                // A cell whose index is past the end gets SetData(null); with 5 tasks, index 5 is
                // cleared.
                if (_itemIdx >= _m_lTaskList.Count)
                {
                    _itemWnd.SetData(null);
                    return;
                }

                _itemWnd.SetData(_m_lTaskList[_itemIdx]);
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

            protected override void _onReset()
            {
            }

            protected override void _onDiscard()
            {
            }

            #endregion override

            #region set get data

            public void setItemsList(List<Task> _recordInfoList)
            {
                if (_recordInfoList == null)
                {
                    // A null list keeps the previous list and item count.
                    return;
                }

                // Because the reference is kept, later edits to the caller's list are seen by
                // _refreshItemwnd, but the item count changes only when this method is called
                // again.
                _m_lTaskList = _recordInfoList;
                if (_m_lTaskList == null)
                {
                    setItemCount(0);
                }
                else
                {
                    setItemCount(_m_lTaskList.Count);
                }
            }

            #endregion set get data
        }
}
