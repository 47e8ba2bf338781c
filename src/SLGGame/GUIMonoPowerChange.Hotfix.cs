/*
 * Constructor hook for the power change popup, invoking the XLua bridge when one is present.
 */
using XLua;


namespace SLGGame {
    public partial class GUIMonoPowerChange {
        private static XLua.DelegateBridge _c__Hotfix0_ctor;
        public GUIMonoPowerChange() {
            XLua.DelegateBridge __c__Hotfix0_ctor = _c__Hotfix0_ctor;
            if (__c__Hotfix0_ctor != null)
                __c__Hotfix0_ctor.__Gen_Delegate_Imp6(this);
        }
    } 
}
