/*
 * Advances by at most one step per Tick. Entering initState takes a whole Tick, with null passed
 * as the previous state, so transitions are first checked on the next Tick. A firing transition
 * calls onExit(from, to), then onTransition, then switches curState, then calls onEnter(to, from).
 * The stopped flag is private and is only ever set to true, so a stopped machine cannot be
 * restarted.
 */
namespace fsm
{
    /// <summary>
    /// 状态机, 本身也是一个状态(可作为子状态的父状态)
    /// 第一次Tick时进入initState, 之后每次Tick检查当前状态的转移; Stop之后Tick不再生效
    /// </summary>
    public class StateMachine : State
    {
        public State initState;

        private State _m_sCurState;
        private bool _m_bStopped;

        public StateMachine(string _name, State _parent = null) : base(_name, _parent)
        {
        }

        public State curState { get { return _m_sCurState; } }
        public bool isStopped { get { return _m_bStopped; } }

        public void Tick()
        {
            if (_m_bStopped)
                return;

            if (null == _m_sCurState)
            {
                // Without an initState the machine stays idle, and every Tick returns here.
                if (null == initState)
                    return;
                _m_sCurState = initState;
                if (null != initState.onEnter)
                    initState.onEnter(initState, null);
                return;
            }

            Transition _t_transition = _m_sCurState.checkTransition();
            if (null == _t_transition)
                return;

            State _t_from = _m_sCurState;
            State _t_to = _t_transition.target;
            if (null != _t_from.onExit)
                _t_from.onExit(_t_from, _t_to);
            if (null != _t_transition.onTransition)
                _t_transition.onTransition(_t_transition);
            // A transition whose target is null leaves curState null, so the next Tick enters
            // initState again.
            _m_sCurState = _t_to;
            // 进入回调中可能已停止状态机, 当前状态仍记为进入的状态
            if (null != _t_to && null != _t_to.onEnter)
                _t_to.onEnter(_t_to, _t_from);
        }

        /// <summary>
        /// 停止状态机, 不调用当前状态的onExit
        /// </summary>
        public void Stop()
        {
            _m_bStopped = true;
        }
    }
}
