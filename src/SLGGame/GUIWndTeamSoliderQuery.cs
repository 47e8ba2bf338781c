/*
 * Runs a window that lists soldiers by army kind, with one toggle per kind. Each toggle, when
 * turned on, refreshes the contained GUIWndTeamSoliderGrid for its kind. ShowWnd hides the team
 * allocate window, shows this one and turns the Dwarf toggle on. The close button reverses this.
 * Listeners are added on show and removed on hide, and hiding also turns every toggle off.
 */
using UnityEngine.Events;
using GarvaFen;
using SLGGame.RefData;

namespace SLGGame
{
    public class GUIWndTeamSoliderQuery : SLGBasicUIWnd<GUIWndTeamSoliderQuery, GUIMonoTeamSoliderQuery>
    {
        private GUIWndTeamSoliderGrid _m_TeamSoliderGrid;

        public GUIWndTeamSoliderQuery() : base(EALUIWndLayer.ADDITION) { }

        protected override string _monoAssetPath
        {
            get { return GUIMonoTeamSoliderQuery.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoTeamSoliderQuery.objName; }
        }

        protected override ALResourceCore _resourceCore
        {
            get { return SLGGameResModule.instance; }
        }

        protected override void _onShowWnd()
        {
            wnd.togArcher.onValueChanged.AddListener(TogArcher);
            wnd.togDwarf.onValueChanged.AddListener(TogDwarf);
            wnd.togRaider.onValueChanged.AddListener(TogRaider);
            wnd.togWing.onValueChanged.AddListener(TogWing);
            wnd.togWitch.onValueChanged.AddListener(TogWitch);
        }

        protected override void _onHideWnd()
        {
            // Listeners are removed before the toggles are reset, so turning them off here
            // triggers no refresh.
            wnd.togArcher.onValueChanged.RemoveAllListeners();
            wnd.togDwarf.onValueChanged.RemoveAllListeners();
            wnd.togRaider.onValueChanged.RemoveAllListeners();
            wnd.togWing.onValueChanged.RemoveAllListeners();
            wnd.togWitch.onValueChanged.RemoveAllListeners();
            wnd.togArcher.isOn = false;
            wnd.togDwarf.isOn = false;
            wnd.togRaider.isOn = false;
            wnd.togWing.isOn = false;
            wnd.togWitch.isOn = false;
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
        }

        protected override void _onWndInitDone()
        {
            _m_TeamSoliderGrid = new GUIWndTeamSoliderGrid(wnd.teamSoliderGrid);
            ALUGUICommon.combineBtnClick(wnd.btnClosed, BtnClosedOnClick);
        }

        /// <summary>
        /// Reopens the team allocate window before hiding this one, mirroring ShowWnd.
        /// </summary>
        private void BtnClosedOnClick(UnityEngine.GameObject _go)
        {
            GUIWndTeamAllocate.instance.showWnd();
            hideWnd();
        }

        /// <summary>
        /// Turning a toggle off is ignored; only the toggle that turns on refreshes the grid.
        /// </summary>
        private void TogArcher(bool _vale)
        {
            if(_vale)_m_TeamSoliderGrid.RefreshList(EnumArmyKindType.Archer);
        }

        private void TogDwarf(bool _vale)
        {
            if (_vale) _m_TeamSoliderGrid.RefreshList(EnumArmyKindType.Dwarf);
        }

        private void TogRaider(bool _vale)
        {
            if (_vale) _m_TeamSoliderGrid.RefreshList(EnumArmyKindType.Raider);
        }

        private void TogWitch(bool _vale)
        {
            if (_vale) _m_TeamSoliderGrid.RefreshList(EnumArmyKindType.Witch);
        }

        private void TogWing(bool _vale)
        {
            if (_vale) _m_TeamSoliderGrid.RefreshList(EnumArmyKindType.Wing);
        }

        public void ShowWnd()
        {
            GUIWndTeamAllocate.instance.hideWnd();
            showWnd();
            // Because _onHideWnd turned every toggle off, setting Dwarf on here is a real change.
            // Its onValueChanged therefore fires TogDwarf and fills the grid when the listener is
            // attached.
            wnd.togDwarf.isOn = true;
        }
    }
}
