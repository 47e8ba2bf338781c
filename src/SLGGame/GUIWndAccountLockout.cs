/*
 * Shows a NOTICE-layer popup that reports an account closure, either with a countdown in seconds
 * or as permanent. The popup has two buttons: one starts a new login through GooglePlayMgr, and
 * the other calls AIHelpMgr's ShowElva. OpenWnd stores the stage value before showing the window,
 * and _onShowWnd reads that value to choose the message text. While the window is visible it
 * listens to the once-per-second timer message, and onUpdate counts the stage down and hides the
 * window at zero. Hiding removes the timer listener and resets stage to -2, a value that no branch
 * displays.
 */
using UnityEngine;
using UnityEngine.Assertions;
using UnityEngine.UI;
using GarvaFen;

/**
 * @brief SLGGame命名空间
 */
namespace SLGGame
{
    public class GUIWndAccountLockout : SLGBasicUIWnd<GUIWndAccountLockout,GUIMonoAccountLockout>
    {
        #region ---------------------------生命周期方法------------------------------

        /**
         * @brief 构造函数
         */
        public GUIWndAccountLockout():base(EALUIWndLayer.NOTICE)
        {

        }

        /**
         * @brief 返回游戏对象的路径
         */
        protected override string _monoAssetPath
        {
            get { return GUIMonoAccountLockout.assetPath; }
        }

        /**
         * @brief 返回脚本挂载的对象的名称
         */
        protected override string _monoObjName
        {
            get { return GUIMonoAccountLockout.objName; }
        }

        /**
         * @brief 返回当前资源模块
         */
        protected override GarvaFen.ALResourceCore _resourceCore
        {
            get { return SLGGameResModule.instance; }
        }
        
        /**
         * @brief 当窗口初始化完成时
         */
        protected override void _onWndInitDone()
        {
            // The left (cancel) button starts the re-login and the right (confirm) button calls
            // ShowElva. The labels set in _onShowWnd (#SwitchAccount on txtCancel,
            // #ContactCustomerService on txtConfirm) follow this pairing.
            GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnCancel, _onClickLeft);
            GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnConfirm, _onClickRight);
        }

        /**
         * @brief 当显示窗口时
         */
        protected override void _onShowWnd()
        {
            GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtTitle, SLGLanguageSqlite.instance.getLanguage("#AccountClosureTitle"));
            GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtConfirm, SLGLanguageSqlite.instance.getLanguage("#ContactCustomerService"));
            GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtCancel, SLGLanguageSqlite.instance.getLanguage("#SwitchAccount"));
            // Paired with the UnregisterMsg in _onHideWnd, so the countdown ticks only while the
            // window is shown.
            SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, onUpdate );
            // A positive stage is a countdown in seconds and is formatted as a duration, while -1
            // means permanent closure. Any other value (0, or the -2 reset value) leaves
            // txtContent unchanged. Example: OpenWnd(90) shows #AccountClosure with 90 seconds
            // formatted.
            if (stage > 0)
            {
                GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtContent, SLGLanguageSqlite.instance.getLanguage("#AccountClosure",
                    TimeUtil.ConvertSecondsToStringByActivity(stage, false)));
            }
            else if (stage == -1)
            {
                GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtContent, SLGLanguageSqlite.instance.getLanguage("#AccountClosure",
                    SLGLanguageSqlite.instance.GetLanguage("#PermanentClosure")));
            }
        }

        /**
         * @brief 当隐藏窗口时
         */
        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, onUpdate);
            // Going back to -2 keeps a later show from reusing an old countdown unless OpenWnd
            // supplies a new stage.
            stage = -2;
        }

        /**
         * @brief 当窗口被重置时
         */
        protected override void _onReset()
        {

        }

        /**
         * @brief 当窗口被废弃时
         */
        protected override void _onDiscard()
        {
            
        }

        #endregion

        /// <summary>
        /// Remaining lockout seconds when positive, -1 for permanent, and -2 when not set.
        /// </summary>
        private int stage = -2;

        /// <summary>
        /// Draws the current value first and then decrements it. With stage 3, the text shows 3, 2
        /// and 1 over three ticks, and the fourth tick (stage 0) hides the window. A stage of -1 or
        /// -2 does nothing here, so a permanent closure stays open.
        /// </summary>
        private void onUpdate(object _obj)
        {
            if (stage == 0)
            {
                hideWnd();
            }
            else if (stage > 0)
            {
                GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtContent, SLGLanguageSqlite.instance.getLanguage("#AccountClosure",
                    TimeUtil.ConvertSecondsToStringByActivity(stage, false)));
                stage--;
            }
        }
        
        private void _onClickClose(GameObject _go)
        {
            GUIWndGeneralConfirm.instance.hideWnd();
        }
        

        private void _onClickLeft(GameObject _go)
        {
            // The mask is opened before the login call starts.
            GUIWndBlankMask.instance.OpenWindow(false);
            Singleton<GooglePlayMgr>.instance.Login(new WCGSDK2GC_002_002_RetLogin_MainScene());
        }
        private void _onClickRight(GameObject _go)
        {
            AIHelpMgr.instance.ShowElva();
        }

        /// <summary>
        /// The stage must be set before showWnd because _onShowWnd reads it to pick the message.
        /// Pass the remaining seconds, or -1 for a permanent closure.
        /// </summary>
        public void OpenWnd(int _stage)
        {
            stage = _stage;
            base.showWnd();
        }
        
    }
}
