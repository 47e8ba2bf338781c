/*
 * Shows the player's heroes or the hero card manual in a grid, filtered by one camp tab and by
 * army-kind tabs. Init wraps each tab prefab in a sub-tab keyed by its tab type and points its
 * click delegate at SetSelectHorizontalTab or SetSelectVerticalTab. Those methods update the
 * selection and call OnSelectTab. OnSelectTab picks the grid for the current mode, filters the
 * source data by camp and passes it to SetHeroList or SetHeroManual. Those two filter by the
 * selected army tabs, sort and bind the result. OpenWnd sets initView so the next show resets the
 * tabs to key 0 and returns to list mode. Scratch lists are allocated once and cleared on each
 * refresh.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using static SLGGame.HeroModule;
using SLGGame.RefData;
using SLGGame;
using UnityEngine;

namespace SLGGame
{
    public class GUIWndHeroListNew : SLGBasicUIWnd<GUIWndHeroListNew, GUIMonoHeroListNew>
    {
        private enum ShowType
        {
            HeroList,
            HeroManual,
        }

        /// <summary>
        /// Army tabs keyed by (int)tabType; the show logic looks up key 0.
        /// </summary>
        private Dictionary<int, GUIWndSubHeroArmyTab> _m_lTabArmyDic;       //TAB列表 士兵类别
        private Dictionary<int, GUIWndSubHeroCampTab> _m_lTabCampDic;       //TAB列表 势力阵营
        /// <summary>
        /// The army tab picked last. Other army tabs may still be selected, since SetHeroList reads
        /// isSelect on every tab.
        /// </summary>
        private GUIWndSubHeroArmyTab selectHorizontalTab;                   //选中兵种类型
        private GUIWndSubHeroCampTab selectVerticalTab;                     //选中阵营类型
        /// <summary>
        /// Loop temporaries used only while init builds the tabs.
        /// </summary>
        private GUIWndSubHeroArmyTab tmpTabWndArmy;
        private GUIWndSubHeroCampTab tmpTabWndCamp;

        private GUIWndHeroIconListGrid wndHeroGrid;
        private GUIWndHeroManualListGrid wndHeroManualGrid;

        /// <summary>
        /// Assigned in OnSelectTab, either to the full hero list or to a new filtered list; the
        /// constructor does not allocate it.
        /// </summary>
        private List<DataHero> heroList;                                    // 英雄列表
        /// <summary>
        /// In camp mode this is also the scratch list that the camp overload of
        /// PredicateCardChipList clears and refills.
        /// </summary>
        private List<ItemReward> chipList;                                  // 图鉴

        /// <summary>
        /// Starts at HeroList as the enum default and persists across hides.
        /// </summary>
        private ShowType showType;                                          // 列表类型
        private bool initView;                                              // 是否是第一次打开界面

        /// <summary>
        /// Scratch list returned by the army overload of PredicateCardChipList.
        /// </summary>
        private List<ItemReward> tempCardList;                              // 个人武将碎片列表（已获得）
        private List<DataHero> tempHeroList;                                // 英雄数据列表（已获得）
        /// <summary>
        /// Army kinds collected from the selected tabs in one refresh.
        /// </summary>
        private List<EnumArmyKindType> tempEnum;                            // 临时数据 士兵类型列表
        private List<ItemReward> tempHeroManual;                            // 临时数据 英雄图鉴

        public GUIWndHeroListNew() : base(GarvaFen.EALUIWndLayer.NORMAL)
        {
            chipList = new List<ItemReward>();
            tempCardList = new List<ItemReward>();
            tempHeroList = new List<DataHero>();
            tempEnum = new List<EnumArmyKindType>();
            tempHeroManual = new List<ItemReward>();
        }

        protected override string _monoAssetPath    { get { return GUIMonoHeroListNew.assetPath; } }
        protected override string _monoObjName      { get { return GUIMonoHeroListNew.objName; } }
        protected override GarvaFen.ALResourceCore _resourceCore { get { return SLGGameResModule.instance; } }

        public GUIWndHeroIconListGrid HeroGrid { get { return this.wndHeroGrid; } }

        protected override void _onWndInitDone()
        {
            _m_lTabArmyDic = new Dictionary<int, GUIWndSubHeroArmyTab>();
            if (wnd.monoTabHorizontalList != null)
            {
                //遍历预制体链表
                for (int i = 0; i < this.wnd.monoTabHorizontalList.Count; i++)
                {
                    // Every prefab gets a sub-tab and a delegate, but only the first tab of each
                    // type is stored in the dictionary.
                    this.tmpTabWndArmy = new GUIWndSubHeroArmyTab(this.wnd.monoTabHorizontalList[i]);
                    this.tmpTabWndArmy.clickSelectDelegate = SetSelectHorizontalTab;
                    if (!_m_lTabArmyDic.ContainsKey((int)tmpTabWndArmy.tabType))
	                {
		                _m_lTabArmyDic.Add((int)tmpTabWndArmy.tabType, this.tmpTabWndArmy);
	                }
                }
            }

            _m_lTabCampDic = new Dictionary<int, GUIWndSubHeroCampTab>();
            if (wnd.monoTabVerticalList != null)
            {
                //遍历预制体链表
                for (int i = 0; i < this.wnd.monoTabVerticalList.Count; i++)
                {
                    this.tmpTabWndCamp = new GUIWndSubHeroCampTab(this.wnd.monoTabVerticalList[i]);
                    this.tmpTabWndCamp.clickSelectDelegate = SetSelectVerticalTab;
                    if (!_m_lTabCampDic.ContainsKey((int)tmpTabWndCamp.tabType))
                    {
                        _m_lTabCampDic.Add((int)tmpTabWndCamp.tabType, this.tmpTabWndCamp);
                    }
                }
            }

            if (null != wnd.monoHeroGrid)
            {
                wndHeroGrid = new GUIWndHeroIconListGrid( wnd.monoHeroGrid );
                // Both grids start hidden; OnSelectTab shows the one that matches showType.
                wndHeroGrid.hideWnd();
            }

            if( null != wnd.monoHeroManualGrid )
            {
                wndHeroManualGrid = new GUIWndHeroManualListGrid( wnd.monoHeroManualGrid );
                wndHeroManualGrid.hideWnd();
            }

            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
            ALUGUICommon.combineBtnClick(wnd.btnHeroList, OnClickHeroList);
            ALUGUICommon.combineBtnClick(wnd.btnHeroManual, OnClickHeroManual);

            // The button for the active mode is disabled and the other enabled, as in
            // OnClickHeroList.
            ALUGUICommon.setGameObjDisable( wnd.btnHeroList );
            ALUGUICommon.setGameObjEnable( wnd.btnHeroManual );
        }
        protected override void _onShowWnd()
        {
            // Opens the diamond and gold resource bar for as long as this window is visible;
            // _onHideWnd hides it again.
            SLGBasicUIWnd<GGUIWndResources, GuiMonoResources>.instance.OpenWnd(new EnumItemType[] { EnumItemType.Diamond, EnumItemType.Gold });
            EnumFunctionType type = EnumFunctionType.Manual;
            Singleton<UnlockFunctionMgr>.instance.ShowUnlock(type, this.wnd.btnHeroManual);

            if (initView)
            {
                initView = false;
                // The dictionary indexer throws if no tab with key 0 was built, so both tab lists
                // need a key-0 tab.
                SetSelectVerticalTab(_m_lTabCampDic[0]);
                // A tab other than ArmyAll stays selected through a hide, and a second pick would toggle it off.
                if (!_m_lTabArmyDic[0].isSelect)
                    SetSelectHorizontalTab(_m_lTabArmyDic[0]);
                // Each pick above already refreshes. This call forces list mode, because showType
                // keeps the mode from the last visit.
                OnClickHeroList(wnd.btnHeroList);
            }
            else
            {
                //firstOpen 第一次打开没有执行这个
                if( this.selectVerticalTab == null )
                {
                    // Selections are null after _onDiscard, or for the army tab after a hide with
                    // ArmyAll active, so the defaults are restored here.
                    SetSelectVerticalTab( _m_lTabCampDic[0] );
                }
                if( this.selectHorizontalTab == null )
                {
                    SetSelectHorizontalTab( _m_lTabArmyDic[0] );
                }

                if (this.selectVerticalTab != null && this.selectHorizontalTab != null)
                {
                    // Refreshes with the kept tabs so the grid reflects data that may have changed
                    // while hidden.
                    this.OnSelectTab();
                }
            }
        }
        protected override void _onHideWnd()
        {
            SLGBasicUIWnd<GGUIWndResources, GuiMonoResources>.instance.hideWnd();
            //消除常驻选中
            if (selectHorizontalTab != null && selectHorizontalTab.tabType == EnumArmyKindType.ArmyAll)
            {
                foreach (KeyValuePair<int, GUIWndSubHeroArmyTab> tab in _m_lTabArmyDic)
                {
                    tab.Value.ResetSelect();
                    tab.Value.SetPassiveSelected(false);
                }
                this.selectHorizontalTab = null;
            }
        }

        protected override void _onReset()
        {
            
        }
        protected override void _onDiscard()
        {
            // Clearing both selections makes the next non-initial show take the default-tab path.
            selectVerticalTab = null;
            selectHorizontalTab = null;
            foreach (KeyValuePair<int, GUIWndSubHeroArmyTab> tab in _m_lTabArmyDic)
            {
                tab.Value.ResetSelect();
                tab.Value.SetPassiveSelected(false);
            }
        }

        private void OnClickClose(GameObject _go)
        {
            hideWnd();
        }

        public void OpenWnd()
        {
            // Marks the next show as a fresh open, which resets the tabs and the mode.
            initView = true;
            showWnd();
        }
        private void OnClickHeroList(GameObject _go)
        {
            showType = ShowType.HeroList;
            ALUGUICommon.setGameObjDisable(wnd.btnHeroList);
            ALUGUICommon.setGameObjEnable(wnd.btnHeroManual);

            OnSelectTab();
        }
        private void OnClickHeroManual(GameObject _go)
        {
            // The mode switches only when the manual feature is unlocked; otherwise the button
            // does nothing here.
            if (Singleton<UnlockFunctionMgr>.instance.IsUnlock(EnumFunctionType.Manual, true))
            {
                showType = ShowType.HeroManual;
                ALUGUICommon.setGameObjDisable(wnd.btnHeroManual);
                ALUGUICommon.setGameObjEnable(wnd.btnHeroList);

                OnSelectTab();
            }
        }

        #region UI如何刷新

        /// <summary>
        /// 横向tab选择
        /// </summary>
        /// <param name="_tab"></param>
        private void SetSelectHorizontalTab(GUIWndSubHeroArmyTab _tab)
        {
            if( null == _tab )
            {
                return;
            }

            // With ArmyAll active, any new pick first re-picks ArmyAll, which toggles it off, and
            // clears the other tabs' passive highlight. Picking ArmyAll again then just refreshes
            // and leaves no tab marked as the current pick.
            if( null != selectHorizontalTab && selectHorizontalTab.tabType == EnumArmyKindType.ArmyAll )
            {
                selectHorizontalTab.SetSelected();
                foreach (KeyValuePair<int, GUIWndSubHeroArmyTab> tab in _m_lTabArmyDic)
                {
                    if ((EnumArmyKindType) tab.Key == EnumArmyKindType.ArmyAll)
                    {
                        continue;
                    }
                    tab.Value.ResetSelect();
                    tab.Value.SetPassiveSelected(false);
                }

                if (_tab.tabType == EnumArmyKindType.ArmyAll)
                {
                    OnSelectTab();
                    this.selectHorizontalTab = null;
                    return;
                }
            }

            // Earlier non-ArmyAll picks are not cleared, so several army tabs can be selected
            // together and the list shows their union.
            this.selectHorizontalTab = _tab;

            if (this.selectHorizontalTab != null)
            {
                if (this.selectHorizontalTab.tabType == EnumArmyKindType.ArmyAll)
                {
                    // ArmyAll clears the real selection on every other tab and shows them as
                    // passively selected.
                    foreach (KeyValuePair<int, GUIWndSubHeroArmyTab> tab in _m_lTabArmyDic)
                    {
                        if (tab.Key == (int) EnumArmyKindType.ArmyAll)
                            continue;
                        tab.Value.ResetSelect();
                        tab.Value.SetPassiveSelected(true);
                    }
                }
                this.selectHorizontalTab.SetSelected();
                this.OnSelectTab();
            }
        }

        /// <summary>
        /// 纵向tab选择
        /// </summary>
        /// <param name="_tab"></param>
        private void SetSelectVerticalTab(GUIWndSubHeroCampTab _tab)
        {
            if( null == _tab )
            {
                return;
            }

            if( null != this.selectVerticalTab )
            {
                // Only one camp tab is selected at a time: the old one is turned off before the
                // new one is set.
                this.selectVerticalTab.SetSelected(false);
            }

            this.selectVerticalTab = _tab;

            if( null != this.selectVerticalTab )
            {
                this.selectVerticalTab.SetSelected(true);
                this.OnSelectTab();
            }
        }
        
        /// <summary>
        /// 列表数据刷新
        /// </summary>
        private void OnSelectTab()
        {
            // Needs selectVerticalTab and both grids to be non-null; the callers in this class set
            // a camp tab before calling this.
            if (showType == ShowType.HeroList)
            {
                this.wndHeroManualGrid.hideWnd();
                this.wndHeroGrid.showWnd();

                List<DataHero> dataHeros = BizHero.GetDataHeroList();

                switch (this.selectVerticalTab.tabType)
                {
                    //全部
                    case EnumActorCampType.None:
                        // The None camp tab means no camp filter.
                        heroList = dataHeros;
                        break;

                    //神话
                    case EnumActorCampType.Myth:
                        this.heroList = dataHeros.FindAll(x => x.ActorRefdata.ActorCampType == EnumActorCampType.Myth );
                        break;

                    //玄幻
                    case EnumActorCampType.Fantasy:
                        this.heroList = dataHeros.FindAll(x => x.ActorRefdata.ActorCampType == EnumActorCampType.Fantasy );
                        break;

                    //历史
                    case EnumActorCampType.History:
                        this.heroList = dataHeros.FindAll(x => x.ActorRefdata.ActorCampType == EnumActorCampType.History );
                        break;

                }
                this.SetHeroList();

            }
            else   // 英雄图鉴部分
            {
                this.wndHeroGrid.hideWnd();
                this.wndHeroManualGrid.showWnd();

                List<ItemReward> dataHeroChips = Singleton<ItemMgr>.instance.GetAllHeroCardList();

                switch (this.selectVerticalTab.tabType)
                {
                    case EnumActorCampType.None:
                        // The None tab takes the manager's list as is; the other camps are
                        // filtered into chipList by the camp overload.
                        this.chipList = dataHeroChips;
                        break;

                    case EnumActorCampType.Myth:
                    case EnumActorCampType.Fantasy:
                    case EnumActorCampType.History:
                        this.chipList = this.PredicateCardChipList(dataHeroChips, this.selectVerticalTab.tabType);
                        break;

                }
                this.SetHeroManual();
            }
        }

        /// <summary>
        /// 从武将卡中过滤阵营类型
        /// </summary>
        /// <param name="_lists">含有武将卡的表</param>
        /// <param name="_campType">阵营类型</param>
        /// <returns>指定阵营的武将卡列表</returns>
        private List<ItemReward> PredicateCardChipList(List<ItemReward> _lists, EnumActorCampType _campType)
        {
            // Fills the chipList field and returns it, so the result is the same list object that
            // OnSelectTab stores back into chipList.
            chipList.Clear();

            for (int i = 0; i < _lists.Count; i++)
            {
                var _hero = ActorTable.ActorsByKey(_lists[i].refId);
                if (_hero.ActorCampType == _campType)
                {
                    chipList.Add(_lists[i]);
                }
            }
            return chipList;
        }

        /// <summary>
        /// 从武将卡中过滤兵种类型
        /// </summary>
        /// <param name="_lists">含有武将卡的表</param>
        /// <param name="_armyType">兵种类型</param>
        /// <returns>指定兵种的武将卡列表</returns>
        private List<ItemReward> PredicateCardChipList(List<ItemReward> _lists, EnumArmyKindType _armyType)
        {
            // Returns the tempCardList field, so each call overwrites the previous result;
            // SetHeroManual copies it with AddRange right away.
            tempCardList.Clear();

            for (int i = 0; i < _lists.Count; i++)
            {
                var _hero = ActorTable.ActorsByKey(_lists[i].refId);
                if (_hero.ArmyKindtype == _armyType)
                {
                    tempCardList.Add(_lists[i]);
                }
            }
            return tempCardList;
        }

        /// <summary>
        /// 设置英雄列表
        /// </summary>
        private void SetHeroList()
        {
            this.tempHeroList.Clear();
            this.tempEnum.Clear();

            //开始兵种过滤（全部 or 对应类型）
            foreach (KeyValuePair<int, GUIWndSubHeroArmyTab> tab in _m_lTabArmyDic)
            {
                // A selected ArmyAll tab adds the whole camp-filtered list and stops the scan.
                // Otherwise each selected tab's army kind is collected.
                if (tab.Value.isSelect)
                {
                    if (tab.Key == (int) EnumArmyKindType.ArmyAll)
                    {
                        tempHeroList.AddRange(heroList);
                        break;
                    }
                    tempEnum.Add(tab.Value.tabType);
                }
            }
            for (int i = 0; i < tempEnum.Count; i++)
            {
                EnumArmyKindType type = tempEnum[i];
                // The kind is copied into a local so the lambda uses this pass's value.
                tempHeroList.AddRange(heroList.FindAll(x => x.ArmyType == type));
            }

            //Rank排序并更新UI 
            tempHeroList.Sort(SortHeroListByRank);
            this.wndHeroGrid.setItemsList(tempHeroList);
        }

        /// <summary>
        /// 设置英雄图鉴
        /// </summary>
        private void SetHeroManual()
        {
            this.tempHeroManual.Clear();
            this.tempEnum.Clear();

            foreach(var tab in this._m_lTabArmyDic)
            {
                if( tab.Value.isSelect )
                {
                    if( tab.Key == (int)EnumArmyKindType.ArmyAll )
                    {
                        this.tempHeroManual.AddRange(this.chipList);
                        break;
                    }
                    this.tempEnum.Add( tab.Value.tabType );
                }
            }

            for( int i = 0; i < this.tempEnum.Count; i++ )
            {
                EnumArmyKindType type = this.tempEnum[i];
                this.tempHeroManual.AddRange( this.PredicateCardChipList( this.chipList, type ) );
            }

            this.tempHeroManual.Sort( SortHeroManualByQuality );
            for( int i = 0; i < this.tempHeroManual.Count; i++ )
            {
                // Marks each shown card as a hero item before the grid binds the list.
                tempHeroManual[i].itemType = EnumItemType.Hero;
            }
            wndHeroManualGrid.setItemsList( tempHeroManual );
        }

        #endregion



        #region 自定义排序

        public static int SortHeroListByRank( DataHero _hero1, DataHero _hero2 )
        {
            int _dif = 0;

            // IsHeroInBattleTeam returns -1 for a hero outside the team, and this maps it to 9999
            // so those heroes sort after any real index. For example, a hero at team index 2
            // against a hero not in the team gives 2.CompareTo(9999) = -1, so the team member
            // comes first.
            int _index1 = Singleton<BattleTeamMgr>.instance.IsHeroInBattleTeam(_hero1.hero_id) == -1 ? 9999 : Singleton<BattleTeamMgr>.instance.IsHeroInBattleTeam(_hero1.hero_id);
            int _index2 = Singleton<BattleTeamMgr>.instance.IsHeroInBattleTeam(_hero2.hero_id) == -1 ? 9999 : Singleton<BattleTeamMgr>.instance.IsHeroInBattleTeam(_hero2.hero_id);
            _dif = _index1.CompareTo( _index2 );
            if( _dif == 0 )
            {
                // The operands are swapped, so the sort is descending. For example, power 800
                // against power 500 puts the 800 hero first. The same applies to quality, star and
                // level below.
                _dif = _hero2.FightPower.CompareTo( _hero1.FightPower );
            }
            if( _dif == 0 )
            {
                _dif = _hero2.ActorRefdata.HeroQuality.CompareTo( _hero1.ActorRefdata.HeroQuality );
            }
            if (_dif == 0 )
            {
                _dif = _hero2.StarLevel.CompareTo( _hero1.StarLevel );
            }
            if( _dif == 0 )
            {
                _dif = _hero2.Level.CompareTo( _hero1.Level );
            }
            if( _dif == 0 )
            {
                // Ascending hero_id gives a fixed order when all other keys tie.
                _dif = _hero1.hero_id.CompareTo(_hero2.hero_id);
            }

            return _dif;
        }

        // 英雄图鉴排序
        private static int SortHeroManualByQuality(ItemReward _item1, ItemReward _item2)
        {
            int _dif = 0;

            var _hero1 = ActorTable.ActorsByKey( _item1.refId );
            var _hero2 = ActorTable.ActorsByKey(_item2.refId);

            if( _dif == 0 )
            {
                // The operands are swapped so higher quality sorts first. The army kind and Id
                // comparisons below sort in ascending order.
                _dif = _hero2.HeroQuality.CompareTo( _hero1.HeroQuality );
                if( _dif == 0 )
                {
                    _dif = _hero1.ArmyKindtype.CompareTo(_hero2.ArmyKindtype);
                    if( _dif == 0 )
                    {
                        _dif = _hero1.Id.CompareTo(_hero2.Id);
                    }
                }
            }

            return _dif;
        }


        #endregion
    }
}
