/*
 * Drives the reward-receipt window. Once the view is initialized it wraps the two grid containers,
 * one for short lists and one for long lists, and hooks up the close button. Showing the window
 * disables the player level-up window's object, and hiding it turns that object back on. Hiding
 * also leaves the item-receive scene if it was entered. Reset and discard are passed on to
 * whichever grids exist.
 */
using GC2GS;
using UnityEngine;
using XLua;
using SLGGame;
using GarvaFen;

namespace SLGGame
{
    public partial class GUIWndItemReceive : SLGBasicUIWnd<GUIWndItemReceive, GUIMonoItemReceive>
    {
        public GUIWndItemReceive() : base(GarvaFen.EALUIWndLayer.ADDITION)
        {
        }

        protected override string _monoAssetPath
        {
            get
            {
                return GUIMonoItemReceive.assetPath;
            }
        }

        protected override string _monoObjName
        {
            get
            {
                return GUIMonoItemReceive.objName;
            }
        }

        protected override GarvaFen.ALResourceCore _resourceCore
        {
            get
            {
                return SLGGameResModule.instance;
            }
        }

        /// <summary>
        /// Showing turns off the level-up window's object while it stays logically shown, and
        /// _onHideWnd turns it back on, so these two handlers must stay paired.
        /// </summary>
        protected override void _onShowWnd()
        {
            if (GUIWndPlayerLevelUp.instance.isShow)
            {
                ALUGUICommon.setGameObjEnable(GUIWndPlayerLevelUp.instance.wnd, false);
            }
        }
        protected override void _onHideWnd()
        {
            if (GUIWndPlayerLevelUp.instance.isShow)
            {
                ALUGUICommon.setGameObjEnable(GUIWndPlayerLevelUp.instance.wnd, true);
            }

            // Leaving the scene on hide as well as on close means the scene is exited however the
            // window goes away.
            if (GUIAddSceneItemReceive.instance.isEntered)
            {
                GUIAddSceneItemReceive.instance.quitScene();
            }
        }

        protected override void _onReset()
        {
            if(_m_wRewardGridSingle != null)
            {
                _m_wRewardGridSingle.resetWnd();
            }
            if (_m_wRewardGridMultiple != null)
            {
                _m_wRewardGridMultiple.resetWnd();
            }
        }

        protected override void _onDiscard()
        {
            if (_m_wRewardGridSingle != null)
            {
                _m_wRewardGridSingle.discard();
            }
            // The fields are nulled after discard so a later reset or discard skips them.
            _m_wRewardGridSingle = null;

            if (_m_wRewardGridMultiple != null)
            {
                _m_wRewardGridMultiple.discard();
            }
            _m_wRewardGridMultiple = null;
        }

        protected override void _onWndInitDone()
        {
            // Without a view the grids stay null, which is why every other method checks them
            // before use.
            if (wnd == null)
            {
                return;
            }

            if (wnd.itemReceiveGridSingle != null)
            {
                _m_wRewardGridSingle = new GUIWndItemReceiveGrid(wnd.itemReceiveGridSingle);
            }
            if (wnd.itemReceiveGridMultiple != null)
            {
                _m_wRewardGridMultiple = new GUIWndItemReceiveGrid(wnd.itemReceiveGridMultiple);
            }

            ALUGUICommon.combineBtnClick(wnd.btnClose, _onClickCloseBtn);
        }
    }
}
