/*
 * Keeps one actor model's 2D animation in step with a recorded state and direction. Set2DAnimState
 * and setDirection store the new value, mark it dirty and call deal. deal plays only while the
 * machine is running, so values set before StartFSM are held until it starts. deal turns the state
 * into an ESLGActorState and a loop flag, then registers and plays that animation on the model.
 * After discard the model reference is cleared and every call does nothing.
 */
using GarvaFen;

namespace SLGGame
{
    /// <summary>
    /// 2D模型的动画状态
    /// </summary>
    public enum Actor2DAnimState
    {
        None,
        Idle,
        move,
        attack,
        death,
    }

    /// <summary>
    /// 2D模型(WCGActorModel)的动画状态机: 记录当前动画状态与方向, 状态或方向变化时在模型上注册并播放对应动画
    /// 动画id为 ALCommon.mergeInt(行动状态, 方向), 与WCGActorModel.changeAnimSpeed一致
    /// 未启动(StartFSM)时只记录状态, 启动后立即播放; deal每帧调用, 播放被要求重播的动画
    /// </summary>
    public class WCGBasicActorFSM
    {
        private WCGActorModel _m_amModel;
        /// <summary>
        /// Starts as None, which deal skips, so nothing plays until a real state is set.
        /// </summary>
        private Actor2DAnimState _m_eState = Actor2DAnimState.None;
        private BRIDAVEXAnimDirection _m_eDirection;
        private bool _m_bRunning;
        /// <summary>
        /// Set by every change and by setForceDealAni, and cleared by deal before it plays, so each
        /// request plays at most once.
        /// </summary>
        private bool _m_bNeedDeal;

        public WCGBasicActorFSM(WCGActorModel _model, BRIDAVEXAnimDirection _direction)
        {
            _m_amModel = _model;
            _m_eDirection = _direction;
        }

        public Actor2DAnimState curState { get { return _m_eState; } }
        public BRIDAVEXAnimDirection curDirection { get { return _m_eDirection; } }

        public void StartFSM()
        {
            _m_bRunning = true;
            // Forced to true so the state recorded while stopped plays at once, even if nothing
            // has changed since.
            _m_bNeedDeal = true;
            deal();
        }

        public void StopFSM()
        {
            _m_bRunning = false;
        }

        public void Set2DAnimState(Actor2DAnimState _state)
        {
            // Setting the same state again does not replay it; a second attack needs
            // setForceDealAni and then a deal call.
            if (_state == _m_eState)
                return;
            _m_eState = _state;
            _m_bNeedDeal = true;
            deal();
        }

        public void setDirection(BRIDAVEXAnimDirection _direction)
        {
            if (_direction == _m_eDirection)
                return;
            _m_eDirection = _direction;
            _m_bNeedDeal = true;
            deal();
        }

        /// <summary>
        /// 面向右侧的动画由左侧动画水平翻转得到
        /// </summary>
        public void setFlip(bool _flipX)
        {
            if (null != _m_amModel)
                _m_amModel.setFlip(_flipX, false);
        }

        /// <summary>
        /// 下一次deal时重播当前动画(例如连续攻击)
        /// </summary>
        public void setForceDealAni()
        {
            _m_bNeedDeal = true;
        }

        public void deal()
        {
            if (!_m_bRunning || !_m_bNeedDeal || null == _m_amModel)
                return;
            // The flag is cleared before the switch, so a None state also uses up the request
            // without playing anything.
            _m_bNeedDeal = false;

            ESLGActorState _t_actorState;
            bool _t_loop;
            switch (_m_eState)
            {
                // Idle and move loop. Attack and death play once and stay on their last frame
                // until another state is set.
                case Actor2DAnimState.Idle: _t_actorState = ESLGActorState.IDLE; _t_loop = true; break;
                case Actor2DAnimState.move: _t_actorState = ESLGActorState.MOVE; _t_loop = true; break;
                case Actor2DAnimState.attack: _t_actorState = ESLGActorState.ATTACK; _t_loop = false; break;
                case Actor2DAnimState.death: _t_actorState = ESLGActorState.DEATH; _t_loop = false; break;
                default: return;
            }
            long _t_animId = ALCommon.mergeInt((int)_t_actorState, (int)_m_eDirection);
            // The animation is registered again before every play, so a direction change plays
            // with the animation built for the new direction.
            _m_amModel.initAnim(_t_animId, _t_actorState, _m_eDirection, _t_loop);
            _m_amModel.playAnim(_t_animId, _t_actorState, _m_eDirection, _m_eDirection);
        }

        public void discard()
        {
            _m_bRunning = false;
            // Clearing the model makes deal and setFlip return early, so later calls on a
            // discarded FSM are harmless.
            _m_amModel = null;
        }
    }
}
