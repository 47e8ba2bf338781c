/*
 * Builds and shows the grid of selectable head icons. RefreshListData rebuilds one model per
 * MasterIconDocTable row, marks which are unlocked, sorts them, finds the player's current HeadId
 * in the sorted list and sets the item count. The base grid then calls _refreshItemwnd for each
 * cell. Clicks come back through _onItemSelectCallback, which either shows a tip for a locked icon
 * or moves the highlight. selIndex is a position in the sorted list, so it must be worked out
 * again after each sort.
 */
namespace SLGGame
{
    using GarvaFen;
    using System;
    using System.Collections.Generic;

    public class GuiWndPlayerIconSelectGird : _AALUGUIBasicGridSubWnd<GUIMonoPlayerIconSelectItem, GUIMonoPlayerIconSelectGird, GUIWndPlayerIconSelectItem>
    {
        /// <summary>
        /// Models in sorted order; list index equals grid item index.
        /// </summary>
        private List<PlayerHeadIconModel> infoList;
        private int selIndex;
        /// <summary>
        /// Record id of the last unlocked icon clicked; it is set only on such a click.
        /// </summary>
        public int selId;

        public GuiWndPlayerIconSelectGird(GUIMonoPlayerIconSelectGird _containerMono) : base(_containerMono)
        {
            this.infoList = new List<PlayerHeadIconModel>();
        }

        protected override GUIWndPlayerIconSelectItem _createItemWnd(GUIMonoPlayerIconSelectItem _itemMono)
        {
            // Every cell's clicks are routed back to this grid.
            return new GUIWndPlayerIconSelectItem(_itemMono) { 
                itemSelectCallback = new Action<int, int>(this._onItemSelectCallback)
            };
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

        public override void showWnd()
        {
            base.showWnd();
        }

        protected override void _refreshItemwnd(GUIWndPlayerIconSelectItem _itemWnd, int _itemIdx)
        {
            if (this.infoList != null)
            {
                // Cell indexes beyond the list are left as they are.
                if (_itemIdx < this.infoList.Count)
                {
                    PlayerHeadIconModel itemInfo = this.infoList[_itemIdx];
                    _itemWnd.SetItemInfo(itemInfo, _itemIdx);
                    _itemWnd.SetItemSel(this.selIndex == _itemIdx);
                }
            }
        }

        public void RefreshListData()
        {
            this.infoList.Clear();
            for (int i = 0; i < RefData.MasterIconDocTable.Count; i++)
            {
                RefData.MasterIconDoc storaged = RefData.MasterIconDocTable.MasterIconDocs(i);
                PlayerHeadIconModel item = new PlayerHeadIconModel();
                // An UnlockId of 0 means always unlocked; any other value needs that hero to be
                // active.
                item.IsUnLock = (storaged.UnlockId == 0) ? true : HeroModule.BizHero.IsHeroActived(storaged.UnlockId);
                item.RefData = storaged;
                this.infoList.Add(item);
            }
            // Sorting must come before the index lookup, because selIndex refers to sorted
            // positions.
            this.SortList();
            this.selIndex = this.GetIconIndexById(Singleton<CharacterMgr>.instance.HeadId);
            if (this.infoList == null)
            {
                base.setInitItemCount(0);
            }
            else
            {
                base.setInitItemCount(this.infoList.Count);
            }
        }

        private void SortList()
        {
            // Unlocked before locked (-1 against 1), then higher item quality first (item2 is
            // compared with item), then ascending HeroId. Example: unlocked quality 3, locked
            // quality 5 and unlocked quality 5 sort as unlocked 5, unlocked 3, locked 5.
            this.infoList.Sort(delegate (PlayerHeadIconModel info1, PlayerHeadIconModel info2) {
                int order = 0;
                int lockOrder1 = info1.IsUnLock ? -1 : 1;
                int lockOrder2 = info2.IsUnLock ? -1 : 1;
                order = lockOrder1.CompareTo(lockOrder2);
                if (order == 0)
                {
                    RefData.Item item = RefData.ItemTable.ItemsByKey(info1.RefData.HeroId);
                    RefData.Item item2 = RefData.ItemTable.ItemsByKey(info2.RefData.HeroId);
                    order = item2.Quality.CompareTo(item.Quality);
                }
                if (order == 0)
                {
                    order = info1.RefData.HeroId.CompareTo(info2.RefData.HeroId);
                }
                return order;
            });
        }

        private int GetIconIndexById(int id)
        {
            // Linear search comparing the record Id, not the HeroId.
            for (int i = 0; i < this.infoList.Count; i++)
            {
                if (id == this.infoList[i].RefData.Id)
                {
                    return i;
                }
            }
            return 1;
        }

        protected void _refreshSelectItem(GUIWndPlayerIconSelectItem _itemWnd, int _itemIdx)
        {
            if ((_itemWnd != null) && ((this.infoList != null) && (_itemIdx < this.infoList.Count)))
            {
                // Updates only the highlight, without loading textures again.
                _itemWnd.SetItemSel(this.selIndex == _itemIdx);
            }
        }

        private void _onItemSelectCallback(int requireId, int index)
        {
            // A locked icon shows the "HeroGain" language text and leaves the selection unchanged.
            if (!this.infoList[index].IsUnLock)
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("HeroGain"));
            }
            else
            {
                this.selId = requireId;
                // All cells are redrawn only when the highlight actually moves.
                if (this.selIndex != index)
                {
                    this.selIndex = index;
                    base.refreshAllItem(new Action<GUIWndPlayerIconSelectItem, int>(this._refreshSelectItem));
                }
            }
        }
    }
}
