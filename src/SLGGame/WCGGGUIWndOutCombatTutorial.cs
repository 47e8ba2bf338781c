/*
 * Out-of-combat tutorial window that advances through tutorial steps. On each step change it drops
 * the movement mask and the trigger points, then exits the current step. If the tutorial has
 * ended, it tears down the window, its scene and the blank mask instead of entering a new step.
 * Hiding the window also drops the movement mask.
 */
using UnityEngine;
using UnityEngine.UI;
using Entitas;
using XLua;

namespace SLGGame
{
    [Hotfix]
    public class WCGGGUIWndOutCombatTutorial : _ATWCGGGUIWndTutoriallBase<WCGGGUIMonoTutorialWnd>
    {
        
        public WCGGGUIWndOutCombatTutorial(string _assetPath, string _assetName, string _detailPath, string _clickEvent)
            : base(_assetPath, _assetName, _detailPath, _clickEvent)
        {
        }
        
        protected override void _onHideWnd()
        {
            base._onHideWnd();
            _discardMovementMask();
        }
        
        protected override void _stepCrossFade()
        {
            // Without a loaded window nothing is changed.
            if (wnd == null)
                return;
            
            _discardMovementMask();  //舍弃异形引导
            _clearTutorialTrigger();  //舍弃触发点
            
            // When no step is active, the end check is skipped and a new step is entered directly.
            if (_m_oCurStepObj != null)
            {
                _ExitCurStep();          //退出当前节点
                if (_checkEndofTutorial())  //检测整个引导流程是否结束
                {
                    discard();
                    WCGGGUIAddSceneOutCombatTutorial.instance.quitScene();
                    GUIWndBlankMask.instance.CloseWindow(false);
                    return ;
                }
            }
            _enterNewStep(true, true);         //进入新节点
        }
        protected override bool beforeEnterNewStep()
        {
            // Always allows the next step to be entered.
            return true;
        }
        protected override void afterEnterNewStep()
        {
        }
    }
}
