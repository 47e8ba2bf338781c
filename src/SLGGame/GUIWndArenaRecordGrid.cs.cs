/*
 * Scrolling grid of arena battle records. RefreshListData stores the list and sets the item count,
 * and the base grid then calls _refreshItemwnd with an index to fill each row built by
 * _createItemWnd. The list reference is stored rather than copied, so changes made to that list
 * show the next time rows are refreshed.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using GC2GS;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIWndArenaRecordGrid : _AALUGUIBasicGridSubWnd<GUIMonoArenaRecordGridItem, GUIMonoArenaRecordGrid, GUIWndArenaRecordGridItem>
    {
        private List<GC2GS_ArenaBattleRecordInfo> recordList;

        public GUIWndArenaRecordGrid(GUIMonoArenaRecordGrid _containerMono) : base(_containerMono)
        {
            this.recordList = new List<GC2GS_ArenaBattleRecordInfo>();
        }

        protected override GUIWndArenaRecordGridItem _createItemWnd(GUIMonoArenaRecordGridItem _itemMono)
        {
            return new GUIWndArenaRecordGridItem(_itemMono);
        }

        protected override void _onWndInitDone()
        {
        }

        protected override void _onDiscard()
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

        /// <summary>
        /// An index at or past the end of the stored list leaves that row unchanged instead of
        /// throwing.
        /// </summary>
        protected override void _refreshItemwnd(GUIWndArenaRecordGridItem _itemWnd, int _itemIdx)
        {
            if (this.recordList == null)
            {
                return;
            }
            if (_itemIdx >= this.recordList.Count)
            {
                return;
            }
            _itemWnd.SetInfo(this.recordList[_itemIdx]);
        }

        /// <summary>
        /// Scrolls back to the top before setting the new count. A null list gives zero rows rather
        /// than an exception.
        /// </summary>
        public void RefreshListData(List<GC2GS_ArenaBattleRecordInfo> _recordList)
        {
            base.moveToTop();
            this.recordList = _recordList;
            if (this.recordList == null)
            {
                base.setInitItemCount(0);
            }
            else
            {
                base.setInitItemCount(this.recordList.Count);
            }
        }
    }
}
