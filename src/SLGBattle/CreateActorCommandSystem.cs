/*
 * Builds a complete battle actor from an ActorCreateInfo. CreateActor reads the Actor and ActorLvl
 * records under the same ActorRefId, copies them into ActorData and ActorLvlData, and adds the
 * components every actor shares. A switch on actor type then adds the type-specific ones. In
 * battle type 3 an attacker uses AiId, and every other case uses DefenceAiId. Finally the actor is
 * registered as an RVO agent, with a radius and a mask chosen by side and by whether it is a hero.
 * AddCommand queues a request for this system to run later.
 */
using Entitas;
using SLGGame;
using SLGGame.RefData;
using System.Collections.Generic;
using TrueSync;
using UnityEngine;
using RVO;

namespace SLGBattle {
	public class CreateActorCommandSystem : CommandReactiveSystem<CreateActorCommandComponent> {
		private LogicContext _m_logic;
		private Contexts _m_context;
		public CreateActorCommandSystem (Contexts contexts): base (contexts) {
			_m_context = contexts;
			_m_logic = contexts.logic;

		}

		private void CreateActor(ActorCreateInfo _info ) {
			var m_ActorRef = ActorTable.ActorsByKey(_info.ActorRefId);
			var m_ActorLvlRef = ActorLvlTable.ActorLvlsByKey(_info.ActorRefId);

			LogicEntity entity = _m_logic.CreateEntity();

			var posV3 = _m_context.meta.service.I.BattleUtils.GetPreparePos(_info.BirthPos, 1);
			//ai
			int aiRefId =_m_logic.battle.BattleType == 3
				? (_info.Comp == Comp.Attacker ? m_ActorLvlRef.AiId : m_ActorLvlRef.DefenceAiId)
				: m_ActorLvlRef.DefenceAiId;

			var m_ActorDataStruct = new ActorData(m_ActorRef);
			var m_ActorLvlData = new ActorLvlData(m_ActorLvlRef);
			// ActorSid becomes the InstanceId primary index key, so it must be unique among logic
			// entities.
			entity.AddActorInstance(_info.ActorSid, m_ActorDataStruct, m_ActorLvlData, aiRefId, _info.ArmyRefID, _info.BattlegroundID, _info.TeamIndex, _info.BirthPos,posV3, _info.Comp, _info.ActorPropertie);
			entity.AddActorHp (_info.ActorPropertie.Hp);
			// Position holds the 2D birth point twice, plus a 3D point built from x, the ground
			// height, and y as z.
			entity.AddPosition (_info.BirthPos, new TSVector ((FP)_info.BirthPos.x, BattleUtils.GROUND_HEIGHT, (FP)_info.BirthPos.y), _info.BirthPos);
			// A target of 0 means no target yet.
			entity.AddAttacktarget (0);
			entity.AddActorMark (_m_context.meta.service.I.SkillUtils.GetActorTypeMark((int)_info.Comp,_info.BattlegroundID,(sbyte)m_ActorRef.ActorType));
			entity.AddActorRangeType(_m_context.meta.service.I.SkillUtils.GetActorRangeMark(_info.Comp,_info.BattlegroundID,m_ActorRef.ActorType,m_ActorRef.HeroAttackType));
			// An OwnerID of 0 means the actor has no summoner.
			if (_info.OwnerID != 0) { 
				entity.AddSummoner ((uint)_info.OwnerID);
			}
			entity.AddActorType(m_ActorRef.ActorType);
			// A Comp value of 0 faces +z; any other value faces -z.
			var m_dicection = (int)_info.Comp == 0 ? new SlgVector3(0, 0, 1) : new SlgVector3(0, 0, -1);
			entity.AddDirection((FP)m_dicection.x, (FP)m_dicection.y, (FP)m_dicection.z);
			entity.AddActorOnPlaceMark(false);

			// HERO, APPARATUS, BUILDING and TOWER each get a damage-info slot; NORMAL does not.
			// Only heroes get an HP limit, SP, and buff, shield and dot managers, all keyed by
			// ActorSid. Every listed type except BUILDING has AI enabled.
			switch(m_ActorRef.ActorType) {
                case EnumActorType.HERO:
					entity.AddHPLimit(_info.ActorPropertie.Hp);
					entity.AddActorSp(_info.ActorPropertie.Anger);
					entity.isAiEnable = true;
					//buff
					entity.AddBuffProperties(_info.ActorSid, new ActorProperties());
					entity.AddBuffManage(_info.ActorSid, new Dictionary<long, BuffInfo>());
					//护盾
					entity.AddShieldManage(_info.ActorSid, new List<ShieldInfo>());
					//持续伤害
					entity.AddDotManage(_info.ActorSid, new List< DotInfo >());

					// GeneralMoveSpeed is scaled by 0.01, so 300 becomes 3.
					entity.AddValocity((FP)(DMBattleConstant.GeneralMoveSpeed * 0.01f), DMBattleConstant.DefaultSpeed);
					PreloadSkillDamgae(_info.ActorSid);
					break;
				case EnumActorType.NORMAL:
					entity.AddValocity((FP)(DMBattleConstant.GeneralMoveSpeed * 0.01f), DMBattleConstant.DefaultSpeed);
					entity.isAiEnable = true;
					break;
				case EnumActorType.APPARATUS :
					entity.isAiEnable = true;
					//创造跟随自己的建筑物
					entity.AddFollow (0, (FP)(0));
					entity.AddValocity ((FP)(DMBattleConstant.GeneralMoveSpeed * 0.01f), DMBattleConstant.DefaultSpeed);
					PreloadSkillDamgae (_info.ActorSid);

					break;
				case EnumActorType.BUILDING:
					// A building sets the single CityWall flag on the context to true.
					_m_logic.ReplaceCityWall (true);
					PreloadSkillDamgae(_info.ActorSid);
					break;
				case EnumActorType.TOWER:
					entity.isAiEnable = true;
					PreloadSkillDamgae (_info.ActorSid);
					break;
				default: break;
			}
			entity.AddActorState (ESLGActorState.IDLE);
			// Every type except buildings and towers, including types not listed in the switch, is
			// marked as a mover.
			if (m_ActorRef.ActorType != EnumActorType.BUILDING && m_ActorRef.ActorType != EnumActorType.TOWER) {
				entity.isMover = true;
			}
			var actorInstId = entity.actorInstance.InstanceId;
			RVO.Vector2 posV2 = new RVO.Vector2( (float)entity.position.PosV3.x, (float)entity.position.PosV3.z);
			// The mask stays none for any side other than Attacker or Defender.
			AgentMask mask = AgentMask.none;
			float radius = (float)BattleExtensions.GetRadius(entity.actorInstance);
			switch(entity.actorInstance.Comp ) {
				case Comp.Attacker:
					if (m_ActorRef.ActorType == EnumActorType.HERO) {
						mask = AgentMask.atkHero;
					} else {
						mask = AgentMask.atkSoldier;
					}
					break;
				case Comp.Defender:
					if (m_ActorRef.ActorType == EnumActorType.HERO) {
						mask = AgentMask.defHero;
					} else {
						mask = AgentMask.defSoldier;
					}
					break;
			}
			// The agent is added with the actor type, the x-z position and the instance id; its
			// radius is set only after it is added.
			int m_RVOAgentID = RVO.Simulator.Instance.addAgent(m_ActorRef.ActorType,posV2, actorInstId, mask);
			RVO.Simulator.Instance.setAgentRadius(m_RVOAgentID, radius);
		}

		/// <summary>
		/// Adds an empty SkillDamageInfo only if the id has no entry yet, so an id that is already
		/// present keeps its earlier entry.
		/// </summary>
		private void PreloadSkillDamgae(uint _actorSid) {
			var m_dicSkillDamageAllInfo = _m_logic.skillDamageAllInfo.DicSkillDamageAllInfo;
			if (!m_dicSkillDamageAllInfo.ContainsKey(_actorSid)) {
				var m_skillDamageInfo = new SkillDamageInfo();
				m_dicSkillDamageAllInfo.Add(_actorSid, m_skillDamageInfo);
			}
		}

		protected override void ExecuteCommand (LogicEntity entity ,CreateActorCommandComponent commandComponent) {
			CreateActor(commandComponent.ActorCreateInfo);
		}

		/// <summary>
		/// Only creates the command entity; the actor is built when this system next processes that
		/// entity.
		/// </summary>
		public static void AddCommand(Contexts _contexts,ActorCreateInfo _actorCreateInfo) {
			_contexts.logic.CreateEntity().AddCreateActorCommand(_actorCreateInfo);
		}
    }
}
