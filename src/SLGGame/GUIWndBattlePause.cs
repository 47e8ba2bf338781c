/*
 * Pauses the current battle while this window is visible and lets the player resume or abandon the
 * battle. Showing the window sets the battle's pause flag and hiding it clears the flag, so both
 * Back and Quit resume through hideWnd. Quit then restores the time scale and hooks the loading
 * scene's exit onto the main stage's enter-complete event. After that it discards all UI objects,
 * shows the loading scene, and enters the main stage.
 */
using GarvaFen;
using SLGBattle;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 战斗暂停: 打开时战斗停止推进; 返回继续战斗, 退出回到主场景
    /// </summary>
    public class GUIWndBattlePause : SLGBasicUIWnd<GUIWndBattlePause, GUIMonoBattlePause>
    {
        public GUIWndBattlePause()
            : base(EALUIWndLayer.ADDITION)
        {
        }

        protected override string _monoAssetPath
        {
            get { return GUIMonoBattlePause.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoBattlePause.objName; }
        }

        protected override void _onWndInitDone()
        {
            ALUGUICommon.combineBtnClick(wnd.btnBack, OnClickBack);
            ALUGUICommon.combineBtnClick(wnd.btnQuit, OnClickQuit);
        }

        protected override void _onShowWnd()
        {
            SetBattlePause(true);
        }

        protected override void _onHideWnd()
        {
            SetBattlePause(false);
        }

        /// <summary>
        /// Does nothing when the battle controller singleton is invalid or has no current battle,
        /// so the window can be shown or hidden outside a running battle.
        /// </summary>
        private static void SetBattlePause(bool _pause)
        {
            if (!SingletonMonoBehaviour<BattleControllerMono>.IsValid())
                return;
            BattleController _t_battle = SingletonMonoBehaviour<BattleControllerMono>.Instance.CurrentBattle;
            if (null != _t_battle)
                _t_battle.IsPause = _pause;
        }

        private void OnClickBack(GameObject _go)
        {
            hideWnd();
        }

        /// <summary>
        /// 放弃战斗: 关闭所有界面, 经加载场景回到主场景
        /// </summary>
        private void OnClickQuit(GameObject _go)
        {
            // Hiding first clears the pause flag before the UI objects are discarded.
            hideWnd();
            // Resets the global time scale to 1 so the main stage runs at normal speed whatever
            // scale the battle used.
            Time.timeScale = 1f;
            // The handler is attached before enterStage, so the loading scene is closed once the
            // main stage reports that it has finished entering.
            WCGGStageMain.instance.enterOverDelegate += () =>
            {
                _ATWCGBasicAdditionUIScene<WCGGUISceneLoading>.instance.quitScene();
            };
            SlgUIMgr.instance.discardAllObj();
            _ATWCGBasicAdditionUIScene<WCGGUISceneLoading>.instance.enterScene();
            WCGGStageMain.instance.enterStage();
        }
    }
}
