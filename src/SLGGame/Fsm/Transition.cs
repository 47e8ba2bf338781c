using System;

namespace fsm
{
    /// <summary>
    /// 从source到target的状态转移, onCheck返回true时转移
    /// </summary>
    public class Transition
    {
        public State source;
        public State target;
        public Func<bool> onCheck;
        /// <summary>
        /// 转移发生时, 在离开source之后, 进入target之前调用
        /// </summary>
        public Action<Transition> onTransition;
    }
}
