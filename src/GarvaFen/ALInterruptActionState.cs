/*
 * An interrupt state that can end early. Each check asks a judge supplied by the caller, and when
 * it answers true the creature moves to the state machine's default state.
 */
using System.Collections.Generic;

namespace GarvaFen
{
    /// <summary>
    /// 可提前结束的打断状态：判断回调返回真时结束打断
    /// </summary>
    public class ALInterruptActionState : _AALBaseInterruptState
    {
        /// <summary>
        /// 判断打断是否结束
        /// </summary>
        public delegate bool judgeInterruptState(_AALBaseInterruptState _state);

        private judgeInterruptState _m_dJudgeDone;

        public ALInterruptActionState(_AALBasicCreatureControl _creature, float _actionSpeed, List<ALSOCreatureActionInfo> _relateActionList, judgeInterruptState _judgeDone)
            : base(_creature, _actionSpeed, _relateActionList)
        {
            _m_dJudgeDone = _judgeDone;
        }

        public override _AALBaseCharacterActionState checkState()
        {
            // A null judge never ends the interrupt early. Otherwise the judge runs on every
            // checkState call, and when it answers false the base class decides the next state.
            if (null != _m_dJudgeDone && _m_dJudgeDone(this))
                return getCreatureControl().getActionStateMachine().getDefaultState();
            return base.checkState();
        }
    }
}
