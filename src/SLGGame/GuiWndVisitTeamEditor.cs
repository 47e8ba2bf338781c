/*
 * Edits a battle team for a city visit, built on the shared team edit window. Init hands all of
 * this window's UI parts to the base through _initTeamEdit, and show hides the box reward panel
 * and switch button before the base show runs. ShowWin stores the target city, then passes the
 * team and callback to _showTeam. While a city is set, hero lists are built by the visit-specific
 * list for that city instead of the base list.
 */
using System;
using GarvaFen;
using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>
    /// 造访编队编辑：与编队界面相同（队伍列表、英雄格、兵器、光环、队伍技能、补兵，共有的部分在 _ATWCGTeamListEditWnd），
    /// 英雄选择按要造访的城市推荐（城市要求的造访属性）。英雄格的拖放仍经编队界面的 DragHeroID / DragRefresh。
    /// 预计造访进度只有服务器在造访开始后给出，这里不显示宝箱档位。关闭时以所选队伍回调。
    /// </summary>
    public class GuiWndVisitTeamEditor : _ATWCGTeamListEditWnd<GuiWndVisitTeamEditor, GuiMonoVisitTeamEditor>
    {
        /// <summary>
        /// Set by ShowWin on every open and never cleared here, so the last city stays until the
        /// next ShowWin.
        /// </summary>
        private WorldCityInfo _m_CityInfo;

        protected override string _monoAssetPath { get { return GuiMonoVisitTeamEditor.assetPath; } }
        protected override string _monoObjName { get { return GuiMonoVisitTeamEditor.objName; } }

        #region 重写基类方法
        protected override void _onWndInitDone()
        {
            if (null == wnd)
                return;
            // All parts go to the base in one object, mapping this window's names onto the base's.
            // For example, btnTeamSkill1 is passed as btnSkill1.
            _initTeamEdit(new TeamEditParts
            {
                btnClosed = wnd.btnClosed, btnHalo = wnd.btnHalo, btnSkill1 = wnd.btnTeamSkill1, btnSkill2 = wnd.btnTeamSkill2,
                btnFirstSkillLock = wnd.btnFirstSkillLock, btnSecondSkillLock = wnd.btnSecondSkillLock,
                imgFirstSkill = wnd.imgFirstSkill, imgSecondSkill = wnd.imgSecondSkill, txtFirstSkill = wnd.txtFirstSkill, txtSecondSkill = wnd.txtSecondSkill,
                goAddFirstSkill = wnd.goAddFirstSkill, goAddSecondSkill = wnd.goAddSecondSkill, txtSkillLock1 = wnd.txtSkillLock1, txtSkillLock2 = wnd.txtSkillLock2,
                teamDetailItemList = wnd.teamDetailItemList, haloItemList = wnd.haloItemList, teamDetailSiegeItem = wnd.teamDetailSiegeItem,
                goHeroSelect = wnd.goHeroSelect, heroSelectGrid = wnd.heroSelectGrid, btnClosedHeroSelect = wnd.btnClosedHeroSelect,
                goSiegeEquipmentSelect = wnd.goSiegeEquipmentSelect,
                togAll = wnd.togAll, togHistory = wnd.togHistory, togMyth = wnd.togMyth, togFantasy = wnd.togFantasy,
                teamListItemList = wnd.teamListItemList, goMark = wnd.goMark,
                btnSupply = wnd.btnSupply, btnSupplyComplete = wnd.btnSupplyComplete, btnAutoSupply = wnd.btnAutoSupply,
            });
        }

        protected override void _onShowWnd()
        {
            // Both are hidden before the base show on every open.
            ALUGUICommon.setGameObjEnable(wnd.boxRewardGo, false);
            ALUGUICommon.setGameObjEnable(wnd.boxSwitchBtn, false);
            base._onShowWnd();
        }
        #endregion

        /// <summary>
        /// 打开造访 _cityInfo 的编队编辑，选中 _teamId；关闭时以当时所选的队伍调用 _callBack
        /// </summary>
        public void ShowWin(int _teamId, WorldCityInfo _cityInfo, Action<int> _callBack)
        {
            // The city is stored before _showTeam, so any hero list built during the show already
            // uses this city.
            _m_CityInfo = _cityInfo;
            _showTeam(_teamId, _callBack);
        }

        /// <summary>
        /// 有要造访的城市时按城市推荐英雄
        /// </summary>
        protected override void _refreshHeroList(GUIWndHeroSelectGrid _grid, int _slot, EnumActorCampType _campType)
        {
            // A null city falls back to the base hero list. Otherwise the slot, the current team,
            // the city and the camp filter all go to the visit list.
            if (null != _m_CityInfo)
                _grid.RefreshListForVisit(_slot, SelectTeam, _m_CityInfo, _campType);
            else
                base._refreshHeroList(_grid, _slot, _campType);
        }
    }
}
