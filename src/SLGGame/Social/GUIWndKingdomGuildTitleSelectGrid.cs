/*
 * Keeps its own copy of the guild list and lets the base grid create one item per entry. Each item
 * is filled by index with a 1-based rank.
 */
using System.Collections.Generic;
using GarvaFen;

namespace SLGGame
{
    /// <summary>
    /// 授予联盟头衔时可选的联盟列表（名次为列表中的顺序，从 1 起）
    /// </summary>
    public class GUIWndKingdomGuildTitleSelectGrid : _AALUGUIBasicGridSubWnd<GUIMonoKingdomGuildTitleSelectItem, GUIMonoKingdomGuildTitleSelectGrid, GUIWndKingdomGuildTitleSelectItem>
    {
        private List<GuildApplyInfo> _m_lGuildList = new List<GuildApplyInfo>();

        public GUIWndKingdomGuildTitleSelectGrid(GUIMonoKingdomGuildTitleSelectGrid _gridMono)
            : base(_gridMono)
        {
        }

        protected override GUIWndKingdomGuildTitleSelectItem _createItemWnd(GUIMonoKingdomGuildTitleSelectItem _itemMono)
        {
            return new GUIWndKingdomGuildTitleSelectItem(_itemMono);
        }

        protected override void _refreshItemwnd(GUIWndKingdomGuildTitleSelectItem _itemWnd, int _itemIdx)
        {
            // Indexes past the stored list are skipped, and such items keep their old content.
            // Index 0 shows rank 1.
            if (_itemIdx < _m_lGuildList.Count)
                _itemWnd.RefreshItem(_m_lGuildList[_itemIdx], _itemIdx + 1);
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
            _m_lGuildList.Clear();
        }

        public void RefreshGrid(List<GuildApplyInfo> _list)
        {
            // The list is copied so that changes to the caller's list do not affect the rows.
            _m_lGuildList = new List<GuildApplyInfo>(_list);
            // The item count comes from the same list that was just copied, so every created item
            // has an entry.
            setInitItemCount(_list.Count);
        }
    }
}
