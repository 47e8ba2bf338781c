using System.Collections.Generic;
using Entitas;
using SLGGame;
using SLGGame.RefData;
using TrueSync;

namespace SLGBattle
{
    /// <summary>
    /// Moves the actors that chase a target through the crowd simulation (RVOMove, given to
    /// soldiers by SkillUtils.MoveToTarget): each step every actor's agent takes the actor's
    /// place, the chasers head for their targets at their speed, the simulation steers them round
    /// the others, and the chasers take their agents' new places. A chase ends within its keep
    /// distance, or when either side is gone.
    /// </summary>
    public class RVO_MoveSystem : IExecuteSystem, ITearDownSystem
    {
        private readonly LogicContext _m_Logic;
        private readonly IGroup<LogicEntity> _m_RVOMoveGroup;
        private readonly IGroup<LogicEntity> _m_ActorGroup;
        private readonly List<LogicEntity> _m_MoverList = new List<LogicEntity>();
        private readonly List<LogicEntity> _m_ActorList = new List<LogicEntity>();

        public RVO_MoveSystem(Contexts _contexts)
        {
            _m_Logic = _contexts.logic;
            _m_RVOMoveGroup = _m_Logic.GetGroup(LogicMatcher.RVOMove);
            _m_ActorGroup = _m_Logic.GetGroup(LogicMatcher.AllOf(LogicMatcher.ActorInstance, LogicMatcher.Position));
        }

        public void TearDown()
        {
            RVO.Simulator.Instance.Clear();
        }

        public void Execute()
        {
            if (_m_Logic.battleState.BattleState != BattleState.Doing || _m_RVOMoveGroup.count == 0)
                return;
            var simulator = RVO.Simulator.Instance;

            _m_ActorGroup.GetEntities(_m_ActorList);
            for (int i = 0; i < _m_ActorList.Count; i++)
            {
                var actor = _m_ActorList[i];
                var instanceId = actor.actorInstance.InstanceId;
                if (actor.isActorDead || !simulator.hasAgent(instanceId))
                    continue;
                simulator.setAgentPosition(instanceId, ToRVO(actor.position.value));
                simulator.setAgentPrefVelocity(instanceId, new RVO.Vector2(0, 0));
            }
            _m_ActorList.Clear();

            _m_RVOMoveGroup.GetEntities(_m_MoverList);
            for (int i = _m_MoverList.Count - 1; i >= 0; i--)
            {
                var mover = _m_MoverList[i];
                var move = mover.rVOMove;
                var target = _m_Logic.GetEntityWithActorInstanceInstanceId(move.TargetID);
                if (mover.isActorDead || target == null || target.isActorDead || !simulator.hasAgent(mover.actorInstance.InstanceId)
                    || TSVector2.Distance(mover.position.value, target.position.value) <= move.KeepDis)
                {
                    EndMove(mover);
                    _m_MoverList.RemoveAt(i);
                    continue;
                }
                var direction = TSVector2.Normalize(target.position.value - mover.position.value);
                var speed = mover.valocity.Value * mover.valocity.Coefficient;
                simulator.setAgentPrefVelocity(mover.actorInstance.InstanceId, ToRVO(direction * speed));
            }

            simulator.doStep((float)_m_Logic.time.DeltaTime);

            for (int i = 0; i < _m_MoverList.Count; i++)
            {
                var mover = _m_MoverList[i];
                var agentPos = simulator.getAgentPosition(mover.actorInstance.InstanceId);
                var newPos = new TSVector2((FP)agentPos.x, (FP)agentPos.y);
                var oldPos = mover.position.value;
                var step = newPos - oldPos;
                mover.ReplacePosition(newPos, new TSVector(newPos.x, BattleUtils.GROUND_HEIGHT, newPos.y), oldPos);
                if (step != TSVector2.zero)
                    mover.ReplaceDirection(step.x, 0, step.y);
                if (mover.hasActorState && mover.actorState.ActorState != ESLGActorState.MOVE)
                    mover.ReplaceActorState(ESLGActorState.MOVE);
            }
            _m_MoverList.Clear();
        }

        /// <summary>
        /// The chase is over; a soldier stands at the ready again (BIRTH), any other actor idles,
        /// unless it is busy with an attack or skill.
        /// </summary>
        private void EndMove(LogicEntity _mover)
        {
            _mover.RemoveRVOMove();
            if (_mover.isActorDead || !_mover.hasActorState || _mover.actorState.ActorState != ESLGActorState.MOVE)
                return;
            _mover.ReplaceActorState(_mover.actorType.Value == EnumActorType.NORMAL ? ESLGActorState.BIRTH : ESLGActorState.IDLE);
        }

        private static RVO.Vector2 ToRVO(TSVector2 _value)
        {
            return new RVO.Vector2((float)_value.x, (float)_value.y);
        }
    }
}
