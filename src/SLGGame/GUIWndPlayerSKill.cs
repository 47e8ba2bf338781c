/*
 * Drives a skill window with two panes, economics and strategy, chosen by two toggles and tracked
 * in an integer tag: 1 is economics and 2 is strategy. OpenWnd stores the requested tag and shows
 * the window. _onShowWnd then either switches on the matching toggle, whose change listener sets
 * the tag and calls RefreshUi, or calls RefreshUi directly when that toggle is already on.
 * RefreshUi shows the pane for the tag and hides the other one, and any tag other than 2 falls
 * back to economics.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    public class GUIWndPlayerSKill : SLGBasicUIWnd<GUIWndPlayerSKill, GUIMonoPlayerSKill>
    {

        private GUIWndPlayerEconomicsSKill economicsSKillWnd;
        private GUIWndPlayerStrategySKill strategySKillWnd;

        /// <summary>
        /// Selected pane: 1 for economics, 2 for strategy. Any other value is treated as economics
        /// and reset to 1.
        /// </summary>
        private int tag;
        #region Property

        protected override string _monoAssetPath
        {
            get { return GUIMonoPlayerSKill.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoPlayerSKill.objName; }
        }

        protected override ALResourceCore _resourceCore
        {
            get { return SLGGameResModule.instance; }
        }

        #endregion

        #region LifeCycle
        public GUIWndPlayerSKill() : base(GarvaFen.EALUIWndLayer.NORMAL)
        {
        }

        protected override void _onWndInitDone()
        {
            if (null == wnd)
            {
                return;
            }
            // The pane wrappers are built once here. _onHideWnd and RefreshUi call them without
            // null checks, so they expect this step to have run.
            economicsSKillWnd = new GUIWndPlayerEconomicsSKill(wnd.economicsSKill);
            strategySKillWnd = new GUIWndPlayerStrategySKill(wnd.strategySKill);

            wnd.economicsSKillTog.onValueChanged.AddListener(OnEconomicsSKillTogValueChange);
            wnd.strategySKillTog.onValueChanged.AddListener(OnStrategySKillTogValueChange);
            wnd.closeBtn.combineBtnClick(OnClickCloseBtn);
        }

        protected override void _onShowWnd()
        {
            switch (tag)
            {
                case 1:
                    // A Unity Toggle raises onValueChanged only when isOn actually changes.
                    // Switching it on goes through the listener, which calls RefreshUi. If it is
                    // already on, RefreshUi is called directly so the panes still update.
                    if (!wnd.economicsSKillTog.isOn)
                    {
                        wnd.economicsSKillTog.isOn = true;
                    }
                    else
                    {
                        RefreshUi();
                    }
                    break;
                case 2:
                    if (!wnd.strategySKillTog.isOn)
                    {
                        // For example, OpenWnd(2) with the strategy toggle off sets it on, and its
                        // listener sets tag to 2 and shows the strategy pane.
                        wnd.strategySKillTog.isOn = true;
                    }
                    else
                    {
                        RefreshUi();
                    }
                    break;
                default:
                    if (!wnd.economicsSKillTog.isOn)
                    {
                        wnd.economicsSKillTog.isOn = true;
                    }
                    else
                    {
                        RefreshUi();
                    }
                    // Sets tag to 1 after the fallback, so a later show without OpenWnd stays on
                    // economics.
                    tag = 1;
                    break;
            }
            
        }

        protected override void _onHideWnd()
        {
            // Hides both panes whichever one was selected. The next show picks the pane again from
            // the tag.
            economicsSKillWnd.hideWnd();
            strategySKillWnd.hideWnd();
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
            if (economicsSKillWnd != null)
            {
                economicsSKillWnd.discard();
                economicsSKillWnd = null;
            }
            if(strategySKillWnd != null)
            {
                strategySKillWnd.discard();
                strategySKillWnd = null;
            }
        }

        #endregion

        void RefreshUi()
        {
            switch (tag)
            {
                case 1:
                    economicsSKillWnd.showWnd();
                    strategySKillWnd.hideWnd();
                    break;
                case 2:
                    economicsSKillWnd.hideWnd();
                    strategySKillWnd.showWnd();
                    break;
                default:
                    economicsSKillWnd.showWnd();
                    strategySKillWnd.hideWnd();
                    tag = 1;
                    break;
            }
        }

        /// <summary>
        /// Stores the tag before showWnd, because _onShowWnd reads it to choose the pane.
        /// </summary>
        public void OpenWnd(int _tag)
        {
            tag = _tag;

            showWnd();
        }

        void OnEconomicsSKillTogValueChange(bool _isOn)
        {
            // Switching a toggle off is ignored. Only the toggle being switched on sets the tag,
            // so the pane changes once per switch.
            if (_isOn)
            {
                tag = 1;
                RefreshUi();
            }
        }

        void OnStrategySKillTogValueChange(bool _isOn)
        {
            if (_isOn)
            {
                tag = 2;
                RefreshUi();
            }
        }

        void OnClickCloseBtn(GameObject _go)
        {
            // Closes through the base class's OnReturn rather than calling hideWnd directly.
            OnReturn();
        }
    }
}
