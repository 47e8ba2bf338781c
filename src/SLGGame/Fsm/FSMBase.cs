/*
 * Owns one public StateMachine, created anew on each Init and named after the runtime subclass.
 * Overrides of Init must call the base first, or stateMachine is still null when they add states.
 * Discard itself does nothing but delegate.
 */
namespace fsm
{
    /// <summary>
    /// 状态机的持有者: Init创建状态机, 子类在Init中建立状态与转移并设置initState
    /// Discard由外部调用, 交给子类的_onDiscard, 子类再调用discard释放状态机
    /// </summary>
    public abstract class FSMBase
    {
        public StateMachine stateMachine;

        public virtual void Init()
        {
            stateMachine = new StateMachine(GetType().Name);
        }

        public void Discard()
        {
            _onDiscard();
        }

        protected void discard()
        {
            // 状态机保留, 仍在排队的FSMFrameTickTask只会Tick一个已停止的状态机
            if (null != stateMachine)
                stateMachine.Stop();
        }

        protected abstract void _onDiscard();
    }
}
