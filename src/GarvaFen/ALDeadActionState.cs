/*
 * Models the dead action state of a creature: it reports DEAD, refuses movement, proposes no next
 * state and accepts a switch only to another DEAD state. Each constructor and method first reads
 * its own static XLua DelegateBridge field. When that field is set, the call is handed to the
 * bridge and the C# body below is skipped. Construction passes the creature, speed and related
 * actions to the base class before the bridge check runs.
 */
using System.Collections.Generic;
using UnityEngine;
using XLua;

namespace GarvaFen
{
    public class ALDeadActionState : _AALBaseCharacterActionState
    {
        /// <summary>
        /// There is one static bridge per constructor and overridden method, and the matching
        /// member forwards to it only when it has been assigned.
        /// </summary>
        private static DelegateBridge _c__Hotfix0_ctor;

        private static DelegateBridge _c__Hotfix1_ctor;

        private static DelegateBridge _c__Hotfix2_ctor;

        private static DelegateBridge __Hotfix0_checkState;

        private static DelegateBridge __Hotfix0_changeToState;

        private static DelegateBridge __Hotfix0_getState;

        private static DelegateBridge __Hotfix0_canMove;

        private static DelegateBridge __Hotfix0__onEnterState;

        private static DelegateBridge __Hotfix0__onLeaveState;

        public ALDeadActionState(_AALBasicCreatureControl _creature) : base(_creature)
        {
            XLua.DelegateBridge __Hotfix0_ctor = _c__Hotfix0_ctor;
            if (__Hotfix0_ctor != null)
            {
                __Hotfix0_ctor.__Gen_Delegate_Imp325(this, _creature);
            }
        }

        public ALDeadActionState(_AALBasicCreatureControl _creature, float _actionSpeed,
            ALSOCreatureActionInfo _relateAction) : base(_creature, _actionSpeed, _relateAction)
        {
            XLua.DelegateBridge __Hotfix1_ctor = _c__Hotfix1_ctor;
            if (__Hotfix1_ctor != null)
            {
                __Hotfix1_ctor.__Gen_Delegate_Imp457(this, _creature, _actionSpeed, _relateAction);
            }
        }

        /// <summary>
        /// Differs from the previous overload only in taking a list of related actions instead of
        /// one.
        /// </summary>
        public ALDeadActionState(_AALBasicCreatureControl _creature, float _actionSpeed,
            List<ALSOCreatureActionInfo> _relateActionList) : base(_creature, _actionSpeed, _relateActionList)
        {
            XLua.DelegateBridge __Hotfix2_ctor = _c__Hotfix2_ctor;
            if (__Hotfix2_ctor != null)
            {
                __Hotfix2_ctor.__Gen_Delegate_Imp457(this, _creature, _actionSpeed, _relateActionList);
            }
        }

        /// <summary>
        /// Returns null, the same result the base action state gives while actions are still
        /// pending, so the C# body never proposes a follow-up state for a dead creature.
        /// </summary>
        public override _AALBaseCharacterActionState checkState()
        {
            XLua.DelegateBridge hotfix = __Hotfix0_checkState;
            if (hotfix != null)
            {
                return hotfix.__Gen_Delegate_Imp434(this);
            }
            return null;
        }

        public override _AALBaseCharacterActionState changeToState(_AALBaseCharacterActionState _newState)
        {
            XLua.DelegateBridge hotfix = __Hotfix0_changeToState;
            if (hotfix != null)
            {
                return hotfix.__Gen_Delegate_Imp458(this, _newState);
            }
            // Only a new state that also reports DEAD is accepted and returned, and every other
            // request yields null. A null _newState throws here, because getState is called on it.
            if (_newState.getState() == ALCharacterActionStateType.DEAD)
            {
                return _newState;
            }
            return null;
        }

        public override ALCharacterActionStateType getState()
        {
            XLua.DelegateBridge hotfix = __Hotfix0_getState;
            if (hotfix != null)
            {
                return hotfix.__Gen_Delegate_Imp459(this);
            }
            return ALCharacterActionStateType.DEAD;
        }

        public override bool canMove()
        {
            XLua.DelegateBridge hotfix = __Hotfix0_canMove;
            if (hotfix != null)
            {
                return hotfix.__Gen_Delegate_Imp276(this);
            }
            return false;
        }

        /// <summary>
        /// Entering and leaving have no C# body beyond the bridge check, so nothing happens on
        /// either transition unless a bridge is set.
        /// </summary>
        public override void _onEnterState()
        {
            XLua.DelegateBridge hotfix = __Hotfix0__onEnterState;
            if (hotfix != null)
            {
                hotfix.__Gen_Delegate_Imp6(this);
            }
        }

        public override void _onLeaveState(_AALBaseCharacterState _newState)
        {
            XLua.DelegateBridge hotfix = __Hotfix0__onLeaveState;
            if (hotfix != null)
            {
                hotfix.__Gen_Delegate_Imp325(this, _newState);
            }
        }
    }
}
