/*
 * Fills a grid of guild language rows: for each row index below the table's guild language count
 * it builds the key "GuildLanguage_" plus the one-based index, hands it to the row, and marks the
 * row whose index matches the selection window's current index. Rows share the window's toggle
 * group, so at most one toggle stays on.
 */
using UnityEngine;
using GarvaFen;
using SLGGame.RefData;

namespace SLGGame
{
    public class GUIWndGuildLanguageSelectionGrid : _AALUGUIBasicGridSubWnd<GUIMonoGuildLanguageSelectionItem, GUIMonoGuildLanguageSelectionGrid, GUIWndGuildLanguageSelectionItem>
    {

        public bool isClear;

        public GUIWndGuildLanguageSelectionGrid(GUIMonoGuildLanguageSelectionGrid _gridMono) : base(_gridMono)
        {
        }

        #region implement abstract methods

        protected override GUIWndGuildLanguageSelectionItem _createItemWnd(GUIMonoGuildLanguageSelectionItem _itemMono)
        {
            // Each row's toggle joins the grid window's tgGroup, which ties all rows together.
            return new GUIWndGuildLanguageSelectionItem(_itemMono, wnd.tgGroup);
        }

        protected override void _refreshItemwnd(GUIWndGuildLanguageSelectionItem _itemWnd, int _itemIdx)
        {
            // Once _onReset has set isClear, or for indices past the table count, the row is left
            // untouched.
            if (isClear || _itemIdx >= GeneralTable.Instance.GuildLanguageCount)
            {
                return;
            }
            // Index 0 becomes key GuildLanguage_1 and index 2 becomes GuildLanguage_3. The
            // zero-based index is kept for the selection check and the background striping.
            _itemWnd.SetLanguage("GuildLanguage_" + (_itemIdx + 1), _itemIdx);
            if (_itemIdx == GUIWndGuildLanguageSelection.instance.curSelectIndex)
            {
                _itemWnd.RefreshSelect();
            }
        }

        #endregion

        #region implement abstract base methods

        protected override void _onWndInitDone()
        {
            if (null == wnd)
            {
                return;
            }
        }

        protected override void _onShowWnd()
        {

        }

        protected override void _onHideWnd()
        {

        }

        protected override void _onReset()
        {
            // After a reset, _refreshItemwnd stops filling rows.
            isClear = true;
        }

        protected override void _onDiscard()
        {

        }

        #endregion
    }
}
