/*
 * Shows a grid of hero-manual entries, one ItemReward per cell. setItemsList stores the entry list
 * and sets the cell count, and the base grid then calls _refreshItemwnd for each index to hand the
 * matching entry to that cell's item window. Each item window the grid creates has OnClick
 * subscribed. A click on any cell therefore opens the hero preview window with the clicked entry's
 * refId plus the refIds of every stored entry.
 */
namespace SLGGame
{
    using System.Collections.Generic;

    public class GUIWndHeroManualListGrid : GarvaFen._AALUGUIBasicGridSubWnd<GUIMonoHeroManualListItem, GUIMonoHeroManualListGrid, GUIWndHeroManualListItem>
    {
        private List<ItemReward> _m_lItemDataList;
        public GUIWndHeroManualListGrid(GUIMonoHeroManualListGrid _gridMono) : base(_gridMono)
        {
        }


        protected override GUIWndHeroManualListItem _createItemWnd(GUIMonoHeroManualListItem _itemMono)
        {
            GUIWndHeroManualListItem _component = new GUIWndHeroManualListItem(_itemMono);
            // Subscribing once per created cell lets any cell report its own ItemReward back to
            // this grid.
            _component._m_dClickItemDelegate += OnClick;
            return _component;
        }

        protected override void _refreshItemwnd(GUIWndHeroManualListItem _itemWnd, int _itemIdx)
        {
            // Indexes past the list get SetData(null), which the item ignores, so such a cell
            // keeps whatever it showed before.
            if (_itemIdx >= this._m_lItemDataList.Count)
            {
                _itemWnd.SetData(null);
            }
            else
            {
                _itemWnd.SetData(this._m_lItemDataList[_itemIdx]);
            }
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

        private void OnClick(ItemReward _item)
        {
            // The refIds are gathered in list order, so the preview receives the full list next to
            // the clicked id.
            List<int> querys = new List<int>();
            for (int i = 0; i < _m_lItemDataList.Count; i++)
            {
                querys.Add(_m_lItemDataList[i].refId);
            }
           
            SLGBasicUIWnd<GUIWndHeroInfoPreviewNEW, GUIMonoHeroInfoPreviewNEW>.instance.OpenWnd(_item.refId, querys);
        }

        public void setItemsList(List<ItemReward> _recordInfoList)
        {
            // A null argument returns early and leaves both the previous list and the previous
            // cell count in place.
            if (_recordInfoList == null)
            {
                return;
            }
            // The reference is stored, not copied, so later changes the caller makes to the list
            // show up on the next cell refresh.
            _m_lItemDataList = _recordInfoList;
            if (_m_lItemDataList == null)
            {
                base.setItemCount(0);
            }
            else
            {
                base.setItemCount(_m_lItemDataList.Count);
            }
        }
    }
}
