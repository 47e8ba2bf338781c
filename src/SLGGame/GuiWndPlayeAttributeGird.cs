/*
 * Implements a scrolling grid of player attribute rows. RefreshListData stores the interior flag
 * and team id, scrolls to the top, fetches the row list from LordModel, and sets the grid's item
 * count to that list's size. _refreshItemwnd then fills an item window from the row at its index,
 * passing the stored flag and team id along, and sets its background by index.
 */
namespace SLGGame {
    using GarvaFen;
    using System;
    using System.Collections.Generic;

    public class GuiWndPlayeAttributeGird : _AALUGUIBasicGridSubWnd<GUIMonoPlayerAttributeItem, GUIMonoPlayerAttributeGird, GUIWndPlayerAttributeItem>
    {
        /// <summary>
        /// May be replaced by null from GetDocListByType, which is why the refresh and count code
        /// both check for it.
        /// </summary>
        private List<LordModel.AttibuteItem> infoList;
        private int teamId;
        private bool isIterIor;

        public GuiWndPlayeAttributeGird(GUIMonoPlayerAttributeGird _containerMono) : base(_containerMono)
        {
            this.infoList = new List<LordModel.AttibuteItem>();
        }

        protected override GUIWndPlayerAttributeItem _createItemWnd(GUIMonoPlayerAttributeItem _itemMono)
        {
            GUIWndPlayerAttributeItem item = new GUIWndPlayerAttributeItem(_itemMono);
            return item;
        }

        protected override void _onDiscard()
        {
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onWndInitDone()
        {
        }

        protected override void _refreshItemwnd(GUIWndPlayerAttributeItem _itemWnd, int _itemIdx)
        {
            if (this.infoList != null)
            {
                // Indexes at or beyond the list length leave the item window unchanged.
                if (_itemIdx < this.infoList.Count)
                {
                    LordModel.AttibuteItem item = this.infoList[_itemIdx];
                    _itemWnd.SetItemInfo(item.refData, item.isTitle, this.teamId, this.isIterIor);
                    _itemWnd.SetBgColor(_itemIdx);
                }
            }
        }

        /// <summary>
        /// The flag and team id are stored before the item count changes, so later item refreshes
        /// use the new values. A null list yields an empty grid of 0 items.
        /// </summary>
        public void RefreshListData(bool _isIterIor, int _teamId = 0)
        {
            this.isIterIor = _isIterIor;
            this.teamId = _teamId;
            base.moveToTop();
            this.infoList = Singleton<SLGGame.LordModel>.instance.GetDocListByType(this.isIterIor);
            if (this.infoList == null)
            {
                base.setInitItemCount(0);
            }
            else
            {
                base.setInitItemCount(this.infoList.Count);
            }
        }

        public override void showWnd()
        {
            base.showWnd();
        }
    }
}
