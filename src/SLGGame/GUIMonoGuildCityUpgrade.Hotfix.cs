/*
 * Adds XLua constructor hooks to the guild city upgrade window and to its nested CityBuffDesc
 * class.
 */
using XLua;


namespace SLGGame {
    public partial class GUIMonoGuildCityUpgrade {
        private static XLua.DelegateBridge _c__Hotfix0_ctor;
        public GUIMonoGuildCityUpgrade() {
            XLua.DelegateBridge __c__Hotfix0_ctor = _c__Hotfix0_ctor;
            if (__c__Hotfix0_ctor != null)
                __c__Hotfix0_ctor.__Gen_Delegate_Imp6(this);
        }
        public partial class CityBuffDesc {
            /// <summary>
            /// The nested class has its own static bridge, so it is hooked apart from the outer
            /// window.
            /// </summary>
            private static XLua.DelegateBridge _c__Hotfix0_ctor;
            public CityBuffDesc() {
                XLua.DelegateBridge __c__Hotfix0_ctor = _c__Hotfix0_ctor;
                if (__c__Hotfix0_ctor != null)
                    __c__Hotfix0_ctor.__Gen_Delegate_Imp6(this);
            }
        }
    } 
}
