/*
 * Advances every Skill entity once per tick while the battle state is Doing, timing each cast by
 * the logic clock minus its CastTime. The caster's actor state is kept on the cast's state.
 * TriggerSkill runs once when TriggerTime is reached, and EndSkill marks the entity for
 * destruction at Duration and restores IDLE and the hero skill state. Triggering either spawns a
 * bullet through BattleUtils or applies the active effects through SkillUtils, and visual effect
 * entities are added only when the battle has a view.
 */
using System.Collections.Generic;
using Entitas;
using SLGGame;
using SLGGame.RefData;
using TrueSync;

namespace SLGBattle
{
    /// <summary>
    /// Runs each cast (a Skill entity): the caster shows its attack or skill for the cast's
    /// duration, and once, at the trigger time, the skill takes effect: its bullet flies, or its
    /// active effects reach their targets. A cast whose caster died ends at once.
    /// </summary>
    public class SkillSystem : IExecuteSystem
    {
        private readonly Contexts _m_Contexts;
        private readonly LogicContext _m_Logic;
        private readonly MetaContext _m_Meta;
        private readonly IGroup<LogicEntity> _m_SkillGroup;
        /// <summary>
        /// Reused buffer for the group snapshot, so no list is allocated per tick.
        /// </summary>
        private readonly List<LogicEntity> _m_TempList = new List<LogicEntity>();

        public SkillSystem(Contexts _contexts)
        {
            _m_Contexts = _contexts;
            _m_Logic = _contexts.logic;
            _m_Meta = _contexts.meta;
            _m_SkillGroup = _m_Logic.GetGroup(LogicMatcher.Skill);
        }

        public void Execute()
        {
            if (_m_Logic.battleState.BattleState != BattleState.Doing)
                return;
            FP time = _m_Logic.time.Time;
            // Iterating a snapshot means entities that join or leave the Skill group during this
            // pass do not disturb the loop.
            _m_SkillGroup.GetEntities(_m_TempList);
            for (int i = 0; i < _m_TempList.Count; i++)
            {
                var entity = _m_TempList[i];
                // Already marked casts are skipped, so they neither trigger nor end again before
                // removal.
                if (entity.hasNeedDestroy)
                    continue;
                var skill = entity.skill;
                var caster = _m_Logic.GetEntityWithActorInstanceInstanceId(skill.CasterInstanceId);
                // A missing or dead caster ends the cast at once, without triggering and without
                // resetting actor or hero skill state.
                if (caster == null || caster.isActorDead)
                {
                    entity.ReplaceNeedDestroy(0);
                    continue;
                }

                // A normal attack shows as ATTACK, any other cast as SKILL; control (stun and the
                // like) keeps its own state.
                var castState = skill.HurtTipType == BRIDAVEXSpecialHurtTipType.None ? ESLGActorState.ATTACK : ESLGActorState.SKILL;
                // Writes only on a change, so the state replace event fires once per change rather
                // than every tick.
                if (caster.actorState.ActorState != castState && caster.actorState.ActorState != ESLGActorState.CONTROL)
                    caster.ReplaceActorState(castState);

                var elapsed = time - skill.CastTime;
                // The flag is set on the component in place, without Replace, so no replace event
                // fires and the trigger happens once per cast. Example: with CastTime 10,
                // TriggerTime 0.5 and Duration 1.2, it triggers at time 10.6 (elapsed 0.6) and
                // ends at 11.2.
                if (!skill.IsTriggered && elapsed >= skill.TriggerTime)
                {
                    skill.IsTriggered = true;
                    skill.TriggerCount++;
                    TriggerSkill(caster, skill);
                }

                // Checked after the trigger, so when Duration is not above TriggerTime both happen
                // in the same tick, trigger first.
                if (elapsed >= skill.Duration)
                {
                    EndSkill(entity, caster, castState);
                }
            }
            _m_TempList.Clear();
        }

        private void TriggerSkill(LogicEntity _caster, SkillComponent _skill)
        {
            var skillId = _skill.SkillData.Id;
            // May be null. Self effects still play, and direct effects receive the null target.
            var target = _m_Logic.GetEntityWithActorInstanceInstanceId(_skill.TargetInstanceId);
            var activeEffect = SkillActiveEffectTable.SkillActiveEffectsByKey(skillId);
            if (_m_Logic.battle.HasView)
            {
                // Self effects use the caster as both source and target. Target effects need a
                // target that exists, dead or not.
                for (var i = 0; i < activeEffect.SelfSfxIdLength; i++)
                    _m_Logic.CreateEntity().AddSkillEffect(_caster.actorInstance.InstanceId, _caster.actorInstance.InstanceId, activeEffect.SelfSfxId(i), _skill.IsCastSkill);
                if (target != null)
                {
                    for (var i = 0; i < activeEffect.TargetSfxIdLength; i++)
                        _m_Logic.CreateEntity().AddSkillEffect(_caster.actorInstance.InstanceId, target.actorInstance.InstanceId, activeEffect.TargetSfxId(i), _skill.IsCastSkill);
                }
            }

            if (activeEffect.BulletId != 0)
            {
                // A bullet needs someone to fly at.
                if (target != null && !target.isActorDead)
                    _m_Meta.service.I.BattleUtils.CreateBulletComponent(_m_Logic, _caster, target, activeEffect.BulletId, skillId, _skill.IsCastSkill);
            }
            else
            {
                // The skill's delay was its trigger time, so its effects apply now.
                _m_Meta.service.I.SkillUtils.EffectDealEffectList(_m_Contexts, _caster, target, activeEffect, 0, _skill.HurtTipType, _skill.IsCastSkill);
            }
        }

        private void EndSkill(LogicEntity _skillEntity, LogicEntity _caster, ESLGActorState _castState)
        {
            // Only marks the entity; later ticks skip it through hasNeedDestroy.
            _skillEntity.ReplaceNeedDestroy(0);
            // Returns to IDLE only if the caster still shows this cast's state; CONTROL or another
            // cast's state is left alone.
            if (_caster.actorState.ActorState == _castState)
                _caster.ReplaceActorState(ESLGActorState.IDLE);
            // Ends the hero skill phase only when this caster is the hero recorded when that phase
            // started.
            if (_m_Logic.heroSkillState.HeroSkillStatus == HeroSkillState.HeroSkillStart
                && _m_Logic.heroSkillState.HeroInstanceID == _caster.actorInstance.InstanceId)
            {
                _m_Logic.ReplaceHeroSkillState(HeroSkillState.HeroSkillOver, 0);
            }
        }
    }
}
