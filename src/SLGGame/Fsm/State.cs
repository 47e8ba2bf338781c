/*
 * Holds a state's name, optional parent, ordered transitions and enter and exit callbacks, but
 * never runs itself. StateMachine.Tick calls checkTransition on the current state and invokes the
 * callbacks. Any callback left null is simply skipped.
 */
using System;
using System.Collections.Generic;

namespace fsm
{
    /// <summary>
    /// 状态机中的一个状态
    /// 进入时调用onEnter(进入的状态, 离开的状态), 离开时调用onExit(离开的状态, 进入的状态)
    /// 每次Tick按transitionList的顺序检查转移, 第一个满足的转移生效
    /// </summary>
    public class State
    {
        public string name;
        public State parent;
        public List<Transition> transitionList = new List<Transition>();

        public Action<State, State> onEnter;
        public Action<State, State> onExit;

        public State(string _name, State _parent = null)
        {
            name = _name;
            parent = _parent;
        }

        /// <summary>
        /// 返回第一个满足条件的转移, 没有时为null
        /// </summary>
        public Transition checkTransition()
        {
            // For example, with checks returning [false, true, true] the second transition is
            // returned and the third is never evaluated; a transition whose onCheck is null can
            // never fire.
            for (int i = 0; i < transitionList.Count; i++)
            {
                Transition _t_transition = transitionList[i];
                if (null != _t_transition.onCheck && _t_transition.onCheck())
                    return _t_transition;
            }
            return null;
        }

        public override string ToString()
        {
            return name;
        }
    }
}
