/*
 * An action that ends when its animation session ends, or as soon as the creature's action state
 * machine has a current state other than the one it was made for; both are checked on every read.
 */
namespace GarvaFen
{
    /// <summary>
    /// 属于一个动作状态的动作，状态离开后动作即结束
    /// </summary>
    public class ALCreatureStateActionObj : ALBaseCreatureActionObj
    {
        private _AALBaseCharacterActionState _m_sState;

        public ALCreatureStateActionObj(_AALBasicCreatureControl _creature, _AALBaseCharacterActionState _state, ALCreatureAnimationSession _session)
            : base(_creature, _session)
        {
            _m_sState = _state;
        }

        public override bool isDone
        {
            get { return base.isDone || _m_sState != creatureControl.getActionStateMachine().curState; }
        }
    }
}
