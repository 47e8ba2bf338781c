/*
 * Runs the selection window of the recycle flow. It opens for one recycle type, takes the item
 * list from GUIWndBuildingRecycle, sets a title for that type, and hands the list to a
 * GUIWndSelectGrid that tracks the picks. Use OpenWnd rather than showWnd, because curRecycleType
 * must be set before _onShowWnd reads it. Close and confirm both hide this window and reopen the
 * recycle window with the same type. The grid writes picks through GUIWndBuildingRecycle's
 * selectItems and selectHero, not into this window.
 */
using UnityEngine;
using System.Collections.Generic;
using GarvaFen;

namespace SLGGame
{
    public class GUIWndSelect : SLGBasicUIWnd<GUIWndSelect, GUIMonoSelect>
    {
        /// <summary>
        /// Created in _onWndInitDone only when the prefab has a grid mono, and released in
        /// _onDiscard.
        /// </summary>
        private GUIWndSelectGrid       _m_wGUIWndSelectGrid;

        private List<ItemReward> itemList;

        /// <summary>
        /// Set only by OpenWnd; if the window is shown another way it holds the enum's default
        /// value.
        /// </summary>
        private RecycleType curRecycleType;

        public GUIWndSelect() : base(EALUIWndLayer.ADDITION)
        {

        }

        protected override string _monoAssetPath { get { return GUIMonoSelect.assetPath; } }

        protected override string _monoObjName { get { return GUIMonoSelect.objName; } }

        protected override ALResourceCore _resourceCore { get { return SLGGameResModule.instance; } }

        protected override void _onWndInitDone()
        {
            if (null != wnd.SelectGridMono)
            {
                _m_wGUIWndSelectGrid = new GUIWndSelectGrid(wnd.SelectGridMono);
            }
            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
            ALUGUICommon.combineBtnClick(wnd.btnSureSelect, OnClickSureSelect);
        }

        protected override void _onShowWnd()
        {
            if (_m_wGUIWndSelectGrid != null)
            {
                _m_wGUIWndSelectGrid.showWnd();
            }          
            // Re-read on every show so the grid follows the recycle window's current list.
            itemList = GUIWndBuildingRecycle.instance.itemList;
            // Both hero types share the "HeroSelect" title key; any other type leaves the title
            // label as it was.
            switch (curRecycleType)
            {
                case RecycleType.HeroDecomposition:
                    ALUGUICommon.setLabelTxt(wnd.txtTile, SLGLanguageSqlite.instance.GetLanguage("HeroSelect"));
                    break;
                case RecycleType.HeroRebirth:
                    ALUGUICommon.setLabelTxt(wnd.txtTile, SLGLanguageSqlite.instance.GetLanguage("HeroSelect"));
                    break;
                case RecycleType.EquipmentDecomposition:
                    ALUGUICommon.setLabelTxt(wnd.txtTile, SLGLanguageSqlite.instance.GetLanguage("EquipSelect"));
                    break;
            }
            if (_m_wGUIWndSelectGrid != null)
            {
                // The type must be passed along because the grid's limits and matching rules
                // depend on it.
                _m_wGUIWndSelectGrid.setItemsList(itemList, curRecycleType);
                // Scrolls back to the top so a reopened list does not keep the previous scroll
                // position.
                _m_wGUIWndSelectGrid.moveToTop();
            }
        }

        protected override void _onHideWnd()
        {

        }

        protected override void _onReset()
        {
            if (_m_wGUIWndSelectGrid != null)
            {
                _m_wGUIWndSelectGrid.resetWnd();
            }
        }

        protected override void _onDiscard()
        {
            if (_m_wGUIWndSelectGrid != null)
            {
                _m_wGUIWndSelectGrid.discard();
            }
            _m_wGUIWndSelectGrid = null;
        }

        private void OnClickClose(GameObject _go)
        {
            hideWnd();
            GUIWndBuildingRecycle.instance.OpenWnd(curRecycleType);
        }

        private void OnClickSureSelect(GameObject _go)
        {
            hideWnd();
            GUIWndBuildingRecycle.instance.OpenWnd(curRecycleType);
        }

        /// <summary>
        /// Passes the question to the grid; each item window calls this before it toggles its own
        /// mark.
        /// </summary>
        public bool IsCanSelect(ItemReward _item)
        {
            return _m_wGUIWndSelectGrid.IsCanSelect(_item);
        }

        public void OpenWnd(RecycleType _type)
        {
            curRecycleType = _type;
            showWnd();
        }
    }
}
