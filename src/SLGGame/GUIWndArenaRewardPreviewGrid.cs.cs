/*
 * Grid for the reward preview that reads straight from the static rank reward table and holds no
 * list of its own. RefreshListData scrolls to the top and sets one row per table entry.
 * _refreshItemwnd then gives each row its table entry along with the row's index.
 */
using GarvaFen;
using SLGGame.RefData;

namespace SLGGame
{
    public class GUIWndArenaRewardPreviewGrid : _AALUGUIBasicGridSubWnd<GUIMonoArenaRewardPreviewGridItem, GUIMonoArenaRewardPreviewGrid, GUIWndArenaRewardPreviewGridItem>
    {
        public GUIWndArenaRewardPreviewGrid(GUIMonoArenaRewardPreviewGrid _containerMono) : base(_containerMono)
        {
        }

        protected override GUIWndArenaRewardPreviewGridItem _createItemWnd(GUIMonoArenaRewardPreviewGridItem _itemMono)
        {
            return new GUIWndArenaRewardPreviewGridItem(_itemMono);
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
        /// An empty table leaves the row untouched. Otherwise the row gets the entry at _itemIdx
        /// along with the index itself.
        /// </summary>
        protected override void _refreshItemwnd(GUIWndArenaRewardPreviewGridItem _itemWnd, int _itemIdx)
        {
            if (Arena1RankRewardDocTable.Count <= 0)
            {
                return;
            }
            _itemWnd.SetInfo(Arena1RankRewardDocTable.Arena1RankRewardDocs(_itemIdx), _itemIdx);
        }

        public void RefreshListData()
        {
            base.moveToTop();
            base.setInitItemCount(Arena1RankRewardDocTable.Count);
        }
    }
}
