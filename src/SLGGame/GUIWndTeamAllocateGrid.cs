/*
 * Shows one team-allocation row per TeamAllocateGroup entry for a battle team. setItemsList stores
 * the team and the list and sets the item count. The base grid then builds each row through
 * _createItemWnd and fills it through _refreshItemwnd. The list is created when init is done,
 * cleared on reset and dropped on discard.
 */
using System.Collections.Generic;
using GarvaFen;
using GC2GS;
namespace SLGGame
{
    public class GUIWndTeamAllocateGrid : _AALUGUIBasicGridSubWnd<GUIMonoHeroGoForTeamAllocate, GUIMonoTeamAllocateGrid, GUIWndHeroGoForTeamAllocate>
    {
        private List<TeamAllocateGroup> _m_lHeroInfoList;
        private BattleTeamInfo _m_TeamInfo;

        public GUIWndTeamAllocateGrid(GUIMonoTeamAllocateGrid _containerMono) : base(_containerMono)
        {
        }

        protected override GUIWndHeroGoForTeamAllocate _createItemWnd(GUIMonoHeroGoForTeamAllocate _itemMono)
        {
            return new GUIWndHeroGoForTeamAllocate(_itemMono);
        }

        protected override void _refreshItemwnd(GUIWndHeroGoForTeamAllocate _itemWnd, int _itemIdx)
        {
            // A row index past the end of the list is still filled, with an empty group made of
            // two nulls, so surplus rows never read out of range.
            if( _itemIdx >= _m_lHeroInfoList.Count)
            {
                _itemWnd.SetItemInfo(_m_TeamInfo, new TeamAllocateGroup(null,null));
                return;
            }

            _itemWnd.SetItemInfo(_m_TeamInfo, _m_lHeroInfoList[_itemIdx]);
        }

        protected override void _onShowWnd()
        {
 
        }

        protected override void _onHideWnd()
        {

        }

        protected override void _onReset()
        {
            _m_lHeroInfoList.Clear();
        }

        protected override void _onDiscard()
        {
            _m_lHeroInfoList = null;
        }

        protected override void _onWndInitDone()
        {
            _m_lHeroInfoList = new List<TeamAllocateGroup>();
         }



        public void SetItemSoliderNum()
        {

        }
        #region Function
        public void setItemsList(BattleTeamInfo _teamInfo, List<TeamAllocateGroup> _recordInfoList)
        {
            // A null list returns at once and keeps the previous team and list. Otherwise the
            // caller's list is held by reference, so _onReset clears that same list.
            if (_recordInfoList == null)
                return;
            _m_TeamInfo = _teamInfo;
            _m_lHeroInfoList = _recordInfoList;

            if (_m_lHeroInfoList == null)
            {
                setItemCount(0);
            }
            else
            {
                setItemCount(_m_lHeroInfoList.Count);
            }
        }
        #endregion




    }

}
