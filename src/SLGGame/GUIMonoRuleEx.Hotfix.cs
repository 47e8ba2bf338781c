/*
 * Wires a button to open the rule window for a configured rule ID. Start resolves the button,
 * falling back to a Button on the same object, and then subscribes OnClickEnter. Both methods hand
 * off entirely to an XLua bridge when one is assigned.
 */
using XLua;


namespace SLGGame {
    public partial class GUIMonoRuleEx {
        private static XLua.DelegateBridge _c__Hotfix0_ctor;
        public GUIMonoRuleEx() {
            XLua.DelegateBridge __c__Hotfix0_ctor = _c__Hotfix0_ctor;
            if (__c__Hotfix0_ctor != null)
                __c__Hotfix0_ctor.__Gen_Delegate_Imp6(this);
        }
        private static XLua.DelegateBridge __Hotfix0_Start;
        private void Start() {
            DelegateBridge __Hotfix0_Start = GUIMonoRuleEx.__Hotfix0_Start;
            if (__Hotfix0_Start != null) {
                __Hotfix0_Start.__Gen_Delegate_Imp6(this);
                return;
            }
                    // The fallback runs only when nothing was assigned to btnEnter.
                    if (null == this.btnEnter)
                {
                    this.btnEnter = this.gameObject.GetComponent<UnityEngine.UI.Button>();
                }
        
                // With no button found either way, nothing is subscribed, so clicks never open the
                // window.
                if (null == this.btnEnter)
                {
                    return;
                }
        
                // Unity calls Start once per component, so the listener is added once.
                this.btnEnter.onClick.AddListener(this.OnClickEnter);
        }
        private static XLua.DelegateBridge __Hotfix0_OnClickEnter;
        private void OnClickEnter() {
            DelegateBridge __Hotfix0_OnClickEnter = GUIMonoRuleEx.__Hotfix0_OnClickEnter;
            if (__Hotfix0_OnClickEnter != null) {
                __Hotfix0_OnClickEnter.__Gen_Delegate_Imp6(this);
                return;
            }
            // Passes ruleID as stored; an unset field sends 0.
            GUIWndRule.instance.OpenWnd(this.ruleID);
        }
    } 
}
