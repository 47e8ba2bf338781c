/*
 * Base for creature states: holds the creature control given at construction and offers empty
 * enter and leave hooks for subclasses to override.
 */
namespace GarvaFen
{
    /// <summary>
    /// 生物状态基类
    /// </summary>
    public abstract class _AALBaseCharacterState
    {
        private _AALBasicCreatureControl _m_ccCreatureControl;

        protected _AALBaseCharacterState(_AALBasicCreatureControl _creature)
        {
            // The creature stays fixed for the state's lifetime, because no member changes it.
            _m_ccCreatureControl = _creature;
        }

        /// <summary>
        /// 所属生物
        /// </summary>
        public _AALBasicCreatureControl getCreatureControl()
        {
            return _m_ccCreatureControl;
        }

        /// <summary>
        /// 进入状态时调用
        /// </summary>
        public virtual void _onEnterState()
        {
        }

        /// <summary>
        /// 离开状态时调用，_newState为替换的新状态
        /// </summary>
        public virtual void _onLeaveState(_AALBaseCharacterState _newState)
        {
        }
    }
}
