/*
 * Turns a cast-skill command for one actor into a new skill entity. CastSkill resolves the caster
 * and its target by instance id and checks the cooldown through SkillUtils. It sets NeedDestroy to
 * 0 on the caster's earlier skill entities, zeroes SP, turns the caster toward the target, spawns
 * the skill and appends a cooldown entry. A cast made while no hero skill is running also sets the
 * shared HeroSkillState to started, with this caster's id.
 */
using System.Collections.Generic;
using Entitas;
using SLGGame;
using SLGGame.RefData;
using TrueSync;
using UnityEngine;

namespace SLGBattle {
	public class CastSkillCommandSystem : CommandReactiveSystem<CastSkillCommandComponent> {
		private readonly LogicContext _m_logic;
		private readonly MetaContext _m_Meta;

		public CastSkillCommandSystem (Contexts contexts): base (contexts) {
			_m_logic = contexts.logic;
			_m_Meta = contexts.meta;
		}

		private void CastSkill(LogicContext _context, uint _actorInstId, int _skillId) {
			LogicEntity m_actorInstanceEntity = _context.GetEntityWithActorInstanceInstanceId (_actorInstId);
			// Stops if the caster is missing, dead, or has no target (id 0); the target is needed
			// both for the facing direction and as the skill's target.
			if (m_actorInstanceEntity == null || m_actorInstanceEntity.isActorDead || m_actorInstanceEntity.attacktarget.AttackTargetId == 0) {
				return;
			}
			LogicEntity m_targetActorInstanceEntity = _context.GetEntityWithActorInstanceInstanceId (m_actorInstanceEntity.attacktarget.AttackTargetId);
			if (m_targetActorInstanceEntity == null) {
				return;
			}
			SLGGame.RefData.SkillLevel skillLevelData = SkillLevelTable.SkillLevelsByKey (_skillId);
			SLGGame.RefData.SkillActiveEffect skillActiveEffectData = SkillActiveEffectTable.SkillActiveEffectsByKey (_skillId);
			// The cast goes on only when IsCooldown returns true; the two table lookups above run
			// in either case.
			if (!_m_Meta.service.I.SkillUtils.IsCooldown (m_actorInstanceEntity, _skillId)) return;
			FP m_ElapsedTime = _context.time.Time;
			// ActionTime and ActiveEffectDelayTime are both multiplied by 0.001 when the skill is
			// added, so an ActionTime of 1500 becomes 1.5.
			FP m_TotalTime = (FP)skillLevelData.ActionTime;
			SkillLevelData m_SkillLevelData = new SkillLevelData (skillLevelData);
			// Every skill entity indexed under this caster gets NeedDestroy 0 before the new skill
			// entity is created.
			var releasesEffects = _m_logic.GetEntitiesWithSkill (_actorInstId);
			foreach (var item in releasesEffects) {
				item.ReplaceNeedDestroy ((FP)0);
			}
			if (m_actorInstanceEntity.hasActorSp) {
				m_actorInstanceEntity.ReplaceActorSp ((FP)0);
			}
			// The direction is the raw, unnormalized offset from caster to target. For example,
			// target (5,0,3) minus caster (1,0,1) gives (4,0,2), and the same vector is passed
			// into the new skill.
			var dic = m_targetActorInstanceEntity.position.PosV3 - m_actorInstanceEntity.position.PosV3;
			m_actorInstanceEntity.ReplaceDirection (dic.x, dic.y, dic.z);
			// The bool before the direction is true when the hero skill state is not yet
			// HeroSkillStart at this point.
			_context.CreateEntity ().AddSkill (m_SkillLevelData, m_ElapsedTime, m_TotalTime * (FP)0.001f, (FP)(skillActiveEffectData.ActiveEffectDelayTime * 0.001f), false, _actorInstId, m_actorInstanceEntity.attacktarget.AttackTargetId, 0, BRIDAVEXSpecialHurtTipType.Skill, _m_logic.heroSkillState.HeroSkillStatus != HeroSkillState.HeroSkillStart, dic);
			var m_coolDown = (FP)m_actorInstanceEntity.actorInstance.ActorRef.AttackInterval;
			// The existing cooldown list is reused and a new entry is appended with no check for
			// the same skill id; its length is the actor's AttackInterval, not a value from the
			// skill.
			var m_coolDownList = m_actorInstanceEntity.hasSkillCooldown ? m_actorInstanceEntity.skillCooldown.CooldownData : new List<SkillCooldown> ();
			m_coolDownList.Add (new SkillCooldown {
				SkillId = _skillId,
				CoolDownTime = m_coolDown
			});
			m_actorInstanceEntity.ReplaceSkillCooldown (m_coolDownList);
			// Only a cast made while no hero skill is started claims the state; later casts leave
			// the stored caster id as it is.
			if (_m_logic.heroSkillState.HeroSkillStatus != HeroSkillState.HeroSkillStart) {
				_m_logic.ReplaceHeroSkillState (HeroSkillState.HeroSkillStart, m_actorInstanceEntity.actorInstance.InstanceId);
			}
		}

		protected override void ExecuteCommand (LogicEntity entity, CastSkillCommandComponent commandComponent) {
			uint m_actorInstanceId = commandComponent.ActorInstanceId;
			int m_skillId = commandComponent.SkillId;
			CastSkill (_m_logic, m_actorInstanceId, m_skillId);
		}
	}
}
