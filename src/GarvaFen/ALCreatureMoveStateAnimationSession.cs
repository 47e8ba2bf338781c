/*
 * Plays a move-state animation whose speed is scaled by how fast the creature moves compared with
 * the speed the animation was made for.
 */
namespace GarvaFen
{
    /// <summary>
    /// 生物移动状态的一次动画播放，按移动速度调整动画速度
    /// </summary>
    public class ALCreatureMoveStateAnimationSession : ALCreatureAnimationSession
    {
        private ALSOMoveAnimationInfo _m_miMoveInfo;

        /// <summary>
        /// Example: info moveSpeed 2 and creature speed 3 give speed 1.5. An info moveSpeed of 0 or
        /// less falls back to 1, which avoids dividing by zero.
        /// </summary>
        public ALCreatureMoveStateAnimationSession(ALSOMoveAnimationInfo _moveInfo, float _moveSpeed)
            : base(_moveInfo.animationName, _moveInfo.animationLength, _moveInfo.moveSpeed > 0 ? _moveSpeed / _moveInfo.moveSpeed : 1f)
        {
            _m_miMoveInfo = _moveInfo;
        }

        /// <summary>
        /// 移动状态
        /// </summary>
        public ALCharacterMoveStateType moveState
        {
            get { return _m_miMoveInfo.moveState; }
        }
    }
}
