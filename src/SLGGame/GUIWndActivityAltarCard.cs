/*
 * Shows a list of item rewards for an altar in one of two grids. OpenWnd copies the rewards and
 * keeps the altar, then showWnd runs _onShowWnd, which sets the tip from the altar's name and
 * chooses a grid by the count. Both grid wrappers are built once in _onWndInitDone from the mono's
 * grid references and released in _onDiscard. The close button only hides the window.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// Card pool of an activity altar door: every card its libraries can give, shown in the single
    /// grid when they fit one row's worth and in the multiple-row grid otherwise, under the door's
    /// tip.
    /// </summary>
    public class GUIWndActivityAltarCard : SLGBasicUIWnd<GUIWndActivityAltarCard, GUIMonoActivityAltarCard>
    {
        /// <summary>Up to this many cards use the single grid.</summary>
        private const int SINGLE_GRID_MAX = 5;

        /// <summary>
        /// Built only when the mono has itemReceiveGridSingle, so every later use checks for null;
        /// gridMultiple follows the same rule.
        /// </summary>
        private GUIWndItemReceiveGrid gridSingle;
        private GUIWndItemReceiveGrid gridMultiple;
        private List<ItemReward> itemList = new List<ItemReward>();
        private ActivityAltar altar;

        public GUIWndActivityAltarCard() : base(EALUIWndLayer.ADDITION)
        {
        }

        protected override string _monoAssetPath { get { return GUIMonoActivityAltarCard.assetPath; } }
        protected override string _monoObjName { get { return GUIMonoActivityAltarCard.objName; } }
        protected override ALResourceCore _resourceCore { get { return SLGGameResModule.instance; } }

        protected override void _onWndInitDone()
        {
            if (null != wnd.itemReceiveGridSingle)
            {
                gridSingle = new GUIWndItemReceiveGrid(wnd.itemReceiveGridSingle);
            }
            if (null != wnd.itemReceiveGridMultiple)
            {
                gridMultiple = new GUIWndItemReceiveGrid(wnd.itemReceiveGridMultiple);
            }
            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
        }

        protected override void _onShowWnd()
        {
            // A null altar leaves the tip label with whatever text it held before.
            if (altar != null)
            {
                ALUGUICommon.setLabelTxt(wnd.txtTips, SLGLanguageSqlite.instance.GetLanguage(altar.altarRef.Name));
            }
            // A count of 5 chooses the single grid and 6 chooses the multiple one. An empty list
            // also counts as single.
            bool single = itemList.Count <= SINGLE_GRID_MAX;
            if (gridSingle != null)
            {
                // Only the chosen grid is shown and filled. The other grid's GameObject is just
                // switched off and keeps its old items.
                ALUGUICommon.setGameObjEnable(wnd.itemReceiveGridSingle.gameObject, single);
                if (single)
                {
                    gridSingle.showWnd();
                    gridSingle.SetItemList(itemList, true, false);
                }
            }
            if (gridMultiple != null)
            {
                ALUGUICommon.setGameObjEnable(wnd.itemReceiveGridMultiple.gameObject, !single);
                if (!single)
                {
                    gridMultiple.showWnd();
                    gridMultiple.SetItemList(itemList, true, false);
                }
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
            if (gridSingle != null)
            {
                gridSingle.discard();
            }
            // Cleared after discard so that a later discard pass skips the wrapper.
            gridSingle = null;
            if (gridMultiple != null)
            {
                gridMultiple.discard();
            }
            gridMultiple = null;
        }

        /// <summary>
        /// The cards are copied, so the caller may reuse its list.
        /// </summary>
        public void OpenWnd(List<ItemReward> _itemList, ActivityAltar _altar)
        {
            itemList.Clear();
            if (_itemList != null)
            {
                itemList.AddRange(_itemList);
            }
            altar = _altar;
            showWnd();
        }

        private void OnClickClose(GameObject _go)
        {
            hideWnd();
        }
    }
}
