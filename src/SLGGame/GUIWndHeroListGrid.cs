/*
 * Feeds a list of heroes into a reusable grid of GUIWndHeroListItem cells. setItemsList stores the
 * list and sets the item count, and the grid base then asks _refreshItemwnd to fill each cell.
 * Each cell gets its hero, an in-action flag from GuildPubMgr and a selected flag from the pub
 * task conditions window's selectHeroList.
 */
using GarvaFen;
using static SLGGame.HeroModule;
using UnityEngine;
using System.Collections.Generic;

namespace SLGGame
{
    public class GUIWndHeroListGrid : _AALUGUIBasicGridSubWnd<GUIMonoHeroListItem, GUIMonoHeroListGrid, GUIWndHeroListItem>
    {
        /// <summary>
        /// Starts empty at init so refreshes before any setItemsList see a count of zero.
        /// </summary>
        private List<DataHero> _m_lHeroInfoList;

        public GUIWndHeroListGrid(GUIMonoHeroListGrid _gridMono) : base(_gridMono)
        {

        }

        protected override GUIWndHeroListItem _createItemWnd(GUIMonoHeroListItem _itemMono)
        {
            return new GUIWndHeroListItem(_itemMono);
        }

        protected override void _refreshItemwnd(GUIWndHeroListItem _itemWnd, int _itemIdx)
        {
            // An index past the list end passes null. GUIWndHeroListItem.SetData returns early on
            // null, so that cell keeps whatever it last displayed.
            if(_itemIdx >= _m_lHeroInfoList.Count)
            {
                _itemWnd.SetData(null);
                return;
            }
            _itemWnd.SetData(_m_lHeroInfoList[_itemIdx]);
            // Both flags are recomputed from shared lists on every refresh, so a reused cell shows
            // the state of its current hero and not of the one it held before.
            _itemWnd.SetInAction(Singleton<GuildPubMgr>.instance.inActionHeroList.Contains(_m_lHeroInfoList[_itemIdx].hero_id));
            _itemWnd.SetSelected(SLGBasicUIWnd<GUIWndPubTaskConditions, GUIMonoPubTaskConditions>.instance.selectHeroList.Contains(_m_lHeroInfoList[_itemIdx].hero_id));
        }

        protected override void _onWndInitDone()
        {
            _m_lHeroInfoList = new List<DataHero>();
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

        #region 公共方法

        public void setItemsList(List<DataHero> _recordInfoList)
        {
            // A null argument is ignored, and the grid keeps the previous list and count.
            if(_recordInfoList == null)
            {
                return;
            }

            _m_lHeroInfoList = _recordInfoList;
            if(_m_lHeroInfoList == null)
            {
                setItemCount(0);
            } else
            {
                setItemCount(_m_lHeroInfoList.Count);
            }
        }

        #endregion
    }
}
