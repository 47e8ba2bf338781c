using System.Collections.Generic;
using Entitas;
using SLGGame.RefData;
using TrueSync;

namespace SLGBattle
{
    /// <summary>
    /// The course of the battle while it runs. The attackers fight the defenders of one
    /// battleground after another: when the heroes of the current one are all dead, the
    /// attackers stop (Wait), walk to their places on the next battleground (Prepare), and once
    /// there the next battleground fights (Start). The battle is won when the heroes of the last
    /// battleground are dead, and lost when the attacking heroes are, or when time runs out.
    /// </summary>
    public class BattleGamePlaySystem : IExecuteSystem
    {
        private readonly Contexts _m_Contexts;
        private readonly LogicContext _m_Logic;

        public BattleGamePlaySystem(Contexts _contexts)
        {
            _m_Contexts = _contexts;
            _m_Logic = _contexts.logic;
        }

        public void Execute()
        {
            if (_m_Logic.battleState.BattleState != BattleState.Doing)
                return;

            var curBattleGround = _m_Logic.battleGroundState.CurBattleGround;
            if (!HasLivingHero(_m_Logic.GetEntitiesWithActorInstanceComp(Comp.Attacker)))
            {
                BattleOver(false);
                return;
            }
            if (_m_Logic.time.BattleMaxDuration > 0 && _m_Logic.time.Time >= _m_Logic.time.BattleMaxDuration)
            {
                BattleOver(false);
                return;
            }

            switch (_m_Logic.prepareState.Prepare)
            {
                case PrepareState.Start:
                case PrepareState.Battle:
                    if (HasLivingHero(_m_Logic.GetEntitiesWithActorInstanceBattlegroundID(curBattleGround)))
                        return;
                    if (curBattleGround >= _m_Logic.battle.MaxBattleNum)
                    {
                        BattleOver(true);
                        return;
                    }
                    _m_Logic.ReplacePrepareState(PrepareState.Wait);
                    break;
                case PrepareState.Wait:
                    // The attackers' places on the next battleground; their AI walks them there.
                    foreach (var entity in _m_Logic.GetEntitiesWithActorInstanceComp(Comp.Attacker))
                    {
                        var actor = entity.actorInstance;
                        actor.PreparePos = _m_Contexts.meta.service.I.BattleUtils.GetPreparePos(actor.BirthPos, curBattleGround + 1);
                        entity.ReplaceActorOnPlaceMark(false);
                        entity.attacktarget.AttackTargetId = 0;
                    }
                    _m_Logic.ReplacePrepareState(PrepareState.Prepare);
                    break;
                case PrepareState.Prepare:
                    if (!IsAttackerOnPlace())
                        return;
                    var next = curBattleGround + 1;
                    _m_Logic.ReplaceBattleGroundState(next);
                    BattleBeginSystem.MarkFighting(_m_Logic, _m_Logic.GetEntitiesWithActorInstanceBattlegroundID(next));
                    _m_Logic.ReplacePrepareState(PrepareState.Start);
                    break;
            }
        }

        /// <summary>
        /// Marks each living attacking hero that reached its place; true when all have.
        /// </summary>
        private bool IsAttackerOnPlace()
        {
            bool allOnPlace = true;
            foreach (var entity in _m_Logic.GetEntitiesWithActorInstanceComp(Comp.Attacker))
            {
                if (entity.isActorDead || entity.actorInstance.ActorRef.ActorType != EnumActorType.HERO)
                    continue;
                bool onPlace = entity.position.value == entity.actorInstance.PreparePos;
                if (onPlace != entity.actorOnPlaceMark.IsOnPlace)
                    entity.ReplaceActorOnPlaceMark(onPlace);
                allOnPlace &= onPlace;
            }
            return allOnPlace;
        }

        private static bool HasLivingHero(HashSet<LogicEntity> _entities)
        {
            foreach (var entity in _entities)
            {
                if (!entity.isActorDead && entity.actorInstance.ActorRef.ActorType == EnumActorType.HERO)
                    return true;
            }
            return false;
        }

        private void BattleOver(bool _victory)
        {
            _m_Logic.ReplaceSkillReleaseSwitch(false);
            _m_Logic.ReplaceBattleState(BattleState.Over, _victory);
        }
    }
}
