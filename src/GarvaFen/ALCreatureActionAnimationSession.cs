/*
 * Ties an animation session to the action info it plays. The action's name and actionTime become
 * the animation name and length, and the caller gives the speed.
 */
namespace GarvaFen
{
    /// <summary>
    /// 生物动作的一次动画播放
    /// </summary>
    public class ALCreatureActionAnimationSession : ALCreatureAnimationSession
    {
        private ALSOCreatureActionInfo _m_aiActionInfo;

        public ALCreatureActionAnimationSession(ALSOCreatureActionInfo _actionInfo, float _speed)
            : base(_actionInfo.actionName, _actionInfo.actionTime, _speed)
        {
            _m_aiActionInfo = _actionInfo;
        }

        /// <summary>
        /// 播放的动作
        /// </summary>
        public ALSOCreatureActionInfo actionInfo
        {
            get { return _m_aiActionInfo; }
        }
    }
}
