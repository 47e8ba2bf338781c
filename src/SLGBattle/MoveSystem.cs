/*
 * Moves actors each logic frame in one of two ways: a Move component sends an entity toward a
 * fixed ground point, and a MoveTarget component makes one actor chase another until within a keep
 * distance. Entities holding either component are mirrored into lists through group events, and
 * Execute steps each one by speed times frame time, updating direction, position and the MOVE
 * state and setting the MoveComplete flag. Cleanup then takes every entity flagged complete,
 * returns it to a resting state where allowed and strips its Move or MoveTarget, which also drops
 * it from the lists.
 */
using Entitas;
using System.Collections.Generic;
using SLGGame;
using TrueSync;
using SLGGame.RefData;

namespace SLGBattle
{
    public class MoveSystem : IInitializeSystem, ITearDownSystem, IExecuteSystem, ICleanupSystem
    {
        LogicContext m_Logic;
        Contexts m_Contexts;
        /// <summary>
        /// Kept equal to the Move group's members, in the order they joined, by the added and
        /// removed handlers below.
        /// </summary>
        IGroup<LogicEntity> _m_GroupMovePos;
        List<LogicEntity> _m_MovePosList;
        IGroup<LogicEntity> _m_GroupmoveMoveTarget;
        List<LogicEntity> _m_MoveTargetList;
        private IGroup<LogicEntity> _moveCompletes;
        private List<LogicEntity> tempList;

        public MoveSystem(Contexts _contexts)
        {
            _m_MovePosList = new List<LogicEntity>();
            _m_MoveTargetList = new List<LogicEntity>();
            tempList = new List<LogicEntity>();
            m_Contexts = _contexts;
            m_Logic = _contexts.logic;
            _m_GroupMovePos = m_Logic.GetGroup(LogicMatcher.Move);
            _m_GroupMovePos.OnEntityAdded += GroupPosChanged;
            _m_GroupMovePos.OnEntityRemoved += RemovedGroupPosChange;

            _moveCompletes = m_Logic.GetGroup(LogicMatcher.MoveComplete);

            _m_GroupmoveMoveTarget = m_Logic.GetGroup(LogicMatcher.MoveTarget);
            _m_GroupmoveMoveTarget.OnEntityAdded += GroupMoveTargetChanged;
            _m_GroupmoveMoveTarget.OnEntityRemoved += RemovedGroupMoveTargetChange;
        }

        private void GroupPosChanged(IGroup<LogicEntity> group, LogicEntity entity, int index, IComponent component)
        {
            _m_MovePosList.Add(entity);
        }

        private void RemovedGroupPosChange(IGroup<LogicEntity> group, LogicEntity entity, int index, IComponent component)
        {
            _m_MovePosList.Remove(entity);
        }

        private void GroupMoveTargetChanged(IGroup<LogicEntity> group, LogicEntity entity, int index, IComponent component)
        {
            _m_MoveTargetList.Add(entity);
        }

        private void RemovedGroupMoveTargetChange(IGroup<LogicEntity> group, LogicEntity entity, int index, IComponent component)
        {
            _m_MoveTargetList.Remove(entity);
        }

        public void Initialize()
        {

        }

        /// <summary>
        /// Unhooks the four group handlers; after this the lists no longer follow the groups.
        /// </summary>
        public void TearDown()
        {
            _m_GroupMovePos.OnEntityAdded -= GroupPosChanged;
            _m_GroupMovePos.OnEntityRemoved -= RemovedGroupPosChange;

            _m_GroupmoveMoveTarget.OnEntityAdded -= GroupMoveTargetChanged;
            _m_GroupmoveMoveTarget.OnEntityRemoved -= RemovedGroupMoveTargetChange;
        }

        public void Execute()
        {
            // Nothing moves until a battle state exists.
            if (!m_Logic.hasBattleState)
                return;
            // Chasing entities are stepped before point movers in every frame.
            for (int i = 0; i < _m_MoveTargetList.Count; i++)
            {
                OnMoveTarget(_m_MoveTargetList[i].moveTarget.BeginID, _m_MoveTargetList[i].moveTarget.TargetID, _m_MoveTargetList[i].moveTarget.KeepDis);
            }

            for (int i = 0; i < _m_MovePosList.Count; i++)
            {
                UpdateMove(_m_MovePosList[i], _m_MovePosList[i].move.Target);
            }
        }

        /// <summary>
        /// Steps actor BeginID one frame toward actor TargetID. A missing or dead mover is left
        /// untouched, flag included; a missing or dead target, or one already within _keepDis, ends
        /// the move without a step.
        /// </summary>
        public void OnMoveTarget(uint BeginID, uint TargetID, FP _keepDis)
        {
            LogicEntity begin = m_Logic.GetEntityWithActorInstanceInstanceId(BeginID);
            LogicEntity target = m_Logic.GetEntityWithActorInstanceInstanceId(TargetID);
            if (begin == null || begin.isActorDead)
            {
                return;
            }

            bool complete = false;
            if (target == null || target.isActorDead)
            {
                complete = true;
            }
            else
            {
                TSVector beginPos = begin.position.PosV3;
                TSVector TargetPos = target.position.PosV3;
                FP _dis = TSVector.Distance(beginPos, TargetPos);


                if (_dis <= _keepDis)
                {
                    complete = true;
                }
                else
                {
                    TSVector _direction = TSVector.Normalize(TargetPos - beginPos);
                    // Step length is speed × coefficient × frame time, e.g. 2 × 1.5 × 0.1 = 0.3;
                    // with only 0.2 left it is cut to 0.2 so the mover lands on the target instead
                    // of passing it.
                    FP _length = begin.valocity.Value * begin.valocity.Coefficient * m_Logic.time.DeltaTime;
                    if (_length >= _dis)
                    {
                        _length = _dis;
                    }

                    var currPos = beginPos + _direction * _length;

                    // Direction keeps only its horizontal part, while the 3D height follows the
                    // straight line between the two actors.
                    begin.ReplaceDirection(_direction.x, 0, _direction.z);
                    // The third argument is the position's previous 2D value.
                    begin.ReplacePosition(new TSVector2(currPos.x, currPos.z), currPos, begin.position.value);
                    if (begin.hasActorState && begin.actorState.ActorState != ESLGActorState.MOVE)
                    {
                        begin.ReplaceActorState(ESLGActorState.MOVE);
                    }

                    // Distance is tested again after the step so arrival is flagged in the same
                    // frame.
                    if (TSVector.Distance(currPos, TargetPos) <= _keepDis)
                    {
                        complete = true;
                    }
                }
            }

            begin.isMoveComplete = complete;
        }

        /// <summary>
        /// Steps an entity one frame toward a fixed 2D point with the same speed rule as
        /// OnMoveTarget, setting and returning the completion flag. Completion needs a distance of
        /// exactly 0, which clamping the step to the remaining distance makes reachable.
        /// </summary>
        private bool UpdateMove(LogicEntity _moveEntity, TSVector2 _targetPos)
        {
            bool complete = false;
            TSVector2 currPos = _moveEntity.position.value;
            FP _dis = TSVector2.Distance(currPos, _targetPos);
            if (_dis <= 0)
            {
                complete = true;
            }
            else
            {
                TSVector2 _direction = TSVector2.Normalize(_targetPos - currPos);
                FP _length = _moveEntity.valocity.Value * _moveEntity.valocity.Coefficient * m_Logic.time.DeltaTime;
                if (_length >= _dis)
                {
                    _length = _dis;
                }

                var updatePos = currPos + _direction * _length;

                _moveEntity.ReplaceDirection(_direction.x, 0, _direction.y);

                // Height is pinned to the ground height, unlike the chase movement.
                var now = new TSVector(updatePos.x, BattleUtils.GROUND_HEIGHT, updatePos.y);

                _moveEntity.ReplacePosition(updatePos, now, _moveEntity.position.value);
                if (_moveEntity.hasActorState && _moveEntity.actorState.ActorState != ESLGActorState.MOVE)
                {
                    _moveEntity.ReplaceActorState(ESLGActorState.MOVE);
                }

                FP tempDis = TSVector2.Distance(updatePos, _targetPos);
                if (tempDis <= 0)
                {
                    complete = true;
                }
            }
            _moveEntity.isMoveComplete = complete;
            return complete;
        }

        public void Cleanup()
        {
            // Entities are copied into a reused buffer first, because clearing isMoveComplete
            // below removes them from the MoveComplete group while it would otherwise be walked.
            _moveCompletes.GetEntities(tempList);
            for (int i = 0; i < tempList.Count; i++)
            {
                // A finished mover is put back to rest only while the battle is not over and it is
                // not in a skill or attack; NORMAL actors are set to BIRTH, all others to IDLE.
                if (m_Logic.battleState.BattleState != BattleState.Over &&
                        tempList[i].hasActorState &&
                        tempList[i].actorState.ActorState != ESLGActorState.SKILL &&
                        tempList[i].actorState.ActorState != ESLGActorState.ATTACK)
                {
                    if (tempList[i].actorType.Value == EnumActorType.NORMAL)
                    {
                        if (tempList[i].actorState.ActorState != ESLGActorState.BIRTH)
                        {
                            tempList[i].ReplaceActorState(ESLGActorState.BIRTH);
                        }
                    }
                    else if (tempList[i].actorState.ActorState != ESLGActorState.IDLE)
                    {
                        tempList[i].ReplaceActorState(ESLGActorState.IDLE);
                    }
                }

                // Removing Move or MoveTarget fires the removed handlers that drop the entity from
                // the lists, and clearing the flag takes it out of the completed group for the
                // next frame.
                if (tempList[i].hasMove)
                {
                    tempList[i].RemoveMove();
                    tempList[i].isMoveComplete = false;
                }

                if (tempList[i].hasMoveTarget)
                {
                    tempList[i].RemoveMoveTarget();
                    tempList[i].isMoveComplete = false;
                }
            }
        }
    }
}
