/*
 * Lets the player pick heroes for a team, with the heroes filtered by camp tabs and shown in a
 * grid. Init wraps the grid and the tab monos, keys the tabs by `tabType` and wires tab clicks to
 * `SetSelectVerticalTab`. `SetData` stores the `IHeroSelect` and selects tab 0. Selecting a tab
 * takes every hero from `BizHero`, drops those that `heroSelect.PredicateHero` returns true for
 * and those not in the tab's camp, sorts the rest with `heroSelect.SelectSort` and loads them into
 * the grid. The close and confirm buttons both only hide the window.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using GarvaFen;
using static SLGGame.HeroModule;

namespace SLGGame
{
    /// <summary>
    /// 英雄队伍选择
    /// </summary>
    public class GUIWndSubHeroSelect : _ATALBasicUISubWnd<GUIMonoSubHeroSelect>
    {
        
        private GUIWndHeroSelectNewGrid wndHeroSelectNewGrid = null;

        /// <summary>
        /// tmp使用的横隔的Tab标签
        /// </summary>
        private GUIWndSubHeroCampTab tmpTabWndCamp = null;
        /// <summary>
        /// 横向tab
        /// </summary>
        private Dictionary<int, GUIWndSubHeroCampTab> _m_lTabCampDic = null;
        /// <summary>
        /// 纵向tab
        /// </summary>
        private GUIWndSubHeroCampTab selectHorizontalTab = null;

        private List<HeroModule.DataHero> heroList = null;

        /// <summary>
        /// Supplies the hero filter and sort order; `OnSelectTab` uses it without a null check, so
        /// `SetData` must run before any tab is selected.
        /// </summary>
        private IHeroSelect heroSelect;

        /// <summary>
        /// One list is reused: it is cleared on each tab change and then handed to the grid.
        /// </summary>
        private List<HeroModule.DataHero> selectHeroList = new List<HeroModule.DataHero>();

        public GUIWndSubHeroSelect(GUIMonoSubHeroSelect _wnd) : base(_wnd)
        {
        }

        protected override void _onWndInitDone()
        {            
            if (null != wnd.monoHeroSelectNewGrid)
            {
                wndHeroSelectNewGrid = new GUIWndHeroSelectNewGrid(wnd.monoHeroSelectNewGrid);
            }
            
            _m_lTabCampDic = new Dictionary<int, GUIWndSubHeroCampTab>();
			if (null != wnd.monoTabHorizontalList)
			{
				for (int i = 0; i < wnd.monoTabHorizontalList.Count; i ++)
				{
                    tmpTabWndCamp = new GUIWndSubHeroCampTab(wnd.monoTabHorizontalList[i]);
                    // Every tab click goes through `SetSelectVerticalTab`, which keeps exactly one
                    // tab marked as selected.
                    tmpTabWndCamp.clickSelectDelegate = SetSelectVerticalTab;
					// The key is `tabType` cast through `sbyte` to `int`; when two tabs share a
					// type, only the first is stored, though both still respond to clicks.
					if (!_m_lTabCampDic.ContainsKey((int)(sbyte)tmpTabWndCamp.tabType))
					{
                        _m_lTabCampDic.Add((int)(sbyte)tmpTabWndCamp.tabType, tmpTabWndCamp);
					}
				}
			}
            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
            ALUGUICommon.combineBtnClick(wnd.btnSure, OnClickSure);
        }

        /// <summary>
        /// 设置选中tab
        /// </summary>
        private void SetSelectVerticalTab(GUIWndSubHeroCampTab _tab)
        {
            if (null == _tab)
            {
                return;
            }
            // The previous tab is unmarked before the new one is marked and the grid is rebuilt.
            if (selectHorizontalTab!=null)
            {
                selectHorizontalTab.SetSelected(false);
            }            
            selectHorizontalTab = _tab;
            if (selectHorizontalTab!=null)
            {
                selectHorizontalTab.SetSelected(true);
                OnSelectTab();
            }    
        }
        
        /// <summary>
        /// 点击选中了按钮
        /// </summary>
        private void OnSelectTab()
        {
            List<HeroModule.DataHero> _heroList= HeroModule.BizHero.GetDataHeroList();
            if (wndHeroSelectNewGrid != null)
            {
                selectHeroList.Clear();
                for (int i = 0; i < _heroList.Count; i++)
                {
                    // A true result from `PredicateHero` excludes the hero.
                    if (heroSelect.PredicateHero(_heroList[i]))
                    {
                        continue;
                    }
                    // Tab type 0 shows heroes of every camp; any other type keeps only heroes
                    // whose actor camp equals it.
                    if (selectHorizontalTab.tabType ==0)
                    {
                        selectHeroList.Add(_heroList[i]);
                    }
                    else
                    {
                        RefData.Actor _actor = _heroList[i].ActorRefdata;
                        if (_actor.ActorCampType == selectHorizontalTab.tabType)
                        {
                            selectHeroList.Add(_heroList[i]);
                        }
                    }
                    
                }
                selectHeroList.Sort(heroSelect.SelectSort);
                wndHeroSelectNewGrid.setItemsList(selectHeroList,heroSelect);
                // Resets the grid's horizontal scroll to 0 and keeps the vertical position.
                wndHeroSelectNewGrid.wnd.gridAreaUIObj.anchoredPosition = new Vector2(0f, wndHeroSelectNewGrid.wnd.gridAreaUIObj.anchoredPosition.y);
            }
        }

        /// <summary>
        /// Orders heroes already in `GUIWndPubTaskConditions.instance.selectHeroList` first, then
        /// by higher `FightPower`, then by lower `hero_id`; for example, a listed hero with power
        /// 100 comes before an unlisted one with power 500.
        /// </summary>
        private int SortByPower(HeroModule.DataHero _hero1,HeroModule.DataHero _hero2)
        {
            int result = 0;
            //已经选中的这个英雄
            var temp_hero1 = GUIWndPubTaskConditions.instance.selectHeroList.Contains(_hero1.hero_id) ? -1 : 1;
            var temp_hero2 = GUIWndPubTaskConditions.instance.selectHeroList.Contains(_hero2.hero_id) ? -1 : 1;

            result = temp_hero1.CompareTo(temp_hero2);
            if (result == 0)
            {
                // The operands are swapped here so that higher power sorts first.
                result = _hero2.FightPower.CompareTo(_hero1.FightPower);
            }
            if (result == 0)
            {
                result = _hero1.hero_id.CompareTo(_hero2.hero_id);
            }
            return result;
        }

        protected override void _onShowWnd()
        {
            if (wndHeroSelectNewGrid!=null)
            {
                wndHeroSelectNewGrid.showWnd();
            }
        }

        protected override void _onHideWnd()
        {

        }

        protected override void _onReset()
        {

        }

        protected override void _onDiscard()
        {
            if (null != wndHeroSelectNewGrid)
            {
                // Only the grid is discarded here; the tab wrappers stay in `_m_lTabCampDic`.
                wndHeroSelectNewGrid.discard();
                wndHeroSelectNewGrid = null;
            }
        }

        void OnClickClose(GameObject _go)
        {
            hideWnd();
        }

        //确定
        void OnClickSure(GameObject _go)
        {
            hideWnd();
           
        }

        public void SetData(IHeroSelect _heroSelect)
        {
            heroSelect = _heroSelect;
            // If no tab has type 0, nothing is selected and the grid stays unfilled until a tab is
            // clicked.
            if (_m_lTabCampDic.ContainsKey(0))
            {
                SetSelectVerticalTab( _m_lTabCampDic[0]);
            }
        }

        public void RefreshGrid()
        {
            if (wndHeroSelectNewGrid!=null)
            {
                // Redraws the existing cells without filtering or sorting again.
                wndHeroSelectNewGrid.forceRefreshAllItem();
            }
        }

        //取消item 按钮选中
        public void CancelSelectItemById(int _heroId)
        {
            if (wndHeroSelectNewGrid != null)
            {
                // Unmarks the first cell showing this hero; if no cell shows it, nothing changes.
                GUIWndHeroSelectNewItem _item = wndHeroSelectNewGrid.getFirstItemWnd(_item1 => _item1.HeroData.hero_id == _heroId);
                if (_item!=null)
                {
                    _item.SetSelected(false);
                }
            }
           
        }


    }//end class GUIWndSubHeroSelect
}//end namespace SLGGame
