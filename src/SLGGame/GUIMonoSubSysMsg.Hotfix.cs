/*
 * Constructor hook for the scrolling system message, calling the bridge when assigned.
 */
using XLua;


namespace SLGGame {
	public partial class GUIMonoSubSysMsg {
		private static XLua.DelegateBridge _c__Hotfix0_ctor;
		public GUIMonoSubSysMsg() {
			XLua.DelegateBridge __c__Hotfix0_ctor = _c__Hotfix0_ctor;
			if (__c__Hotfix0_ctor != null)
				__c__Hotfix0_ctor.__Gen_Delegate_Imp6(this);
		}
	} 
}
