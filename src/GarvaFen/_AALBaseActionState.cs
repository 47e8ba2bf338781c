/*
 * Provides the shared switching rules for action states that play creature actions. Such a state
 * reports ACTION and stays put while it still has actions, then hands control back to the state
 * machine's default state. Requests to leave are accepted for INTERRUPT or DEAD states at any
 * time, and for any other state only when canBlend is true. As in the dead state, each member
 * defers to its static XLua bridge when one is set.
 */
using System.Collections.Generic;
using UnityEngine;
using XLua;

namespace GarvaFen
{
	public abstract class _AALBaseActionState : _AALBaseCharacterActionState, _IALCreatureActionResponse
	{
		private static DelegateBridge _c__Hotfix0_ctor;

		private static DelegateBridge _c__Hotfix1_ctor;

		private static DelegateBridge _c__Hotfix2_ctor;

		private static DelegateBridge __Hotfix0_checkState;

		private static DelegateBridge __Hotfix0_changeToState;

		private static DelegateBridge __Hotfix0_getState;

		public _AALBaseActionState(_AALBasicCreatureControl _creature) : base(_creature)
		{
			XLua.DelegateBridge __Hotfix0_ctor = _c__Hotfix0_ctor;
			if (__Hotfix0_ctor != null)
			{
				__Hotfix0_ctor.__Gen_Delegate_Imp325(this, _creature);
			}
		}

		public _AALBaseActionState(_AALBasicCreatureControl _creature, float _actionSpeed, ALSOCreatureActionInfo _relateAction) : base(_creature, _actionSpeed, _relateAction)
		{
			XLua.DelegateBridge __Hotfix1_ctor = _c__Hotfix1_ctor;
			if (__Hotfix1_ctor != null)
			{
				__Hotfix1_ctor.__Gen_Delegate_Imp457(this, _creature, _actionSpeed, _relateAction);
			}
		}

		public _AALBaseActionState(_AALBasicCreatureControl _creature, float _actionSpeed, List<ALSOCreatureActionInfo> _relateActionList) : base(_creature, _actionSpeed, _relateActionList)
		{
			XLua.DelegateBridge __Hotfix2_ctor = _c__Hotfix2_ctor;
			if (__Hotfix2_ctor != null)
			{
				__Hotfix2_ctor.__Gen_Delegate_Imp457(this, _creature, _actionSpeed, _relateActionList);
			}
		}

		public override _AALBaseCharacterActionState checkState()
		{
			XLua.DelegateBridge hotfix = __Hotfix0_checkState;
			if (hotfix != null)
			{
				return hotfix.__Gen_Delegate_Imp434(this);
			}
			// With a count of 2 this returns null. Once the count reaches 0 or less, the creature
			// control's state machine supplies its default state as the next one.
			if (_getCurActionCount() > 0)
			{
				return null;
			}
			return getCreatureControl().getActionStateMachine().getDefaultState();
		}

		public override _AALBaseCharacterActionState changeToState(_AALBaseCharacterActionState _newState)
		{
			XLua.DelegateBridge hotfix = __Hotfix0_changeToState;
			if (hotfix != null)
			{
				return hotfix.__Gen_Delegate_Imp458(this, _newState);
			}
			ALCharacterActionStateType stateType = _newState.getState();
			// INTERRUPT and DEAD are accepted whatever canBlend holds. Any other state, such as
			// another ACTION, is accepted only while canBlend is true; otherwise null is returned.
			if (stateType == ALCharacterActionStateType.INTERRUPT || stateType == ALCharacterActionStateType.DEAD)
			{
				return _newState;
			}
			if (canBlend)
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
			return ALCharacterActionStateType.ACTION;
		}
	}
}
