/*
 * Hero picker with camp tabs and a sort dropdown. Selecting a tab pulls the hero list from
 * BizHero, filters it by camp type and reapplies the current sort. Changing the dropdown re-sorts
 * the same list, and both paths hand the result to the hero grid. Each show reselects the All tab.
 * Close and Sure both ask the task conditions window to refresh its selected hero info before
 * hiding.
 */
using GarvaFen;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using static SLGGame.HeroModule;
using SLGGame.RefData;

namespace SLGGame
{
    public class GUIWndPubHeroList : SLGBasicUIWnd<GUIWndPubHeroList, GUIMonoPubHeroList>
    {
        private GUIWndHeroListGrid wndHeroGrid = null;
        private List<GUIWndSubHeroListTab> _m_lTabList = null;
        private GUIWndSubHeroListTab selectHorizontalTab;
        private GUIWndSubHeroListTab tmpTabWnd;
        /// <summary>
        /// Last dropdown index, kept so that a tab change or reopening reuses the same order.
        /// </summary>
        private int sortItemIndex;
        /// <summary>
        /// Heroes for the selected tab, sorted in place and pushed to the grid.
        /// </summary>
        List<HeroModule.DataHero> heroList;

        public GUIWndPubHeroList() : base(EALUIWndLayer.ADDITION)
        {
        }
        
        protected override string _monoAssetPath { get { return GUIMonoPubHeroList.assetPath; } }

        protected override string _monoObjName { get { return GUIMonoPubHeroList.objName; } }

        protected override ALResourceCore _resourceCore { get { return SLGGameResModule.instance; } }

        protected override void _onWndInitDone()
        {
            _m_lTabList = new List<GUIWndSubHeroListTab>();
            if (null != wnd.monoTabHorizontalList)
            {
                // Each tab mono gets a wrapper whose click reports back through
                // SetSelectHorizontalTab.
                for (int i = 0; i < wnd.monoTabHorizontalList.Count; i++)
                {
                    tmpTabWnd = new GUIWndSubHeroListTab(wnd.monoTabHorizontalList[i]);
                    tmpTabWnd.clickSelectDelegate += SetSelectHorizontalTab;
                    _m_lTabList.Add(tmpTabWnd);
                }
            }

            if (null != wnd.monoHeroListGrid)
            {
                wndHeroGrid = new GUIWndHeroListGrid(wnd.monoHeroListGrid);
            }
            
            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
            ALUGUICommon.combineBtnClick(wnd.btnSure, OnClickSure);
            wnd.dropDownItem.onValueChanged.AddListener(SortValueChanged);
        }

        protected override void _onShowWnd()
        {
            if (null != wndHeroGrid)
            {
                wndHeroGrid.showWnd();
            }

            // Resets the view to the All tab on every show. If no All tab exists, the call does
            // nothing because a null tab is ignored.
            SetSelectHorizontalTab(_m_lTabList.Find(tabWnd => tabWnd != null && tabWnd.tabType == HeroListTabType.All));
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

        /// <summary>
        /// Index 0 sorts by arms, 1 by star level and 2 by power. Any other index is only stored,
        /// and the grid is not refreshed. Expects heroList to have been filled by OnSelectTab.
        /// </summary>
        void SortValueChanged(int _index)
        {
            sortItemIndex = _index;
            if (_index == 0)
            {
                heroList.Sort(SortHeroListByArms);
                wndHeroGrid.setItemsList(heroList);
            }
            else if (_index == 1)
            {
                heroList.Sort(SortHeroListByStarLevel);
                wndHeroGrid.setItemsList(heroList);
            }
            else if (_index == 2)
            {
                heroList.Sort(SortHeroListByPower);
                wndHeroGrid.setItemsList(heroList);
            }
        }

        private void SetSelectHorizontalTab(GUIWndSubHeroListTab _tab)
        {
            if (_tab == null) return;

            // Deselects the old tab first so only one tab shows as selected, even when the same
            // tab is clicked again.
            if (selectHorizontalTab != null)
            {
                selectHorizontalTab.SetSelected(false);
            }

            selectHorizontalTab = _tab;

            if (selectHorizontalTab != null)
            {
                selectHorizontalTab.SetSelected(true);
                OnSelectTab();
            }
        }

        private void OnSelectTab()
        {
            // A fresh list is fetched on every tab change. The All tab uses it directly, and the
            // other tabs filter it by ActorCampType. Tab types not listed leave heroList and the
            // grid unchanged.
            List<HeroModule.DataHero> heroDatas = BizHero.GetDataHeroList();
            switch (selectHorizontalTab.tabType)
            {
                case HeroListTabType.All:
                    heroList = heroDatas;
                    SortValueChanged(sortItemIndex);
                    break;
                case HeroListTabType.History:
                    heroList = heroDatas.FindAll(x => x.ActorRefdata.ActorCampType == EnumActorCampType.History);
                    SortValueChanged(sortItemIndex);
                    break;
                case HeroListTabType.Myth:
                    heroList = heroDatas.FindAll(x => x.ActorRefdata.ActorCampType == EnumActorCampType.Myth);
                    SortValueChanged(sortItemIndex);
                    break;
                case HeroListTabType.Fantasy:
                    heroList = heroDatas.FindAll(x => x.ActorRefdata.ActorCampType == EnumActorCampType.Fantasy);
                    SortValueChanged(sortItemIndex);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Orders by star level, then fight power, then hero_id, all high to low. Putting _hero2
        /// first in CompareTo gives the descending order: stars 5 and 4 yield 4.CompareTo(5) = -1,
        /// so the 5-star hero comes first.
        /// </summary>
        private static int SortHeroListByStarLevel(HeroModule.DataHero _hero1, HeroModule.DataHero _hero2)
        {
            int compareVal;
            compareVal = _hero2.StarLevel.CompareTo(_hero1.StarLevel);
            if (compareVal == 0)
            {
                compareVal = _hero2.FightPower.CompareTo(_hero1.FightPower);
                if (compareVal == 0)
                {
                    compareVal = _hero2.hero_id.CompareTo(_hero1.hero_id);
                }
            }
            return compareVal;
        }

        /// <summary>
        /// Fight power high to low, with ties broken by the higher hero_id first.
        /// </summary>
        private static int SortHeroListByPower(HeroModule.DataHero _hero1, HeroModule.DataHero _hero2)
        {
            int compareVal;
            compareVal = _hero2.FightPower.CompareTo(_hero1.FightPower);
            if (compareVal == 0)
            {
                compareVal = _hero2.hero_id.CompareTo(_hero1.hero_id);
            }
            return compareVal;
        }

        /// <summary>
        /// Army kind ascending, the only ascending key in these comparers, then fight power and
        /// hero_id descending.
        /// </summary>
        private static int SortHeroListByArms(HeroModule.DataHero _hero1, HeroModule.DataHero _hero2)
        {
            int compareVal;
            compareVal = _hero1.ActorRefdata.ArmyKindtype.CompareTo(_hero2.ActorRefdata.ArmyKindtype);
            if (compareVal == 0)
            {
                compareVal = _hero2.FightPower.CompareTo(_hero1.FightPower);
                if (compareVal == 0)
                {
                    compareVal = _hero2.hero_id.CompareTo(_hero1.hero_id);
                }
            }
            return compareVal;
        }

        private void OnClickClose(GameObject _go)
        {
            // Same as OnClickSure: the conditions window refreshes its hero info before this
            // window hides.
            SLGBasicUIWnd<GUIWndPubTaskConditions, GUIMonoPubTaskConditions>.instance.SetSelectedHeroInfo();
            hideWnd();
        }

        private void OnClickSure(GameObject _go)
        {
            SLGBasicUIWnd<GUIWndPubTaskConditions, GUIMonoPubTaskConditions>.instance.SetSelectedHeroInfo();
            hideWnd();
        }
    }
}
