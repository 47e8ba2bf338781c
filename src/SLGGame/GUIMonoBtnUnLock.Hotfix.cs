/*
 * Constructor hook for the unlock button window, invoking the XLua bridge only when it is
 * non-null.
 */
using XLua;


namespace SLGGame {
    public partial class GUIMonoBtnUnLock {
        private static XLua.DelegateBridge _c__Hotfix0_ctor;
        public GUIMonoBtnUnLock() {
            XLua.DelegateBridge __c__Hotfix0_ctor = _c__Hotfix0_ctor;
            if (__c__Hotfix0_ctor != null)
                __c__Hotfix0_ctor.__Gen_Delegate_Imp6(this);
        }
    } 
}
