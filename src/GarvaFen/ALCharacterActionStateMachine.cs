/*
 * Keeps one current action state and moves between states only as the current state decides.
 * changeToState asks the current state whether it accepts a request, and checkState asks it
 * whether to move on by itself. With no current state, any non-null request is accepted and
 * checkState enters the default state. Every switch goes through _setState, which leaves the old
 * state before it enters the new one.
 */
namespace GarvaFen
{
    /// <summary>
    /// 生物动作状态机
    /// 当前状态决定能否切换到请求的新状态，没有状态时使用默认状态
    /// </summary>
    public class ALCharacterActionStateMachine
    {
        private _DelegateGetState _m_dGetDefaultState;
        private _AALBaseCharacterActionState _m_sCurState;

        public ALCharacterActionStateMachine(_DelegateGetState _getDefaultState)
        {
            _m_dGetDefaultState = _getDefaultState;
            _m_sCurState = null;
        }

        /// <summary>
        /// 当前状态
        /// </summary>
        public _AALBaseCharacterActionState curState
        {
            get { return _m_sCurState; }
        }

        /// <summary>
        /// 默认状态
        /// </summary>
        public _AALBaseCharacterActionState getDefaultState()
        {
            if (null == _m_dGetDefaultState)
                return null;
            return _m_dGetDefaultState();
        }

        /// <summary>
        /// 请求切换状态，当前状态拒绝时保持不变，返回是否切换
        /// </summary>
        public bool changeToState(_AALBaseCharacterActionState _newState)
        {
            if (null == _newState)
                return false;

            if (null == _m_sCurState)
            {
                _setState(_newState);
                return true;
            }

            // The current state may return a different state from the one requested, and the
            // returned state is the one entered. If the current state returns itself, it is left
            // and entered again.
            _AALBaseCharacterActionState _t_state = _m_sCurState.changeToState(_newState);
            if (null == _t_state)
                return false;
            _setState(_t_state);
            return true;
        }

        /// <summary>
        /// 检查当前状态是否需要自动切换，无状态时进入默认状态
        /// </summary>
        public void checkState()
        {
            // If no default is available, the machine stays without a state until a request
            // arrives.
            _AALBaseCharacterActionState _t_state = null == _m_sCurState ? getDefaultState() : _m_sCurState.checkState();
            if (null != _t_state && _t_state != _m_sCurState)
                _setState(_t_state);
        }

        private void _setState(_AALBaseCharacterActionState _newState)
        {
            _AALBaseCharacterActionState _t_oldState = _m_sCurState;
            // The field changes before the callbacks run, so curState already reports the new
            // state inside _onLeaveState and _onEnterState.
            _m_sCurState = _newState;
            if (null != _t_oldState)
                _t_oldState._onLeaveState(_newState);
            _newState._onEnterState();
        }
    }
}
