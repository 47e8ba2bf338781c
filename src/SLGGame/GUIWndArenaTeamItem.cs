/*
 * Drives one arena team row, labelling it as the attacking or defending team and showing its
 * fighting power. InitInfo fills both labels from a BattleTeamInfo, and RefreshPower later updates
 * only the power figure. Every method defers to its static XLua DelegateBridge when one is
 * registered; otherwise the lifecycle hooks do nothing.
 */
namespace SLGGame
{
    using GarvaFen;
    using UnityEngine;
    using XLua;

    public class GUIWndArenaTeamItem : _ATALBasicUISubWnd<GUIMonoArenaTeamItem>
    {
        static DelegateBridge _c__Hotfix0_ctor;
        static DelegateBridge __Hotfix0__onWndInitDone;
        static DelegateBridge __Hotfix0__onShowWnd;
        static DelegateBridge __Hotfix0__onHideWnd;
        static DelegateBridge __Hotfix0__onDiscard;
        static DelegateBridge __Hotfix0__onReset;
        static DelegateBridge __Hotfix0_InitInfo;
        static DelegateBridge __Hotfix0_RefreshPower;
        /// <summary>
        /// The monobehaviour view is passed to the base sub-window, which this class reads later as
        /// base.wnd.
        /// </summary>
        public GUIWndArenaTeamItem(GUIMonoArenaTeamItem _wnd) : base(_wnd)
        {
            DelegateBridge bridge = _c__Hotfix0_ctor;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp325(this, _wnd);
            }
        }

        /// <summary>
        /// The lifecycle hooks below have no C# body beyond the bridge check. Logic runs here only
        /// if a Lua replacement is registered.
        /// </summary>
        protected override void _onWndInitDone()
        {
            DelegateBridge bridge = __Hotfix0__onWndInitDone;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp6(this);
            }
        }

        protected override void _onShowWnd()
        {
            DelegateBridge bridge = __Hotfix0__onShowWnd;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp6(this);
            }
        }

        protected override void _onHideWnd()
        {
            DelegateBridge bridge = __Hotfix0__onHideWnd;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp6(this);
            }
        }

        protected override void _onDiscard()
        {
            DelegateBridge bridge = __Hotfix0__onDiscard;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp6(this);
            }
        }

        protected override void _onReset()
        {
            DelegateBridge bridge = __Hotfix0__onReset;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp6(this);
            }
        }

        public void InitInfo(TeamType _type, BattleTeamInfo _info)
        {
            DelegateBridge bridge = __Hotfix0_InitInfo;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp1745(this, _type, _info);
            }
            else
            {
                // Only TeamType.ArenaAttack gets the first localized label; every other team type
                // gets the second.
                string teamText = (_type == TeamType.ArenaAttack) ? SLGLanguageSqlite.instance.getLanguage("$ArenaTeamEdit3") : SLGLanguageSqlite.instance.getLanguage("$ArenaTeamEdit4");
                ALUGUICommon.setLabelTxt(base.wnd.txtTeamNum, teamText);
                ALUGUICommon.setLabelTxt(base.wnd.txtPowerNum, _info.FightingPower);
            }
        }

        /// <summary>
        /// Updates only the power label, leaving the team label set by InitInfo unchanged.
        /// </summary>
        public void RefreshPower(long _power)
        {
            DelegateBridge bridge = __Hotfix0_RefreshPower;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp335(this, _power);
            }
            else
            {
                ALUGUICommon.setLabelTxt(base.wnd.txtPowerNum, _power);
            }
        }
    }
}
