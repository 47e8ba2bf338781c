/*
 * Hero-selection window on the ADDITION layer, loaded from the GUIMonoHeroSelect asset through
 * SLGGameResModule. Once init has built and shown the inner hero grid and hooked up the close
 * button, ShowWin shows the window and records the target team and slot in the public fields.
 */
using GarvaFen;
using static SLGGame.HeroModule;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    public class GUIWndHeroSelect : SLGBasicUIWnd<GUIWndHeroSelect, GUIMonoHeroSelect>
    {
        private HeroSortType heroSortType;
        private HeroStateSortType heroStateSortType;

        public int selectTeam;
        public int slot;

        private GUIWndHeroSelectGrid _gUIWndHeroSelectGrid;

        public GUIWndHeroSelect() : base(EALUIWndLayer.ADDITION)
        {
            // Level is the default sort type set at construction.
            heroSortType = HeroSortType.Level;
        }

        protected override string _monoAssetPath { get { return GUIMonoHeroSelect.assetPath; } }
        protected override string _monoObjName { get { return GUIMonoHeroSelect.objName; } }
        protected override ALResourceCore _resourceCore { get { return SLGGameResModule.instance; } }

        protected override void _onShowWnd()
        {
        }

        private void SortValueChanged(int _index)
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

        protected override void _onWndInitDone()
        {
            // Init stops here when no mono exists, which leaves the grid field null.
            if (wnd == null)
            {
                return;
            }

            _gUIWndHeroSelectGrid = new GUIWndHeroSelectGrid(wnd.heroSelectGrid);
            _gUIWndHeroSelectGrid.showWnd();

            // The close button only hides the window and keeps its state for the next show.
            ALUGUICommon.combineBtnClick(wnd.btnClosed.gameObject, BtnClosedOnClick);
        }

        private void BtnClosedOnClick(GameObject _go)
        {
            hideWnd();
        }

        public void ShowWin(int _teamID, int _slot, int _heroID = 0)
        {
            this.showWnd();
            // Team and slot are recorded only when init has created the grid; otherwise the fields
            // keep their earlier values.
            if (null != _gUIWndHeroSelectGrid)
            {
                this.selectTeam = _teamID;
                this.slot = _slot;
            }
        }
    }
}
