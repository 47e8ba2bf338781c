/*
 * Pairs a creature control with the animation session played for one of its actions. The action
 * counts as done when there is no session or when the session reports that it is done. isDone is
 * virtual, so subclasses can add their own rule for finishing.
 */
namespace GarvaFen
{
    /// <summary>
    /// 生物正在执行的一个动作
    /// </summary>
    public class ALBaseCreatureActionObj
    {
        private _AALBasicCreatureControl _m_ccCreatureControl;
        private ALCreatureAnimationSession _m_asAnimationSession;

        public ALBaseCreatureActionObj(_AALBasicCreatureControl _creature, ALCreatureAnimationSession _session)
        {
            _m_ccCreatureControl = _creature;
            _m_asAnimationSession = _session;
        }

        public _AALBasicCreatureControl creatureControl
        {
            get { return _m_ccCreatureControl; }
        }

        /// <summary>
        /// 动作的动画播放
        /// </summary>
        public ALCreatureAnimationSession animationSession
        {
            get { return _m_asAnimationSession; }
        }

        /// <summary>
        /// 动作是否完成
        /// </summary>
        public virtual bool isDone
        {
            get { return null == _m_asAnimationSession || _m_asAnimationSession.isDone; }
        }
    }
}
