/*
 * Interrupt state that blocks movement and, until its actions run out, accepts only DEAD or
 * INTERRUPT states. Once all its actions have run out, it returns the state machine's default
 * state.
 */
using System.Collections.Generic;

namespace GarvaFen
{
    /// <summary>
    /// 被打断状态基类：动作播放完成后回到默认状态，期间只接受死亡或新的打断
    /// </summary>
    public abstract class _AALBaseInterruptState : _AALBaseCharacterActionState
    {
        protected _AALBaseInterruptState(_AALBasicCreatureControl _creature, float _actionSpeed, List<ALSOCreatureActionInfo> _relateActionList)
            : base(_creature, _actionSpeed, _relateActionList)
        {
        }

        public override _AALBaseCharacterActionState checkState()
        {
            // Returning null keeps this state while actions remain.
            if (_getCurActionCount() > 0)
                return null;
            return getCreatureControl().getActionStateMachine().getDefaultState();
        }

        public override _AALBaseCharacterActionState changeToState(_AALBaseCharacterActionState _newState)
        {
            ALCharacterActionStateType _t_type = _newState.getState();
            if (_t_type == ALCharacterActionStateType.DEAD || _t_type == ALCharacterActionStateType.INTERRUPT)
                return _newState;
            return null;
        }

        public override ALCharacterActionStateType getState()
        {
            return ALCharacterActionStateType.INTERRUPT;
        }

        public override bool canMove()
        {
            return false;
        }
    }
}
