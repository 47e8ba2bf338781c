/*
 * Shows the remaining time of one buff and a list of castle level ranges. On init it builds the
 * container wrapper if the mono has one, fixes the buff type and wires the close button. Each show
 * subscribes to buff-time and level-up messages, reads the remaining seconds and fills the
 * container; hide removes those two subscriptions. The countdown has three parts: RefreshDetail
 * subscribes ShowRemainTime to the per-second timer while time is left, ShowRemainTime counts down
 * and unsubscribes itself at zero, and UpdateBuffTime reloads the time when a message names this
 * buff type.
 */
using UnityEngine;
using UnityEngine.UI;

using GarvaFen;
using static SLGGame.HeroModule;
using SLGGame.RefData;
using XLua;

namespace SLGGame
{
    [Hotfix]
    public class GUIWndBattleShadowDetail : SLGBasicUIWnd<GUIWndBattleShadowDetail, GUIMonoBattleShadowDetail>
    {
        /// <summary>
        /// Wrapper for the level-range list. It stays null when the mono has no container, and
        /// every use checks for that.
        /// </summary>
        private GUIWndBattleShadowDetailContainer _m_wGUIWndBattleShadowDetailContainer;

        /// <summary>
        /// buffType
        /// </summary>
        private int _m_vBuffType;
        /// <summary>
        /// Seconds of the buff left, as last shown. ShowRemainTime lowers it by one per
        /// TimerInSecond message, and UpdateBuffTime reads the old value to decide whether to
        /// subscribe the timer again.
        /// </summary>
        private int _m_vRemainTime;
        public GUIWndBattleShadowDetail() :
            base(EALUIWndLayer.ADDITION)
        { }

        #region _ASLGBasicUIWnd
        /// <summary>
        /// mono asset path
        /// </summary>
        protected override string _monoAssetPath
        {
            get
            {
                return GUIMonoBattleShadowDetail.assetPath;
            }
        }

        /// <summary>
        /// obj name in mono asset file
        /// </summary>
        protected override string _monoObjName
        {
            get
            {
                return GUIMonoBattleShadowDetail.objName;
            }
        }

        /// <summary>
        /// wnd's resource operator object
        /// </summary>
        protected override ALResourceCore _resourceCore
        {
            get
            {
                return SLGGameResModule.instance;
            }
        }

        /// <summary>
        /// on mono complete loading
        /// </summary>
        protected override void _onWndInitDone()
        {
            if (null == wnd)
            {
                return;
            }

            //  container
            if (null != wnd.BattleShadowDetailContainerMono)
            {
                _m_wGUIWndBattleShadowDetailContainer = new GUIWndBattleShadowDetailContainer(wnd.BattleShadowDetailContainerMono);
            }

            // Set here, before _onShowWnd first reads it in RefreshDetail. UpdateBuffTime compares
            // the value in each buff-time message against it.
            _m_vBuffType = 92;
            //  click events
            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
        }

        /// <summary>
        /// on wnd's active state change to true
        /// </summary>
        protected override void _onShowWnd()
        {
            // These subscriptions last while the window is shown and are paired with the
            // unregister calls in _onHideWnd.
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_BUFF_TIME, UpdateBuffTime);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_PLAYER_LEVELUP, UpdatePlayerLv);
            RefreshDetail();
            RefreshContainer();
        }

        /// <summary>
        /// on wnd's active state change to false
        /// </summary>
        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_BUFF_TIME, UpdateBuffTime);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_PLAYER_LEVELUP, UpdatePlayerLv);
        }

        protected override void _onReset()
        {
            if (_m_wGUIWndBattleShadowDetailContainer != null)
            {
                _m_wGUIWndBattleShadowDetailContainer.resetWnd();
            }
        }

        protected override void _onDiscard()
        {
            if (_m_wGUIWndBattleShadowDetailContainer != null)
            {
                _m_wGUIWndBattleShadowDetailContainer.discard();
            }
            _m_wGUIWndBattleShadowDetailContainer = null;
        }
        #endregion

        #region Show
        private void RefreshContainer()
        {
            if (_m_wGUIWndBattleShadowDetailContainer != null)
            {
                _m_wGUIWndBattleShadowDetailContainer.RefreshContainer();
            }
        }
        #endregion

        private void ShowRemainTime(object _objs)
        {
            _m_vRemainTime--;
            // Example: at 2 the count becomes 1 and the countdown text shows one second as hours,
            // minutes and seconds. On the next tick it becomes 0, the label is cleared and the
            // handler unsubscribes itself.
            ALUGUICommon.setLabelTxt(wnd.txtTime, _m_vRemainTime > 0 ? SLGLanguageSqlite.instance.getLanguage("DurationCountdown", TimeUtil.ConvertSecondsToFormatStringHMS(_m_vRemainTime)) : string.Empty);
            if (_m_vRemainTime <= 0)
            {
                SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, ShowRemainTime);
            }
        }

        private void UpdateBuffTime(object _objs)
        {
            int removeBuffType = ((SlgMsgInt)_objs).value;
            if (_m_vBuffType == removeBuffType)
            {
                // The count before the reload shows whether the per-second handler is still
                // subscribed, because ShowRemainTime unsubscribes only once the count reaches 0 or
                // below.
                int temp = _m_vRemainTime;
                _m_vRemainTime = Singleton<CharacterMgr>.instance.GetBuffTime(_m_vBuffType);
                ALUGUICommon.setLabelTxt(wnd.txtTime, _m_vRemainTime > 0 ? SLGLanguageSqlite.instance.getLanguage("DurationCountdown", TimeUtil.ConvertSecondsToFormatStringHMS(_m_vRemainTime)) : string.Empty);
                // Only a stopped countdown is restarted, so a running one is not subscribed a
                // second time. A reloaded time of 0 still subscribes, and the first tick moves it
                // to -1 and unsubscribes.
                if (temp <= 0)
                {
                    SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, ShowRemainTime);
                }
            }
        }

        private void UpdatePlayerLv(object _objs)
        {
            // A level-up can move which castle range is highlighted, so the container recomputes
            // its row states.
            RefreshContainer();
        }

        private void RefreshDetail()
        {
            _m_vRemainTime = Singleton<CharacterMgr>.instance.GetBuffTime(_m_vBuffType);
            ALUGUICommon.setLabelTxt(wnd.txtTime, _m_vRemainTime > 0 ? SLGLanguageSqlite.instance.getLanguage("DurationCountdown", TimeUtil.ConvertSecondsToFormatStringHMS(_m_vRemainTime)) : string.Empty);
            if (_m_vRemainTime > 0)
            {
                SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, ShowRemainTime);
            }
            else
            {
                // Unsubscribing when no time is left stops a countdown left over from an earlier
                // show.
                SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, ShowRemainTime);
            }
        }

        #region click event
        private void OnClickClose(GameObject _go)
        {
            hideWnd();
        }
        #endregion
    }
}
