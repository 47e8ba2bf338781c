/*
 * Runs the skill side of a battle: it picks targets for an effect, applies damage, heals, buffs,
 * anger changes and visual effects, checks whether buff states allow moving, attacking or casting,
 * and keeps each actor's damage-over-time and shield lists. An effect id flows from
 * EffectDealEffectList or GlobalSkillDealEffectList through GetRangeActorList, which chooses and
 * orders the target ids, into CreadSkillEffect. That step either stores the work on a
 * DelaySkillEffect entity or hands it to HandleDealEffect, HandleDealEffectSingle and
 * DoDefiniteEffect. Most results are not applied here but emitted as new logic entities (wounds,
 * heals, notices) for other systems to consume. The instance keeps scratch lists and a
 * parsed-effect cache, so its state lasts across calls.
 */
using Entitas;
using Google.FlatBuffers;
using SLGGame;
using SLGGame.RefData;
using System;
using System.Collections.Generic;
using System.Linq;
using TrueSync;
using XLua;

namespace SLGBattle
{
	/// <summary>
	/// The class is marked for XLua access and hotfixing. Several methods refill the shared scratch
	/// fields below, so a caller must finish reading one of those lists before another call on the
	/// same instance clears it.
	/// </summary>
	[Hotfix]
	[LuaCallCSharp]
	public class SkillUtils
	{
		/// <summary>
		/// Scratch list of bullet target ids for a global skill; it is cleared and refilled on each
		/// bullet-based release.
		/// </summary>
		private List<uint> _m_GlobalSkillBulletList = new List<uint>(6);
		/// <summary>
		/// Scratch list of buff keys chosen for removal; purify, dispel and hypnosis cleanup clear
		/// it before use.
		/// </summary>
		private List<long> _m_Tempbuff = new List<long>();
		/// <summary>
		/// Scratch list of the buff effect types that block a hit, rebuilt by ImmunityDamage on
		/// every call.
		/// </summary>
		private List<EnumBuffEffectType> _m_TempImmunity = new List<EnumBuffEffectType>();
		/// <summary>
		/// Scratch target list for the non-bullet effects of a global skill, cleared before each
		/// effect's targets are gathered.
		/// </summary>
		private List<uint> _m_TargetInstanceList = new List<uint>();
		/// <summary>
		/// Cache of parsed effect entry lists keyed by effect id. Entries are added once and never
		/// removed, and callers get the cached list object itself.
		/// </summary>
		private Dictionary<long, List<WCGEffectSerializeInfo>> _m_effectSerializeInfoDic = new Dictionary<long, List<WCGEffectSerializeInfo>>();
		public SkillUtils()
		{
		}

		/// <summary>
		/// Returns true only when the battle's BattleType is 2 or 3.
		/// </summary>
		public bool IsPVEBattle(Contexts _contexts)
		{
			return _contexts.logic.battle.BattleType == 2 || _contexts.logic.battle.BattleType == 3;
		}

		/// <summary>
		/// Averages the z coordinate of every hero entity on one side, alive or dead, and returns 0
		/// when the side has none. For example, heroes at z 2, 4 and 9 give 15 / 3 = 5.
		/// </summary>
		public float GetTeamCentralPoint(Contexts _contexts, Comp _comp)
		{
			// Side A is always looked up on battleground 0, while any other side uses the current
			// battleground.
			var currentBattlegroundID = _comp == Comp.A ? 0 : _contexts.logic.battleGroundState.CurBattleGround;
			var selfs = _contexts.logic.GetEntitiesWithActorMark(_contexts.meta.service.I.SkillUtils.GetActorTypeMark((int)_comp, currentBattlegroundID, (int)EnumActorType.HERO));

			float result = 0;
			if (selfs.Count > 0) {
				foreach (var entity in selfs) {
					result += entity.position.PosV3.z.AsFloat();
				}
				result /= selfs.Count;
			}
			return result;
		}

		/// <summary>
		/// A tap-to-cast is allowed only when global casting is switched on and the hero exists, is
		/// alive, has no buff that blocks skills, and has full anger.
		/// </summary>
		public bool IsHeroClickCastSkill(Contexts _contexts, uint _actorInstanceId)
		{
			if (!_contexts.logic.skillReleaseSwitch.IsCanCastSkill)
				return false;

			var hero = _contexts.logic.GetEntityWithActorInstanceInstanceId(_actorInstanceId);
			// Anger must be at least HeroAngerMaxValue, so a hero even one point short cannot
			// cast.
			if (hero == null || hero.isActorDead || !_contexts.meta.service.I.SkillUtils.IsHeroCanSkillAttack(hero) || hero.actorSp.Sp < GeneralTable.Instance.HeroAngerMaxValue) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// Packs side, battleground and actor type into one decimal key for
		/// GetEntitiesWithActorMark. For example, side 1, battleground 2 and type 3 give 123. Keys
		/// stay distinct only while battleground and type are each in 0 to 9.
		/// </summary>
		public int GetActorTypeMark(int _comp, int _battlegroundID, int _actorType)
		{
			return _comp * 100 + _battlegroundID * 10 + _actorType;
		}

		/// <summary>
		/// Same packing as GetActorTypeMark with one more decimal digit for attack range. Side 1,
		/// battleground 2, type 3 and range 1 give 1231.
		/// </summary>
		public int GetActorRangeMark(Comp _comp, int _battlegroundID, EnumActorType _actorType, EnumHeroAttackType _range)
		{
			return (int)_comp * 1000 + _battlegroundID * 100 + (int)_actorType * 10 + (int)_range;
		}

		/// <summary>
		/// 获得两个大招释放的双方
		/// </summary>
		/// <param name="_attackerActor">攻方载体</param>
		/// <param name="_defenderActor">防方载体</param>
		public void GetGlobalSkillSupporter(Contexts _contexts, ref LogicEntity _attackerActor, ref LogicEntity _defenderActor)
		{
			// Takes the first living hero of side 0 on battleground 0 as the attacker carrier and
			// the first living hero of side 1 on the current battleground as the defender carrier.
			// A side with no living hero leaves its ref unchanged, which is null when called from
			// ReleaseGlobalSkill.
			var selfs = _contexts.logic.GetEntitiesWithActorMark(GetActorTypeMark(0, 0, (int)EnumActorType.HERO));
			foreach (var item in selfs) {
				if (item.isActorDead)
					continue;
				_attackerActor = item;
				break;
			}

			var enemys = _contexts.logic.GetEntitiesWithActorMark(GetActorTypeMark(1, _contexts.logic.battleGroundState.CurBattleGround, (int)EnumActorType.HERO));
			foreach (var item in enemys) {
				if (item.isActorDead)
					continue;
				_defenderActor = item;
				break;
			}
		}

		/// <summary>
		/// Starts a global skill for one side. If either side lacks a living hero, it returns false
		/// before changing any state.
		/// </summary>
		public bool ReleaseGlobalSkill(Contexts _contexts, Comp _comp, PlayerSkillInfo _skillInfo)
		{
			LogicEntity attackerActor = null;
			LogicEntity defenderActor = null;
			GetGlobalSkillSupporter(_contexts, ref attackerActor, ref defenderActor);
			if (attackerActor == null || defenderActor == null)
				return false;

			// Effect and doc rows are keyed by skill type times 100 plus level. For example, type
			// 5 at level 3 reads row 503.
			var effectKey = _skillInfo.SkillType * 100 + _skillInfo.SkillLvl;
			var effect = SkillActiveEffectTable.SkillActiveEffectsByKey(effectKey);
			var doc = AstrologyDocTable.AstrologyDocsByKey(effectKey);

			// Marks that side's release as in progress for the doc's effect play time, then
			// applies the effect with that side's hero as caster. For side B the two carriers swap
			// roles.
			if (_comp == Comp.A) {
				_contexts.logic.fightGlobalSkill.IsAttackerGSkillInRelease = true;
				_contexts.logic.fightGlobalSkill.AttackerInReleaseTime = doc.SfxPlayTime;
				GlobalSkillDealEffectList(_contexts, effect, attackerActor, defenderActor);
			} else {
				_contexts.logic.fightGlobalSkill.IsDefenderGSkillInRelease = true;
				_contexts.logic.fightGlobalSkill.DefenderInReleaseTime = doc.SfxPlayTime;
				GlobalSkillDealEffectList(_contexts, effect, defenderActor, attackerActor);
			}

			return true;
		}

		/// <summary>
		/// Applies a global skill either by spawning one bullet per target, when the effect names a
		/// bullet, or by running each active effect on its own target set. Either way it records
		/// the chosen target ids in the caster side's exhibition list.
		/// </summary>
		private void GlobalSkillDealEffectList(Contexts _contexts, SkillActiveEffect _effect, LogicEntity _attackerActor, LogicEntity _defenderActor)
		{
			var comp = (int)_attackerActor.actorInstance.Comp;

			List<uint> temp = null;
			// The exhibition list for this side is emptied only if one already exists. When none
			// exists, targets are simply not recorded.
			if (_contexts.logic.playerSkillExhibition.SkillExhibition.ContainsKey(comp)) {
				temp = _contexts.logic.playerSkillExhibition.SkillExhibition[comp];
				temp.Clear();
			}

			// In the bullet path, targets come from the first active effect listed on the bullet
			// row.
			if (_effect.BulletId != 0) {
				var bullet = BulletTable.BulletsByKey(_effect.BulletId);
				var effectBase = EffectTable.EffectsByKey(bullet.ActiveEffectList(0));

				_m_GlobalSkillBulletList.Clear();
				GetRangeActorList(_contexts, _attackerActor, _defenderActor, effectBase, ref _m_GlobalSkillBulletList);

				// Bullet spawn z starts at the caster side's average hero z.
				var posZ = GetTeamCentralPoint(_contexts, (Comp)comp);

				var doc = AstrologyDocTable.AstrologyDocsByKey(_effect.Id);
				// The doc's z offset is added for side A and subtracted for the other side, so the
				// bullets are offset in each side's own forward direction.
				posZ += (_attackerActor.actorInstance.Comp == Comp.A ? doc.BulletDeviationXYZ(0).Value.Z : -doc.BulletDeviationXYZ(0).Value.Z);
				for (var i = 0; i < _m_GlobalSkillBulletList.Count; i++) {
					var entity = _contexts.logic.CreateEntity();
					// Each target gets its own bullet entity that starts at the current logic time
					// and shares the same spawn point, built from the doc's x and y offsets and
					// the adjusted z.
					entity.AddAstrologyBulletInstance(_contexts.logic.time.Time,
							_attackerActor.actorInstance.InstanceId, _m_GlobalSkillBulletList[i],
							_effect.BulletId, _effect.Id, true, new TSVector((FP)doc.BulletDeviationXYZ(0).Value.X, (FP)doc.BulletDeviationXYZ(0).Value.Y, (FP)posZ));
					if (temp != null)
						temp.Add(_m_GlobalSkillBulletList[i]);
				}
			} else {
				// Every active effect gets a fresh target set in the shared scratch list, and is
				// then applied immediately or queued by CreadSkillEffect.
				for (var i = 0; i < _effect.ActiveEffectListLength; i++) {
					var listId = _effect.ActiveEffectList(i);
					_m_TargetInstanceList.Clear();

					if (EffectTable.ContainsKey(listId)) {
						var effectBase = EffectTable.EffectsByKey(listId);
						GetRangeActorList(_contexts, _attackerActor, _defenderActor, effectBase, ref _m_TargetInstanceList);
						CreadSkillEffect(listId, effectBase, _contexts, _attackerActor, _defenderActor, _effect.ActiveEffectDelayTime, BRIDAVEXSpecialHurtTipType.Skill, false, _m_TargetInstanceList);
						// Only the targets of the first active effect are shown in the exhibition
						// list.
						if (i == 0 && temp != null) {
							for (var j = 0; j < _m_TargetInstanceList.Count; j++) {
								temp.Add(_m_TargetInstanceList[j]);
							}
						}
					} else {
						Services.Debug.LogError("对应的效果没有找到id:" + listId);
					}
				}
			}
		}

		/// <summary>
		/// A global skill can be released only when it is not the INITIATION type, has not been
		/// released yet, is not already playing for that side, the side's switch is open, and
		/// global casting is allowed.
		/// </summary>
		public bool IsCanReleaseGlobalSkill(LogicContext _logic, Comp _comp, PlayerSkillInfo _skillInfo)
		{
			if (_skillInfo.SkillType == (int)ESLG_SKILL.INITIATION || _skillInfo.IsRelease)
				return false;

			bool isComeOn;
			bool isInRelease;
			FP openTime;
			if (_comp == Comp.A) {
				isComeOn = _logic.attackerGSSwitch.IsAttackerGSOpen;
				isInRelease = _logic.fightGlobalSkill.IsAttackerGSkillInRelease;
				openTime = _logic.attackerGSSwitch.AttackerOpenTime;
			} else {
				isComeOn = _logic.defenderGSSwitch.IsDefenderGSOpen;
				isInRelease = _logic.fightGlobalSkill.IsDefenderGSkillInRelease;
				openTime = _logic.defenderGSSwitch.DefenderOpenTime;
			}
			if (isInRelease || !isComeOn || !_logic.skillReleaseSwitch.IsCanCastSkill)
				return false;

			// The cooldown counts from when the side's switch opened. For example, opened at 10
			// with a cooldown of 15, it becomes ready at time 25, inclusive.
			var subTime = _logic.time.Time - openTime;
			if (subTime >= _skillInfo.SkillCD)
				return true;

			return false;
		}

		/// <summary>
		/// 根据目标移动
		/// </summary>
		/// <param name="_contexts">上下文环境</param>
		/// <param name="_beginID">开始状态单位</param>
		/// <param name="_targetID">移动目标单位</param>
		/// <param name="_keepDis">小于该距离不移动</param>
		public void MoveToTarget(LogicContext _contexts, uint _beginID, uint _targetID, FP _keepDis)
		{
			// The entity must exist. NORMAL actors get an RVO move request and every other type
			// gets a plain move-target request, and either one replaces any earlier request of
			// that kind.
			var command = _contexts.GetEntityWithActorInstanceInstanceId(_beginID);
			if (command.actorInstance.ActorRef.ActorType == EnumActorType.NORMAL)
				command.ReplaceRVOMove(_beginID, _targetID, _keepDis);
			else
				command.ReplaceMoveTarget(_beginID,_targetID,_keepDis);
		}

		/// <summary>
		/// Only IDLE, MOVE and BIRTH count as normal states.
		/// </summary>
		public bool IsActorStateNormal(ESLGActorState _stage)
		{
			return (_stage == ESLGActorState.IDLE || _stage == ESLGActorState.MOVE || _stage == ESLGActorState.BIRTH);
		}

		/// <summary>
		/// Removes debuffs whose GroupLevel is below _buffLvl. _buffNum caps how many are removed,
		/// and -1 means no cap.
		/// </summary>
		public void PurifyBuff(LogicEntity _actor, LogicContext _logic, int _buffLvl, int _buffNum)
		{
			if (_actor.hasBuffManage && _actor.buffManage.BuffDic.Count > 0) {
				_m_Tempbuff.Clear();
				int tempbuffNum = 0;
				// Keys are only collected during the enumeration, because removing from a
				// Dictionary while enumerating its keys throws an InvalidOperationException.
				foreach (var key in _actor.buffManage.BuffDic.Keys) {
					var buffdata = BuffTable.BuffsByKey((int)key);
					if (buffdata.BuffAdditionType == EnumBuffAdditionType.DEBUFF && buffdata.GroupLevel < _buffLvl) {
						_m_Tempbuff.Add(key);
						tempbuffNum++;
						// The cap is checked after a key is added, so the count of removed buffs
						// reaches _buffNum and stops there.
						if (_buffNum != -1 && tempbuffNum >= _buffNum) {
							break;
						}
					}
				}
				// Each removed buff also spawns a BuffDisappearNotice entity for the owning hero,
				// so other systems can react to it.
				for (var i = _m_Tempbuff.Count - 1; i >= 0; i--) {
					var entity = _logic.CreateEntity();
					entity.AddBuffDisappearNotice(_actor.buffManage.HeroInstanceId, _m_Tempbuff[i]);
					_actor.buffManage.BuffDic.Remove(_m_Tempbuff[i]);
				}
			}
		}

		/// <summary>
		/// Mirror of PurifyBuff for positive buffs: it removes BUFF entries whose GroupLevel is
		/// below _buffLvl, with the same cap and the same collect-then-remove order.
		/// </summary>
		public void DispelBuff(LogicEntity _actor, LogicContext _logic, int _buffLvl, int _buffNum)
		{
			if (_actor.hasBuffManage && _actor.buffManage.BuffDic.Count > 0) {
				_m_Tempbuff.Clear();
				int tempbuffNum = 0;
				foreach (var key in _actor.buffManage.BuffDic.Keys) {
					var buffdata = BuffTable.BuffsByKey((int)key);
					if (buffdata.BuffAdditionType == EnumBuffAdditionType.BUFF && buffdata.GroupLevel < _buffLvl) {
						_m_Tempbuff.Add(key);
						tempbuffNum++;
						if (_buffNum != -1 && tempbuffNum >= _buffNum) {
							break;
						}
					}
				}
				for (var i = _m_Tempbuff.Count - 1; i >= 0; i--) {
					var entity = _logic.CreateEntity();
					entity.AddBuffDisappearNotice(_actor.buffManage.HeroInstanceId, _m_Tempbuff[i]);
					_actor.buffManage.BuffDic.Remove(_m_Tempbuff[i]);
				}
			}
		}

		/// <summary>
		/// Returns true as soon as any held buff's table row has an effect type in _typeList.
		/// Actors without a buffManage component, or an empty list, give false.
		/// </summary>
		public bool IsHeroInCondition(LogicEntity _actor, List<EnumBuffEffectType> _typeList)
		{
			var result = false;
			if (_actor.hasBuffManage) {
				foreach (var item in _actor.buffManage.BuffDic) {
					var data = BuffTable.BuffsByKey((int)item.Key);
					for (var i = 0; i < _typeList.Count; i++) {
						if (data.BuffEffectType == _typeList[i]) {
							return true;
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Single-type form of the check above. Each held buff key is looked up in BuffTable after
		/// being cast to int.
		/// </summary>
		public bool IsHeroInCondition(LogicEntity _actor, EnumBuffEffectType _type)
		{
			var result = false;
			if (_actor.hasBuffManage) {
				foreach (var item in _actor.buffManage.BuffDic) {
					var data = BuffTable.BuffsByKey((int)item.Key);
					if (data.BuffEffectType == _type) {
						return true;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Returns true if any held buff is of the enchantment type. This state blocks skill
		/// casting but not normal attacks.
		/// </summary>
		public bool IsHeroEnchantment(LogicEntity _actor)
		{
			var result = false;
			if (_actor.hasBuffManage) {
				foreach (var item in _actor.buffManage.BuffDic) {
					var data = BuffTable.BuffsByKey((int)item.Key);
					if (data.BuffEffectType == EnumBuffEffectType.enchantment) {
						return true;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Returns true if any held buff is of the hypnosis type. Hypnosis blocks normal attacks,
		/// skills and thinking.
		/// </summary>
		public bool IsHeroHypnosis(LogicEntity _actor)
		{
			var result = false;
			if (_actor.hasBuffManage) {
				foreach (var item in _actor.buffManage.BuffDic) {
					var data = BuffTable.BuffsByKey((int)item.Key);
					if (data.BuffEffectType == EnumBuffEffectType.hypnosis) {
						return true;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Returns true if any held buff is of the invincible type. DoDefiniteEffect uses this to
		/// reject debuffs and to skip BE_HIT_SUC triggers.
		/// </summary>
		public bool IsHeroInvincible(LogicEntity _actor)
		{
			var result = false;
			if (_actor.hasBuffManage) {
				foreach (var item in _actor.buffManage.BuffDic) {
					var data = BuffTable.BuffsByKey((int)item.Key);
					if (data.BuffEffectType == EnumBuffEffectType.invincible) {
						return true;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Returns true if any held buff grants magic immunity.
		/// </summary>
		public bool IsHeroMagicimMunity(LogicEntity _actor)
		{
			var result = false;
			if (_actor.hasBuffManage) {
				foreach (var item in _actor.buffManage.BuffDic) {
					var data = BuffTable.BuffsByKey((int)item.Key);
					if (data.BuffEffectType == EnumBuffEffectType.magicimmunity) {
						return true;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Returns true if any held buff grants physical immunity.
		/// </summary>
		public bool IsHeroPhysicalimMunity(LogicEntity _actor)
		{
			var result = false;
			if (_actor.hasBuffManage) {
				foreach (var item in _actor.buffManage.BuffDic) {
					var data = BuffTable.BuffsByKey((int)item.Key);
					if (data.BuffEffectType == EnumBuffEffectType.physicalimmunity) {
						return true;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Healing is allowed unless a forbidhealing buff is held. Actors without buffs can always
		/// be healed.
		/// </summary>
		public bool IsHeroCanAddHp(LogicEntity _actor)
		{
			var result = true;
			if (_actor.hasBuffManage) {
				foreach (var item in _actor.buffManage.BuffDic) {
					var data = BuffTable.BuffsByKey((int)item.Key);
					if (data.BuffEffectType == EnumBuffEffectType.forbidhealing) {
						return false;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Anger gain is allowed unless a noanger buff is held. ADD_SP effects check this before
		/// changing Sp.
		/// </summary>
		public bool IsHeroCanAddSp(LogicEntity _actor)
		{
			var result = true;
			if (_actor.hasBuffManage) {
				foreach (var item in _actor.buffManage.BuffDic) {
					var data = BuffTable.BuffsByKey((int)item.Key);
					if (data.BuffEffectType == EnumBuffEffectType.noanger) {
						return false;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// 英雄/怪是否可以正常攻击
		/// </summary>
		/// <param name="_actor">刚体</param>
		/// <returns>true可以 false不行</returns>
		public bool IsHeroCanNormalAttack(LogicEntity _actor)
		{
			// frozen, stun, petrifaction, imprison and hypnosis block normal attacks. silent and
			// enchantment do not.
			var result = true;
			if (_actor.hasBuffManage) {
				foreach (var item in _actor.buffManage.BuffDic) {
					var data = BuffTable.BuffsByKey((int)item.Key);
					if (data.BuffEffectType == EnumBuffEffectType.frozen ||
						data.BuffEffectType == EnumBuffEffectType.stun ||
						data.BuffEffectType == EnumBuffEffectType.petrifaction ||
						data.BuffEffectType == EnumBuffEffectType.imprison ||
						data.BuffEffectType == EnumBuffEffectType.hypnosis) {
						result = false;
						break;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// 英雄/怪是否可以释放大招/英雄兵种技能
		/// </summary>
		/// <param name="_actor">刚体</param>
		/// <returns>true可以释放 false不行</returns>
		public bool IsHeroCanSkillAttack(LogicEntity _actor)
		{
			// Skills are blocked by frozen, stun, petrifaction, silent, hypnosis and enchantment.
			// Unlike normal attacks, imprison does not block them.
			var result = true;
			if (_actor.hasBuffManage) {
				foreach (var item in _actor.buffManage.BuffDic) {
					var data = BuffTable.BuffsByKey((int)item.Key);
					if (data.BuffEffectType == EnumBuffEffectType.frozen ||
						data.BuffEffectType == EnumBuffEffectType.stun ||
						data.BuffEffectType == EnumBuffEffectType.petrifaction ||
						data.BuffEffectType == EnumBuffEffectType.silent ||
						data.BuffEffectType == EnumBuffEffectType.hypnosis ||
						data.BuffEffectType == EnumBuffEffectType.enchantment) {
						result = false;
						break;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// 英雄/怪是否有思考能力
		/// </summary>
		/// <param name="_actor">刚体</param>
		/// <returns>true可以释放 false不行</returns>
		public bool IsHeroStatusCanThink(LogicEntity _actor)
		{
			// Thinking is blocked only by frozen, stun, petrifaction and hypnosis, the states
			// shared by both attack checks.
			var result = true;
			if (_actor.hasBuffManage) {
				foreach (var item in _actor.buffManage.BuffDic) {
					var data = BuffTable.BuffsByKey((int)item.Key);
					if (data.BuffEffectType == EnumBuffEffectType.frozen ||
						data.BuffEffectType == EnumBuffEffectType.stun ||
						data.BuffEffectType == EnumBuffEffectType.petrifaction ||
						data.BuffEffectType == EnumBuffEffectType.hypnosis) {
						result = false;
						break;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Forces off buffs of the given type that have lasted longer than HypnosisCompelTime. The
		/// actor is expected to carry a buffManage component, since it is read without a check.
		/// </summary>
		public void CleandHypnosisStatus(LogicContext _logic, LogicEntity _actor, EnumBuffEffectType _status)
		{
			_m_Tempbuff.Clear();
			foreach (var item in _actor.buffManage.BuffDic) {
				var data = BuffTable.BuffsByKey((int)item.Key);

				var subTime = _logic.time.Time - item.Value.StartTime;
				// The comparison is strict. With a limit of 5, a buff that started at time 10 is
				// removed only once the time passes 15.
				if (data.BuffEffectType == _status && subTime > GeneralTable.Instance.HypnosisCompelTime)
					_m_Tempbuff.Add(item.Key);
			}
			for (var i = _m_Tempbuff.Count - 1; i >= 0; i--) {
				var entity = _logic.CreateEntity();
				entity.AddBuffDisappearNotice(_actor.buffManage.HeroInstanceId, _m_Tempbuff[i]);
				_actor.buffManage.BuffDic.Remove(_m_Tempbuff[i]);
			}
		}

		/// <summary>
		/// true免疫伤害 false造成伤害
		/// </summary>
		public bool ImmunityDamage(LogicEntity _actor, Effect _buffInfo, BRIDAVEXDmgType _dmgType)
		{
			//InvincibleBuff MagicimmunityBuff PhysicalimmunityBuff
			_m_TempImmunity.Clear();
			// Invincible always blocks a hit, and magic or physical immunity is added only for a
			// matching damage type. Entries listed in the effect's DmgFixImmuneStateType then take
			// their states off the list, so such effects pierce them.
			_m_TempImmunity.Add(EnumBuffEffectType.invincible);
			switch (_dmgType) {
				case BRIDAVEXDmgType.MAGIC:
					_m_TempImmunity.Add(EnumBuffEffectType.magicimmunity);
					break;
				case BRIDAVEXDmgType.PHYS:
					_m_TempImmunity.Add(EnumBuffEffectType.physicalimmunity);
					break;
				default:
					break;
			}
			// Example: for MAGIC damage the list starts as invincible plus magicimmunity. If the
			// effect lists magicimmunity, only invincible is left to block.
			for (var i = 0; i < _buffInfo.DmgFixImmuneStateTypeLength; i++) {
				switch (_buffInfo.DmgFixImmuneStateType(i)) {
					case EnumImmuneEffectType.invincible:
						_m_TempImmunity.Remove(EnumBuffEffectType.invincible);
						break;
					case EnumImmuneEffectType.magicimmunity:
						_m_TempImmunity.Remove(EnumBuffEffectType.magicimmunity);
						break;
					case EnumImmuneEffectType.physicalimmunity:
						_m_TempImmunity.Remove(EnumBuffEffectType.physicalimmunity);
						break;
				}
			}
			// Returns true when the target holds any buff type still on the list.
			return IsHeroInCondition(_actor, _m_TempImmunity);
		}

		/// <summary>
		/// Issues a normal attack unless a buff blocks it. The entity must have attacktarget,
		/// because the skill is aimed at AttackTargetId.
		/// </summary>
		public void NormalAttackCommand(LogicEntity _entity, LogicContext _logic, SkillLevelData _data, FP _castTime, FP _duration, SkillActiveEffectGroup _skillEffectGroup, TSVector _towards)
		{
			if (!IsHeroCanNormalAttack(_entity)) {
				return;
			}

			var skill = _logic.CreateEntity();
			// The duration and trigger time are scaled by 0.001, so table values of 800 become
			// 0.8. The spawned skill entity carries the caster, the target and the facing.
			skill.AddSkill(_data, _castTime, _duration * 0.001f, _skillEffectGroup.TriggerTime * 0.001f, false, _entity.actorInstance.InstanceId, _entity.attacktarget.AttackTargetId, 0, BRIDAVEXSpecialHurtTipType.None, false, _towards);
			_entity.ReplaceDirection(_towards.x, _towards.y, _towards.z);
			_entity.isForceAttack = false;

			var time = (FP)_entity.actorInstance.ActorRef.AttackInterval;
			// The existing cooldown list is appended to in place and then passed to
			// ReplaceSkillCooldown, so the component change is still raised. Entities without one
			// get a new list.
			var koollows = _entity.hasSkillCooldown ? _entity.skillCooldown.CooldownData : new List<SkillCooldown>();
			koollows.Add(new SkillCooldown() { SkillId = _entity.actorInstance.ActorLvlRef.AttackSkillId, CoolDownTime = time });
			_entity.ReplaceSkillCooldown(koollows);
		}

		/// <summary>
		/// Skill cast counterpart of NormalAttackCommand. It uses the Skill hurt tip, empties
		/// anger, and records the active skill id in the cooldown list.
		/// </summary>
		public void SkillAttackCommand(LogicEntity _entity, LogicContext _logic, SkillLevelData _data, FP _castTime, FP _duration, SkillActiveEffectGroup _skillEffectGroup, TSVector _towards)
		{
			if (!IsHeroCanSkillAttack(_entity)) {
				return;
			}

			var skill = _logic.CreateEntity();
			skill.AddSkill(_data, _castTime, _duration * 0.001f, _skillEffectGroup.TriggerTime * 0.001f, false, _entity.actorInstance.InstanceId, _entity.attacktarget.AttackTargetId, 0, BRIDAVEXSpecialHurtTipType.Skill, false, _towards);
			_entity.ReplaceDirection(_towards.x, _towards.y, _towards.z);
			// Casting spends all anger, resetting Sp to 0 for actors that have the component.
			if (_entity.hasActorSp) {
				_entity.ReplaceActorSp(0);
			}

			var time = (FP)_entity.actorInstance.ActorRef.AttackInterval;
			var koollows = _entity.hasSkillCooldown ? _entity.skillCooldown.CooldownData : new List<SkillCooldown>();
			// The cooldown entry also takes its length from the actor's AttackInterval, but it is
			// keyed by ActiveSkillID.
			koollows.Add(new SkillCooldown() { SkillId = _entity.actorInstance.Properties.ActiveSkillID, CoolDownTime = time });
			_entity.ReplaceSkillCooldown(koollows);
		}

		/// <summary>
		/// Removes the damage-over-time entry at _index. The visual flag is turned off only when no
		/// remaining entry uses the same sfx.
		/// </summary>
		public void RemoveDot(LogicEntity _actor, DotManageComponent _dot, int _index)
		{
			var sfxId = _dot.DotInfoList[_index].BuffData.SfxId;
			_dot.DotInfoList.RemoveAt(_index);

			// isAllClean becomes true when another dot still uses the sfx, in which case the
			// visual stays on. For example, two poisons sharing sfx 7: removing one keeps it,
			// removing the second turns it off.
			bool isAllClean = false;
			for (int j = 0; j < _dot.DotInfoList.Count; j++) {
				if (_dot.DotInfoList[j].BuffData.SfxId == sfxId) {
					isAllClean = true;
					break;
				}
			}

			if (!isAllClean && _actor.hasDotChg) {
				_actor.ReplaceDotChg(_actor.actorInstance.InstanceId, sfxId, false);
			}
		}

		/// <summary>
		/// Adds or replaces a damage-over-time entry. An entry with the same buff Id is dropped,
		/// and the new one goes to the front.
		/// </summary>
		public void AddNewDot(LogicEntity _actor, DotManageComponent _dot, DotInfo _info)
		{
			bool isClean = false;
			bool hasClean = false;

			int cleanIndex = 0;
			// The scan stops at the entry with the same buff Id, so only entries up to and
			// including it are checked for a matching sfx.
			for (var j = 0; j < _dot.DotInfoList.Count; j++) {
				var cur = _dot.DotInfoList[j];
				if (cur.BuffData.SfxId == _info.BuffData.SfxId)
					isClean = true;
				if (cur.BuffData.Id == _info.BuffData.Id) {
					hasClean = true;
					cleanIndex = j;
					break;
				}
			}

			if (hasClean) {
				_dot.DotInfoList.RemoveAt(cleanIndex);
			}

			// The new entry always goes to index 0. The visual is switched on only if no scanned
			// entry already showed this sfx.
			_dot.DotInfoList.Insert(0, _info);
			if (!isClean && _actor.hasDotChg) {
				_actor.ReplaceDotChg(_actor.actorInstance.InstanceId, _info.BuffData.SfxId, true);
			}
		}

		/// <summary>
		/// Removes the shield at _index and sends the shield-off change when the list becomes
		/// empty.
		/// </summary>
		public void RemoveShield(LogicEntity _actor, int _index)
		{
			_actor.shieldManage.ShieldInfoList.RemoveAt(_index);
			if (_actor.shieldManage.ShieldInfoList.Count == 0 && _actor.hasShieldChg) {
				_actor.ReplaceShieldChg(_actor.actorInstance.InstanceId, false);
			}
		}

		/// <summary>
		/// 移除护盾
		/// </summary>
		/// <param name="_actor">Actor.</param>
		/// <param name="_shield">Shield.</param>
		/// <param name="_buffID">Buff id.</param>
		public void RemoveShield(LogicEntity _actor, ShieldManageComponent _shield, int _buffID)
		{
			// Scans from the end, so only the matching shield with the highest index is removed.
			// The shield-off change fires whenever the list ends up empty, even when no entry
			// matched.
			for (var j = _shield.ShieldInfoList.Count -1; j >= 0 ; j--)
			{
				int item1 = _buffID;
				var item2 = _shield.ShieldInfoList[j];
				if (item1 == item2.BuffID)
				{
					_shield.ShieldInfoList.Remove(_shield.ShieldInfoList[j]);
					break;
				}
			}
			if (_shield.ShieldInfoList.Count == 0 && _actor.hasShieldChg)
			{
				_actor.ReplaceShieldChg(_actor.actorInstance.InstanceId, false);
			}
		}

		/// <summary>
		/// Records the shield amount in the caster's running heal-and-shield total, when those
		/// stats exist. It then swaps out any shield of the same buff and puts the new shield
		/// first.
		/// </summary>
		public void AddNewShield(LogicContext _logic, LogicEntity _castActor, LogicEntity _targetActor, ShieldManageComponent _shield, ShieldInfo _info)
		{
			if (_logic.hasSkillDamageAllInfo) {
				var dicSkillDamageAllInfo = _logic.skillDamageAllInfo.DicSkillDamageAllInfo;
				if (dicSkillDamageAllInfo.ContainsKey(_castActor.actorInstance.InstanceId))
					dicSkillDamageAllInfo [_castActor.actorInstance.InstanceId].TotalHealShield += _info.ShieldVale;
				else {
					SkillDamageInfo SkillInfo = new SkillDamageInfo ();
					SkillInfo.TotalHealShield = _info.ShieldVale;
					dicSkillDamageAllInfo.Add (_castActor.actorInstance.InstanceId, SkillInfo);
				}
			}
			// The count is read before any removal, so replacing a same-buff shield does not
			// re-send the shield-on change.
			var curShieldCount = _shield.ShieldInfoList.Count;
			// The matching shield is looked up on the target's shieldManage while the insert goes
			// into _shield, so both are expected to be the same component.
			for (var j = _targetActor.shieldManage.ShieldInfoList.Count -1; j >= 0 ; j--)
			{
				int item1 = _info.BuffID;
				var item2 = _targetActor.shieldManage.ShieldInfoList[j];
				if (item1 == item2.BuffID)
				{
					_targetActor.shieldManage.ShieldInfoList.Remove(_targetActor.shieldManage.ShieldInfoList[j]);
					break;
				}
			}
			_shield.ShieldInfoList.Insert(0, _info);
			// Only the shift from no shields to at least one shield signals the view.
			if (curShieldCount == 0 && _targetActor.hasShieldChg)
			{
				_targetActor.ReplaceShieldChg(_targetActor.actorInstance.InstanceId, true);
			}
		}

		/// <summary>
		/// 是否处于冷却中
		/// </summary>
		/// <returns><c>true</c>, if cooldown was ised, <c>false</c> otherwise.</returns>
		/// <param name="_e">E.</param>
		public bool IsCooldown(LogicEntity _e, int _skillId)
		{
			// Returns false for a null entity or one without actorInstance, and true for an entity
			// with no cooldown component. Otherwise it returns false when _skillId appears in the
			// cooldown data and true when it does not.
			if (_e == null)
				return false;
			if (!_e.hasActorInstance)
				return false;
			if (!_e.hasSkillCooldown)
				return true;
			var comp = _e.skillCooldown;
			var result = true;
			for (int i = 0; i < comp.CooldownData.Count; i++) {
				SkillCooldown skillCooldown = comp.CooldownData[i];
				if (skillCooldown.SkillId != _skillId)
					continue;
				result = false;
				break;
			}
			return result;
		}

		/// <summary>
		/// Passive skills are keyed by the trigger type's integer value. Every trigger effect under
		/// that key runs against _target, with its own delay and no hurt tip.
		/// </summary>
		public void TriggerEffect(Contexts _contexts, EnumSkillTriggerType _type, LogicEntity _caster, LogicEntity _target)
		{
			var passiveSkillId = (int)_type;
			if (_caster.actorInstance.ActorLvlRef.ActorPassiveSkills.ContainsKey(passiveSkillId)){
				var triggerEffects = _caster.actorInstance.ActorLvlRef.ActorPassiveSkills[passiveSkillId];
				for (var i = 0; i < triggerEffects.Count; i++) {
					EffectDealEffectList(_contexts, _caster, _target, triggerEffects[i],triggerEffects[i].TriggerEffectDelayTime,BRIDAVEXSpecialHurtTipType.None,false);
				}
			}
		}

		/// <summary>
		/// Dispatches on the flatbuffer row's runtime type: active-effect rows walk
		/// ActiveEffectList and trigger rows walk TriggerEffectList. Any other type does nothing.
		/// </summary>
		public void EffectDealEffectList(Contexts _contexts, LogicEntity _caster, LogicEntity _target, IFlatbufferObject _effectRef, float _delayTime, BRIDAVEXSpecialHurtTipType _hurtType, bool _isCastSkill)
		{
			if(_effectRef is SkillActiveEffect){
				var skillEffect =(SkillActiveEffect)_effectRef;
				for (var i = 0; i < skillEffect.ActiveEffectListLength; i++) {
					EffectDealEffectList(skillEffect.Id, skillEffect.ActiveEffectList(i), _contexts, _caster, _target, _delayTime, _hurtType, _isCastSkill);
				}
			}else if(_effectRef is SkillTriggerEffect){
				var skillEffect = (SkillTriggerEffect)_effectRef;
				for (var i = 0; i < skillEffect.TriggerEffectListLength; i++) {
					EffectDealEffectList(skillEffect.Id, skillEffect.TriggerEffectList(i), _contexts, _caster, _target, _delayTime, _hurtType, _isCastSkill);
				}
			}

		}

		/// <summary>
		/// Adds the caller's delay to the effect's own delay. If the total is positive it stores
		/// everything on a new DelaySkillEffect entity, and otherwise it applies the effect right
		/// away.
		/// </summary>
		private void CreadSkillEffect(int _skllID, Effect _effectObj, Contexts _contexts, LogicEntity _caster, LogicEntity _target, float _delayTime, BRIDAVEXSpecialHurtTipType _hurtType, bool _isCastSkill, List<uint> _targetInstanceList)
		{
			var effectInfoList = GetEffectSerializeInfo(_effectObj.Id, _effectObj.EffectInfoList);
			// Both delays are scaled by 0.001. For example, 200 plus 300 gives 0.5, and a total of
			// zero or less applies at once.
			var delayTime = (_delayTime + _effectObj.EffectDelayTime) * 0.001f;
			if (delayTime > 0) {
				var entity = _contexts.logic.CreateEntity();
				const int index = LogicComponentsLookup.DelaySkillEffect;
				// CreateComponent can hand back a reused component, so its target list is either
				// created or cleared before being filled.
				var componentEffect = entity.CreateComponent<DelaySkillEffectComponent>(index);
				componentEffect.CasterID = _caster.actorInstance.InstanceId;
				componentEffect.CastTime = _contexts.logic.time.Time;
				componentEffect.EffectDelayTime = delayTime;
				componentEffect.EffectInfoList = effectInfoList;
				componentEffect.IsHited = false;
				componentEffect.IsCastSkill = _isCastSkill;
				componentEffect.HurtTipType = _hurtType;
				componentEffect.EffectObj = _effectObj;
				componentEffect.SkillID = _skllID;
				// The targets are copied because the list passed in may be a scratch list that
				// gets refilled later.
				if (componentEffect.TargetInstanceList == null)
					componentEffect.TargetInstanceList = new List<uint>();
				else
					componentEffect.TargetInstanceList.Clear();
				for (var i = 0; i < _targetInstanceList.Count; i++) {
					componentEffect.TargetInstanceList.Add(_targetInstanceList[i]);
				}
				entity.AddComponent(index, componentEffect);
			} else {
				HandleDealEffect(_contexts, _skllID, _caster, _targetInstanceList, effectInfoList, _effectObj, _hurtType, _isCastSkill);
			}
		}

		/// <summary>
		/// Resolves one effect id, gathers its targets, and queues or applies it. An unknown id is
		/// logged and skipped.
		/// </summary>
		public void EffectDealEffectList(int _skllID, int _effectID, Contexts _contexts, LogicEntity _caster, LogicEntity _target, float _delayTime, BRIDAVEXSpecialHurtTipType _hurtType, bool _isCastSkill)
		{
			if (!EffectTable.ContainsKey(_effectID)) {
				Services.Debug.LogError("对应的效果没有找到id:" + _effectID);
				return;
			}
			var effectObj = EffectTable.EffectsByKey(_effectID);
			// Each call uses its own target list, because a nested trigger can re-enter here
			// while an outer call is still iterating its targets. The delayed path in
			// CreadSkillEffect copies it before storing.
			var targetInstanceList = new List<uint>();
			GetRangeActorList(_contexts, _caster, _target, effectObj, ref targetInstanceList);
			CreadSkillEffect(_skllID, effectObj, _contexts, _caster, _target, _delayTime, _hurtType, _isCastSkill, targetInstanceList);
		}

		/// <summary>
		/// Parses the effect's entry string only the first time an id is seen. Later calls return
		/// the same cached list for that id, whatever string they pass.
		/// </summary>
		public List<WCGEffectSerializeInfo> GetEffectSerializeInfo(long _effectID, string _effectStr)
		{
			List<WCGEffectSerializeInfo> effectInfoList;
			if (_m_effectSerializeInfoDic.ContainsKey(_effectID)) {
				effectInfoList = _m_effectSerializeInfoDic[_effectID];
			} else {
				effectInfoList = WCGEffectSerializeInfo.readEffectList(_effectStr);
				_m_effectSerializeInfoDic.Add(_effectID, effectInfoList);
			}
			return effectInfoList;
		}

		/// <summary>
		/// Applies an effect to one known target with no range lookup and no delay, and logs
		/// unknown ids.
		/// </summary>
		public void HandleDealBUlletEffect(Contexts _contexts, int _skllID, LogicEntity _caster, LogicEntity _target, int _effectID, BRIDAVEXSpecialHurtTipType _hurtType, bool _isCastSkill)
		{
			if (!EffectTable.ContainsKey(_effectID)) {
				Services.Debug.LogError("对应的效果没有找到id:" + _effectID);
				return;
			}
			var effect = EffectTable.EffectsByKey(_effectID);
			var effectInfoList = GetEffectSerializeInfo(effect.Id, effect.EffectInfoList);
			HandleDealEffectSingle(_contexts, _skllID, _caster, _target, effectInfoList, effect, _hurtType, _isCastSkill);
		}

		/// <summary>
		/// Resolves each target id at the time of application and skips targets that are gone or
		/// dead.
		/// </summary>
		public void HandleDealEffect(Contexts _contexts, int _skllID, LogicEntity _caster, List<uint> _targetInstanceList, List<WCGEffectSerializeInfo> _effectInfoList, Effect _effectObj, BRIDAVEXSpecialHurtTipType _hurtType, bool _isCastSkill)
		{
			for (var i = 0; i < _targetInstanceList.Count; i++) {
				LogicEntity _target = _contexts.logic.GetEntityWithActorInstanceInstanceId(_targetInstanceList[i]);
				if (_target == null || _target.isActorDead) {
					continue;
				}
				HandleDealEffectSingle(_contexts, _skllID, _caster, _target, _effectInfoList, _effectObj, _hurtType, _isCastSkill);
			}
		}

		/// <summary>
		/// 处理特殊效果
		/// </summary>
		private void HandleDealEffectSingle(Contexts _contexts, int _skllID, LogicEntity _caster, LogicEntity _target, List<WCGEffectSerializeInfo> _effectInfoList, Effect _effectObj, BRIDAVEXSpecialHurtTipType _hurtType, bool _isCastSkill)
		{
			// Each parsed entry runs in order. An entry rolls against its probability only when
			// the effect row has a probability at that index, and otherwise it always applies.
			for (var j = 0; j < _effectInfoList.Count; j++) {
				if (j < _effectObj.EffectTriggerProbabilityLength) {
					var probability = _effectObj.EffectTriggerProbability(j);
					// Probability is on a scale of 10000. The roll takes rand modulo 100 and skips
					// when the roll times 100 exceeds it, so 3000 lets rolls up to 30 through.
					// Values of 10000 or more always apply.
					if (probability < 10000) {
						// 百分比概率
						var value = _contexts.meta.service.I.rand() % 100;
						if (value * 100 > probability)
							continue;
					}
				}
				DoDefiniteEffect(_contexts, _skllID, _effectInfoList[j].effectInfo, _caster, _target, _target, _effectObj, _hurtType, _isCastSkill);
			}
		}

		/// <summary>
		/// Carries out one parsed effect entry on _effectTarget and does nothing for a missing or
		/// dead target. Callers in this class pass the same entity as _target and _effectTarget.
		/// </summary>
		private void DoDefiniteEffect(Contexts _contexts, int _skllID, _AWCGEffectInfo _effectInfo, LogicEntity _caster, LogicEntity _target, LogicEntity _effectTarget, Effect _effectObj, BRIDAVEXSpecialHurtTipType _hurtType, bool _isCastSkill)
		{
			if (_effectTarget == null || _effectTarget.isActorDead) {
				return;
			}
			var time = _contexts.logic.time.Time;
			switch (_effectInfo.effectType) {
				case BRIDAVEXEffectType.DMG_HPPCT://DMG_HPPCT
					{
						// The NONE damage type means only invincible blocks this hit, unless the
						// effect row lifts it. The immune notice is shown only for skill hits.
						if (ImmunityDamage(_effectTarget, _effectObj, BRIDAVEXDmgType.NONE)) {
							if (_hurtType == BRIDAVEXSpecialHurtTipType.Skill) {
								var entityTemp = _contexts.logic.CreateEntity();
								entityTemp.AddImmuneNotice(_effectTarget.actorInstance.InstanceId);
							}
							return;
						}
						var hp_pct = _effectInfo as WCGEffectDmgHpPct;
						// Damage is a share of the target's current hp capped at MaxVale. For
						// example, hp 5000 at AttRate 1000 gives 500, which a cap of 300 lowers to
						// 300.
						var _m_BatlInfo = TSMath.Min(hp_pct.MaxVale, _effectTarget.actorHp.Hp * (hp_pct.AttRate * 0.0001f));
						var dmgType = BRIDAVEXDmgType.NONE;
						// The damage type follows the caster's army kind. Kinds not listed here
						// keep NONE.
						switch (_caster.actorInstance.ActorRef.ArmyKindtype) {
							case EnumArmyKindType.Dwarf:
							case EnumArmyKindType.Raider:
							case EnumArmyKindType.Archer:
								dmgType = BRIDAVEXDmgType.PHYS;
								break;
							case EnumArmyKindType.None:
							case EnumArmyKindType.Wing:
							case EnumArmyKindType.Witch:
								dmgType = BRIDAVEXDmgType.MAGIC;
								break;
						}
						_contexts.meta.service.I.BattleUtils.CreateWoundComponent(_contexts.logic, _skllID, _effectObj, (int)_m_BatlInfo,
							_caster.actorInstance.InstanceId, _effectTarget.actorInstance.InstanceId, _caster.actorInstance.ActorRef.Id, _hurtType, dmgType);
					}
					break;
				case BRIDAVEXEffectType.PURIFY://净化
					// The purify and dispel visuals are spawned only when the battle has a view.
					// The buff removal happens either way.
					var purify = _effectInfo as WCGEffectPurify;
					PurifyBuff(_effectTarget, _contexts.logic, purify.BuffLvl, purify.BuffNum);
					if (_contexts.logic.battle.HasView) {
						var entity = _contexts.logic.CreateEntity();
						entity.AddSkillEffect(_caster.actorInstance.InstanceId, _effectTarget.actorInstance.InstanceId, GeneralTable.Instance.PurifySfx, _isCastSkill);
					}
					break;
				case BRIDAVEXEffectType.DISPEL://驱散
					var dispel = _effectInfo as WCGEffectDispel;
					DispelBuff(_effectTarget, _contexts.logic, dispel.BuffLvl, dispel.BuffNum);
					if (_contexts.logic.battle.HasView) {
						var entity = _contexts.logic.CreateEntity();
						entity.AddSkillEffect(_caster.actorInstance.InstanceId, _effectTarget.actorInstance.InstanceId, GeneralTable.Instance.DispelSfx, _isCastSkill);
					}
					break;
				case BRIDAVEXEffectType.HEAL:
					{
						var valueHeal = _effectInfo as WCGEffectHeal;
						var realValue = (FP)0;
						// The heal amount is computed with _target's id. An entity is created only
						// when the target has hp and the amount is non-zero, and the amount is
						// truncated to an int.
						realValue = GetHealValue(_contexts, _caster, _target.actorInstance.InstanceId, valueHeal, _skllID);
						if (_effectTarget.hasActorHp && realValue != 0) {
							var entity = _contexts.logic.CreateEntity();
							entity.AddHeal((int)realValue, _skllID, _caster.actorInstance.InstanceId, _target.actorInstance.InstanceId, BRIDAVEXSpecialHurtTipType.HEAL, _isCastSkill);
						}
					}
					break;
				case BRIDAVEXEffectType.ADD_BUF:
					{
						// Buffs can land only on actors that have a buffManage entity under this
						// id.
						var actor = _contexts.logic.GetEntityWithBuffManage(_effectTarget.actorInstance.InstanceId);
						if (actor == null) {
							return;
						}
						var buff = _effectInfo as WCGEffectAddBuff;
						var buffData = BuffTable.BuffsByKey((int)buff.BuffID);
						// Invincible targets silently ignore debuffs.
						if (IsHeroInvincible(_effectTarget) && buffData.BuffAdditionType == EnumBuffAdditionType.DEBUFF) {
							//无敌状态中，并且是BUFF_DEBUFF类
							return;
						}
						// NONE and Refresh both restart an existing buff in place, without a new
						// add notice. A buff the actor does not hold gets an add notice and a
						// fresh entry.
						switch (buffData.BuffSuperpositionRule) {
							case EnumBuffSuperpositionRule.NONE://效果无法叠加
							case EnumBuffSuperpositionRule.Refresh://护盾重置 效果重置
								// BuffInfo is a struct, so it is rebuilt and written back to the
								// dictionary.
								if (actor.buffManage.BuffDic.ContainsKey(buff.BuffID)) {
									BuffInfo item;
									item.DurationTime = buff.BuffTime;
									item.StartTime = time;
									actor.buffManage.BuffDic[buff.BuffID] = item;
								} else {
									var entity = _contexts.logic.CreateEntity();
									entity.AddBuffAddNotice(_caster.actorInstance.InstanceId, _effectTarget.actorInstance.InstanceId, _skllID, buff.BuffID, _effectObj, time, buff.BuffTime, _isCastSkill);
									BuffInfo item;
									item.DurationTime = buff.BuffTime;
									item.StartTime = time;
									actor.buffManage.BuffDic.Add(buff.BuffID, item);
								}
								break;
							// Replace always shows the old buff leaving and the new one arriving,
							// even when the buff id is the same.
							case EnumBuffSuperpositionRule.Replace://替换
								if (actor.buffManage.BuffDic.ContainsKey(buff.BuffID)) {
									var entity = _contexts.logic.CreateEntity();
									entity.AddBuffDisappearNotice(actor.buffManage.HeroInstanceId, buff.BuffID);
									actor.buffManage.BuffDic.Remove(buff.BuffID);
								}
								var entity1 = _contexts.logic.CreateEntity();
								entity1.AddBuffAddNotice(_caster.actorInstance.InstanceId, _effectTarget.actorInstance.InstanceId, _skllID, buff.BuffID, _effectObj, time, buff.BuffTime, _isCastSkill);
								BuffInfo item1;
								item1.DurationTime = buff.BuffTime;
								item1.StartTime = time;
								actor.buffManage.BuffDic.Add(buff.BuffID, item1);
								break;
							case EnumBuffSuperpositionRule.Compare://比较替换
								// Compare first checks whether any held buff lists this buff's
								// effect type as a control it is immune to. If one does, it emits
								// an immune notice and adds nothing.
								foreach (var _item in _effectTarget.buffManage.BuffDic) {
									var _buffData = BuffTable.BuffsByKey((int)_item.Key);
									if (_buffData.ImmunityControlLength > 0) {
										for (var i = 0; i < _buffData.ImmunityControlLength; i++) {
											if (_buffData.ImmunityControl(i) == buffData.BuffEffectType) {
												var entityTemp = _contexts.logic.CreateEntity();
												entityTemp.AddImmuneNotice(_effectTarget.actorInstance.InstanceId);
												return;
											}
										}
									}
								}
								if (actor.buffManage.BuffDic.ContainsKey(buff.BuffID)) {
									// An existing buff is refreshed only while the new duration is
									// at least the time it has already run. For example, BuffTime
									// 5 refreshes a buff started 3 seconds ago but leaves one
									// started 6 seconds ago.
									if (buff.BuffTime >= time - actor.buffManage.BuffDic[buff.BuffID].StartTime) {
										BuffInfo item2;
										item2.DurationTime = buff.BuffTime;
										item2.StartTime = time;
										actor.buffManage.BuffDic[buff.BuffID] = item2;
									}
								} else {
									var entity = _contexts.logic.CreateEntity();
									entity.AddBuffAddNotice(_caster.actorInstance.InstanceId, _effectTarget.actorInstance.InstanceId, _skllID, buff.BuffID, _effectObj, time, buff.BuffTime, _isCastSkill);
									BuffInfo item2;
									item2.DurationTime = buff.BuffTime;
									item2.StartTime = time;
									actor.buffManage.BuffDic.Add(buff.BuffID, item2);
								}
								break;
						}
					}
					break;
				case BRIDAVEXEffectType.ADD_SP:
					{
						// A target already at the anger cap, or one that cannot gain anger, is
						// left unchanged.
						if (_effectTarget == null || _effectTarget.isActorDead || _effectTarget.actorSp.Sp >= GeneralTable.Instance.HeroAngerMaxValue) {
							return;
						}
						if (!IsHeroCanAddSp(_effectTarget)) {
							return;
						}
						var angerValueAdd = _effectInfo as WCGEffectAddSP;
						// New anger is the base plus the current value plus a share of the cap,
						// clamped to between 0 and the cap. For example, cap 1000, Sp 600, base
						// 100 and Rate 5000 give 1200, clamped to 1000, a gain of 400.
						var _m_AngerInfo = TSMath.Clamp((angerValueAdd.BasicValue + _effectTarget.actorSp.Sp + (GeneralTable.Instance.HeroAngerMaxValue * angerValueAdd.Rate * 0.0001f)),
							0, GeneralTable.Instance.HeroAngerMaxValue);
						var addCount = _m_AngerInfo - _effectTarget.actorSp.Sp;
						if (addCount > 0 && _hurtType == BRIDAVEXSpecialHurtTipType.Skill) {
							var entityTemp = _contexts.logic.CreateEntity();
							entityTemp.AddAngerSkillChg(_effectTarget.actorInstance.InstanceId, addCount);
						}
						_effectTarget.ReplaceActorSp(_m_AngerInfo);
					}
					break;
				case BRIDAVEXEffectType.PLAY_SFX:
					{
						//播放效果
						var play = _effectInfo as WCGEffectPlaySfx;
						if (_contexts.logic.battle.HasView) {

							var entity = _contexts.logic.CreateEntity();
							entity.AddSkillEffect(_caster.actorInstance.InstanceId, _effectTarget.actorInstance.InstanceId, play.SfxID, _isCastSkill);
						}
					}
					break;
				case BRIDAVEXEffectType.RMV_SP:
					{
						// Removing anger from an actor already at 0 or below does nothing.
						if (_effectTarget.actorSp.Sp <= 0) {
							return;
						}
						var removeAngerInfo = _effectInfo as WCGEffectRemoveSP;
						// For example, Sp 300, base 100, cap 1000 and Rate 3000 give 300 − 100 −
						// 300 = −100, clamped to 0. A loss of 300 is then shown for skill hits.
						var calculateSp = _effectTarget.actorSp.Sp - removeAngerInfo.BasicValue - (GeneralTable.Instance.HeroAngerMaxValue * removeAngerInfo.Rate * 0.0001f);
						calculateSp = (FP)TSMath.Clamp(calculateSp, 0, GeneralTable.Instance.HeroAngerMaxValue);
						var lastAngerValue = _effectTarget.actorSp.Sp - calculateSp;
						if (lastAngerValue > 0 && _hurtType == BRIDAVEXSpecialHurtTipType.Skill) {
							var entityTemp = _contexts.logic.CreateEntity();
							entityTemp.AddAngerSkillChg(_effectTarget.actorInstance.InstanceId, -lastAngerValue);
						}
						if (_effectTarget.actorSp.Sp != calculateSp) {
							_effectTarget.ReplaceActorSp(calculateSp);
						}
					}
					break;
				case BRIDAVEXEffectType.DMG:
					{
						var dmg = _effectInfo as WCGEffectDmg;
						// For the caster's normal attack on a living hero with no city wall, the
						// target's BE_HIT_SUC passives fire with the roles swapped. This runs
						// before immunity and dodge are checked, so it fires even if the hit is
						// then blocked.
						if (_caster != null && !_caster.isActorDead && _caster.actorInstance.ActorLvlRef.AttackSkillId == _skllID &&
							 _effectTarget.actorInstance.ActorRef.ActorType == EnumActorType.HERO && !_contexts.logic.hasCityWall && !IsHeroInvincible(_effectTarget)) {
							_contexts.meta.service.I.SkillUtils.TriggerEffect(_contexts, EnumSkillTriggerType.BE_HIT_SUC, _effectTarget, _caster);
						}
						// Immunity is checked with the entry's own damage type, so magic and
						// physical immunity apply here.
						if (ImmunityDamage(_effectTarget, _effectObj, dmg.DmgType)) {
							if (_hurtType == BRIDAVEXSpecialHurtTipType.Skill) {
								var entityTemp = _contexts.logic.CreateEntity();
								entityTemp.AddImmuneNotice(_effectTarget.actorInstance.InstanceId);
							}
							return;
						}
						// The dodge roll compares the caster's precision with the target's dodge,
						// both including buff bonuses, and a successful dodge ends the hit.
						if (_contexts.meta.service.I.BattleUtils.IsDodge(_contexts, GetCurrentAttribute(_contexts.logic, _caster.actorInstance.InstanceId, EnumAttribute.percisionValue),
							GetCurrentAttribute(_contexts.logic, _effectTarget.actorInstance.InstanceId, EnumAttribute.dodgeValue), _effectObj)) {
							if (_hurtType == BRIDAVEXSpecialHurtTipType.Skill) {
								var entity = _contexts.logic.CreateEntity();
								entity.AddDodgeNotice(_caster.actorInstance.InstanceId, _effectTarget.actorInstance.InstanceId);
							}
							return;
						}
						var m_BatlInfoPer = (FP)(dmg.AttRate * 0.0001f + dmg.PowRate * 0.0001f);
						FP _m_BatlInfo = 0;
						// HOLY damage skips every formula and modifier below except the building
						// reduction and the minimum of 1.
						if (dmg.DmgType != BRIDAVEXDmgType.HOLY) {
							switch (_caster.actorInstance.ActorRef.ActorType) {
								case EnumActorType.HERO://如果攻击者是士兵
									// Hero damage is the base plus the calculated harm times the
									// combined rates over 10000. For example, base 50, harm 1000
									// and rates 8000 + 2000 give 1050.
									_m_BatlInfo = dmg.BaseValue + _contexts.meta.service.I.BattleUtils.CalculateHarmValue(_contexts, _caster.actorInstance.InstanceId, _effectTarget.actorInstance.InstanceId, dmg.DmgType, _hurtType == BRIDAVEXSpecialHurtTipType.Skill) * m_BatlInfoPer;
									// CritCalculation receives _hurtType by ref, so any change it
									// makes carries into the wound's tip type.
									_m_BatlInfo = _contexts.meta.service.I.BattleUtils.CritCalculation(_contexts, GetCurrentAttribute(_contexts.logic, _caster.actorInstance.InstanceId, EnumAttribute.critValue),
										GetCurrentAttribute(_contexts.logic, _caster.actorInstance.InstanceId, EnumAttribute.critDamagePer), GetCurrentAttribute(_contexts.logic, _effectTarget.actorInstance.InstanceId, EnumAttribute.critResistValue),
										_effectObj, _m_BatlInfo, ref _hurtType);
									break;
								case EnumActorType.APPARATUS://卡列维尔大炮
									// Apparatus damage is the base plus the caster's HeroPhyAtk,
									// times a multiplier. The magic gun's multiplier applies
									// against buildings and the rocket car's applies when
									// BattleType is 2.
									var rateDam = (FP)1;
									//对炮塔攻城车额外伤害
									if(_caster.actorInstance.ActorRef.Id == GeneralTable.Instance.ActorIdToMagicGun){
										if(_effectTarget.actorType.Value == EnumActorType.BUILDING ||_effectTarget.actorType.Value == EnumActorType.BUILDINGSPLIT){
											rateDam = (FP)GeneralTable.Instance.MagicGunDamageAdditionCoefficient;
										}
									}else if(_caster.actorInstance.ActorRef.Id == GeneralTable.Instance.ActorIdToRocketCar &&
										       _contexts.logic.battle.BattleType == 2){
										rateDam = (FP)GeneralTable.Instance.RocketCarDamageAdditionCoefficient;
									}
									_m_BatlInfo = ((dmg.BaseValue + _caster.actorInstance.Properties.HeroPhyAtk) * rateDam);
									break;
								default:
									break;
							}
							// Only the first matching army kind adds its bonus. For example, 1050
							// with a value of 0.2 becomes 1260.
							if (_effectObj.DmgFixSoldierTypeLength != 0) {
								for (var i = 0; i < _effectObj.DmgFixSoldierTypeLength; i++) {
									if (_effectObj.DmgFixSoldierType(i) == _effectTarget.actorInstance.ActorRef.ArmyKindtype) {
										_m_BatlInfo += (_m_BatlInfo * _effectObj.DmgFixSoldierValue);
										break;
									}
								}
							}
							// Likewise, only the first state the target is in adds
							// DmgFixStateValue, on top of any soldier bonus already added.
							if (_effectObj.DmgFixStateTypeLength != 0) {
								for (var i = 0; i < _effectObj.DmgFixStateTypeLength; i++) {
									if (IsHeroInCondition(_effectTarget, _effectObj.DmgFixStateType(i))) {
										_m_BatlInfo += (_m_BatlInfo * _effectObj.DmgFixStateValue);
										break;
									}
								}
							}
						} else {
							// Caster types other than HERO and APPARATUS leave the value at 0 on
							// the non-HOLY path, and it is then raised to 1 below.
							_m_BatlInfo = (FP)dmg.BaseValue;
						}
						//巨人攻城塔最终伤害递减
						if(_effectTarget.actorType.Value == EnumActorType.BUILDING || _effectTarget.actorType.Value == EnumActorType.BUILDINGSPLIT)
						{
							// Building targets take damage times one minus
							// WallFinalDmgReductionCoefficient.
							_m_BatlInfo =_m_BatlInfo * (FP)(1f - GeneralTable.Instance.WallFinalDmgReductionCoefficient);
						}
						// Every hit that gets this far deals at least 1, and the value is
						// truncated to an int for the wound.
						_m_BatlInfo = TSMath.Max(1, _m_BatlInfo);
						_contexts.meta.service.I.BattleUtils.CreateWoundComponent(_contexts.logic, _skllID, _effectObj, (int)_m_BatlInfo,
							_caster.actorInstance.InstanceId, _effectTarget.actorInstance.InstanceId, _caster.actorInstance.ActorRef.Id, _hurtType, dmg.DmgType);
						// HIT_SUC passives fire on the caster after the wound is created, only for
						// normal attacks on heroes.
						if (_caster != null && !_caster.isActorDead && _caster.actorInstance.ActorLvlRef.AttackSkillId == _skllID &&
							_effectTarget.actorInstance.ActorRef.ActorType == EnumActorType.HERO) {
							_contexts.meta.service.I.SkillUtils.TriggerEffect(_contexts, EnumSkillTriggerType.HIT_SUC, _caster, _effectTarget);
						}
					}
					break;
			}
		}
		/// <summary>
		/// Computes a heal amount from PowRate over 10000, in one of three ways: an attribute, the
		/// damage the caster's current skill has dealt, or the troop formula. Any other type
		/// returns 0.
		/// </summary>
		public FP GetHealValue(Contexts _contexts, LogicEntity _caster, uint _tarID, WCGEffectHeal _effectHeal, int _skillID)
		{
			FP result = 0;
			var _m_BatlInfoPer = (FP)(_effectHeal.PowRate * 0.0001f);
			switch (_effectHeal.GistType) {
				case EffectGistType.Attribute:
					var id = _effectHeal.TargetType == BRIDAVEXEffectTargetType.TAR ? _tarID : _caster.actorInstance.InstanceId;
					result += (FP)_effectHeal.BaseValue + GetCurrentAttribute(_contexts.logic, id, _effectHeal.AttributeType) * _m_BatlInfoPer;
					break;
				case EffectGistType.Damage:
					// Damage-based heals apply only to the caster's active skill. Other skills
					// give 0, and a caster with no damage record heals only the base value.
					if (_skillID == _caster.actorInstance.Properties.ActiveSkillID) {
						FP totalDamage = 0;
						if (_contexts.logic.skillDamageAllInfo.DicSkillDamageAllInfo.ContainsKey(_caster.actorInstance.InstanceId))
							totalDamage = _contexts.logic.skillDamageAllInfo.DicSkillDamageAllInfo [_caster.actorInstance.InstanceId].CurSkillDamage;
						result += (FP)_effectHeal.BaseValue + totalDamage * _m_BatlInfoPer;
					}
					break;
				case EffectGistType.Formula:
					var atkAttr = _effectHeal.DmgType == BRIDAVEXDmgType.PHYS ? EnumAttribute.soldierPhyAtk : EnumAttribute.soldierMagAtk;
					var addAttr = _effectHeal.DmgType == BRIDAVEXDmgType.PHYS ? EnumAttribute.physDmgBounus : EnumAttribute.magicDmgBounus;
					// Troop count is the caster's current hp divided by its soldier hp attribute.
					// For example, hp 3000 with 150 per soldier gives 20.
					var soldierTroop = _caster.actorHp.Hp / GetCurrentAttribute(_contexts.logic, _caster.actorInstance.InstanceId, EnumAttribute.soldierHp);
					result = FormulaCalculate(_contexts.logic, _caster, _m_BatlInfoPer, atkAttr, addAttr, soldierTroop);
					break;
			}
			return result;
		}

		/// <summary>
		/// 计算战力
		/// </summary>
		/// <returns>The calculate.</returns>
		/// <param name="_m_Logic">M logic.</param>
		/// <param name="_caster">施法者</param>
		/// <param name="_attackType">攻击力</param>
		/// <param name="_dmgAdditionType">伤害加成类型</param>
		/// <param name="_soldierTroop">兵种数目</param>
		public FP FormulaCalculate(LogicContext _m_Logic, LogicEntity _caster, FP _rate, EnumAttribute _attackType, EnumAttribute _dmgAdditionType, FP _soldierTroop)
		{
			// Multiplies the rate by 0.75, the attack attribute and the correction parameter. It
			// then multiplies by a power curve over troop count and by three bonus factors, each 1
			// plus a quarter of the attribute. For example, rate 1, attack 100, correction 1,
			// curve 1 and no bonuses give 75.
			return _rate * 0.75f * GetCurrentAttribute(_m_Logic, _caster.actorInstance.InstanceId, _attackType)
					* GeneralTable.Instance.DamageCorrectionParameter
					* TSMath.Pow((GeneralTable.Instance.ForceSlopeParameter * _soldierTroop + GeneralTable.Instance.ForceDisplacementParameter), GeneralTable.Instance.ForceIndexParameter)
					* (1 + 0.25f * GetCurrentAttribute(_m_Logic, _caster.actorInstance.InstanceId, _dmgAdditionType))
					* (1 + 0.25f * GetCurrentAttribute(_m_Logic, _caster.actorInstance.InstanceId, EnumAttribute.skillDmgBounus))
					* (1 + 0.25f * GetCurrentAttribute(_m_Logic, _caster.actorInstance.InstanceId, EnumAttribute.finalDmgBounus));
		}

		/// <summary>
		/// Works out the value of each heal, damage and anger entry of an effect once, for repeated
		/// damage-over-time ticks. Other entry types are left out, and an unknown effect id gives
		/// an empty list.
		/// </summary>
		public List<DotParameter> GetDotParameterList(Contexts _contexts, LogicEntity _caster, LogicEntity _target, int _effectID, int _skillID)
		{
			var dotParameterList = new List<DotParameter>();
			if (!EffectTable.ContainsKey(_effectID)) {
				Services.Debug.LogError("对应的效果没有找到id:" + _effectID);
				return dotParameterList;
			}
			var effect = EffectTable.EffectsByKey(_effectID);
			var effectInfoList = GetEffectSerializeInfo(effect.Id, effect.EffectInfoList);
			for (var i = 0; i < effectInfoList.Count; i++) {
				// The INS target type reads heal attributes from the caster, and any other type
				// reads them from _target.
				var id = effectInfoList[i].target_type == BRIDAVEXEffectTargetType.INS ? _caster.actorInstance.InstanceId : _target.actorInstance.InstanceId;
				switch (effectInfoList[i].effectInfo.effectType) {
					case BRIDAVEXEffectType.HEAL:
						var valueHeal = effectInfoList[i].effectInfo as WCGEffectHeal;
						var dotParameterHeal = new DotParameter();
						dotParameterHeal.ParameterVale = GetHealValue(_contexts, _caster, id, valueHeal, _skillID);
						dotParameterHeal.EffectType = BRIDAVEXEffectType.HEAL;
						dotParameterHeal.DmgType = BRIDAVEXDmgType.NONE;
						dotParameterList.Add(dotParameterHeal);
						break;
					case BRIDAVEXEffectType.DMG:
						var dmgInfo = effectInfoList[i].effectInfo as WCGEffectDmg;
						var dotParameter = new DotParameter();
						dotParameter.DmgType = dmgInfo.DmgType;
						dotParameter.EffectType = BRIDAVEXEffectType.DMG;
						var m_BatlInfoPer = (FP)(dmgInfo.AttRate * 0.0001f + dmgInfo.PowRate * 0.0001f);
						// DoT damage uses only the base and harm formula, always in skill mode,
						// with no crit, dodge or modifiers.
						dotParameter.ParameterVale = dmgInfo.BaseValue + _contexts.meta.service.I.BattleUtils.CalculateHarmValue(_contexts, _caster.actorInstance.InstanceId, _target.actorInstance.InstanceId, dmgInfo.DmgType, true) * m_BatlInfoPer;
						dotParameterList.Add(dotParameter);
						break;
					case BRIDAVEXEffectType.ADD_SP:
						var angerValueAdd = effectInfoList[i].effectInfo as WCGEffectAddSP;
						var dotParameterAngerAdd = new DotParameter();
						// Anger amounts are stored unclamped as base plus a share of the cap,
						// because the actor's current anger is not known here.
						dotParameterAngerAdd.ParameterVale = (angerValueAdd.BasicValue + (GeneralTable.Instance.HeroAngerMaxValue * angerValueAdd.Rate * 0.0001f));
						dotParameterAngerAdd.EffectType = BRIDAVEXEffectType.ADD_SP;
						dotParameterAngerAdd.DmgType = BRIDAVEXDmgType.NONE;
						dotParameterList.Add(dotParameterAngerAdd);
						break;
					case BRIDAVEXEffectType.RMV_SP:
						var angerValueRemove = effectInfoList[i].effectInfo as WCGEffectRemoveSP;
						var dotParameterAngerRemove = new DotParameter();
						dotParameterAngerRemove.ParameterVale = (angerValueRemove.BasicValue + (GeneralTable.Instance.HeroAngerMaxValue * angerValueRemove.Rate * 0.0001f));
						dotParameterAngerRemove.EffectType = BRIDAVEXEffectType.RMV_SP;
						dotParameterAngerRemove.DmgType = BRIDAVEXDmgType.NONE;
						dotParameterList.Add(dotParameterAngerRemove);
						break;
				}
			}
			return dotParameterList;
		}

		private bool IsActorUsable(LogicEntity _actor)
		{
			// Treats a missing entity the same as a dead one.
			return _actor != null && !_actor.isActorDead;
		}

		/// <summary>
		/// 获取角色当前属性
		/// </summary>
		/// <param name="_logic"></param>
		/// <param name="_heroID"></param>
		/// <param name="_attribute"></param>
		/// <returns></returns>
		public FP GetCurrentAttribute(LogicContext _logic, uint _heroID, EnumAttribute _attribute)
		{
			// Sums the living actor's base property and any buff property bonus stored under the
			// same id. If either is absent it adds 0, so a dead actor contributes only its buff
			// bonus.
			var vale = (FP)0;
			var heroEntity = _logic.GetEntityWithActorInstanceInstanceId(_heroID);
			if (IsActorUsable(heroEntity)) {
				vale += heroEntity.actorInstance.Properties.GetPropertiesVale(_attribute);
			}
			var buffPropertiesEntity = _logic.GetEntityWithBuffProperties(_heroID);
			if (buffPropertiesEntity != null) {
				vale += buffPropertiesEntity.buffProperties.BuffActorProperties.GetPropertiesVale(_attribute);
			}
			return vale;
		}

		/// <summary>
		/// Sorts in place, highest attribute first, and breaks ties by higher ActorRef.Id so equal
		/// values keep a fixed order. Every id must resolve to an entity.
		/// </summary>
		private void SortMax(LogicContext _logic, EnumAttribute _attribute, ref List<uint> _relationTypeInstanceList)
		{
			_relationTypeInstanceList.Sort((_id1, _id2) =>
				{
					var actor1 = _logic.GetEntityWithActorInstanceInstanceId(_id1);
					var actor2 = _logic.GetEntityWithActorInstanceInstanceId(_id2);

					var value1 = SortProperties(actor1, _attribute);
					var value2 = SortProperties(actor2, _attribute);
					if (value1 > value2)
						return -1;
					else if (value1 < value2)
						return 1;
					else {
						// Equal values fall back to the table id, and only identical ids compare
						// equal.
						if (actor1.actorInstance.ActorRef.Id > actor2.actorInstance.ActorRef.Id)
							return -1;
						else if (actor1.actorInstance.ActorRef.Id < actor2.actorInstance.ActorRef.Id)
							return 1;
						return 0;
					}
				});
		}

		/// <summary>
		/// hp, troops and anger read live values, and every other attribute reads the actor's base
		/// properties without buffs.
		/// </summary>
		private FP SortProperties(LogicEntity _actor, EnumAttribute _attribute)
		{
			FP value = 0;
			switch (_attribute) {
				case EnumAttribute.hp:
					// 按血量
					if (_actor.hasActorHp)
						value = _actor.actorHp.Hp;
					break;
				// Troops is hp divided by soldier hp and then by Troops. For example, hp 6000,
				// soldier hp 100 and 20 troops give 3.
				case EnumAttribute.troops:
					if (_actor.hasActorHp) {
						// 按兵团数量
						value = _actor.actorHp.Hp / _actor.actorInstance.Properties.SoldierHp / _actor.actorInstance.Properties.Troops;
					}
					break;
				case EnumAttribute.anger:
					if (_actor.hasActorSp) {
						// 按怒气值
						value = _actor.actorSp.Sp;
					}
					break;
				default:
					value = _actor.actorInstance.Properties.GetPropertiesVale(_attribute);
					break;
			}
			return value;
		}

		/// <summary>
		/// Gives hp as a fraction of the base hp property and anger as Sp divided by 100. Any other
		/// attribute gives 0. For example, hp 300 of 1200 gives 0.25.
		/// </summary>
		private FP GetPropertyRate(LogicEntity _actor, EnumAttribute _attribute)
		{
			FP value = 0;
			switch (_attribute) {
				case EnumAttribute.hp:
					if (_actor.hasActorHp) {
						value = _actor.actorHp.Hp / _actor.actorInstance.Properties.GetPropertiesVale(EnumAttribute.hp);
					}
					break;
				case EnumAttribute.anger:
					if (_actor.hasActorSp) {
						value = _actor.actorSp.Sp / 100;
					}
					break;
			}
			return value;
		}

		/// <summary>
		/// Narrows a target list by one rule. Max and Min keep the top or bottom _maxCount entries,
		/// and the four threshold rules drop actors outside a limit.
		/// </summary>
		public void GetPropertyTypeActorList(LogicContext _logic, int _maxCount, StructSkillEffectTarInfo _info, ref List<uint> _relationTypeInstanceList)
		{
			switch (_info.Type) {
				case EnumSkillEffectTarType.Max:
					// 取最大，降序排列
					SortMax(_logic, _info.Attribute, ref _relationTypeInstanceList);
					// Entries beyond _maxCount are dropped only when the list is longer than that.
					if (_maxCount < _relationTypeInstanceList.Count)
						_relationTypeInstanceList.RemoveRange(_maxCount, _relationTypeInstanceList.Count - _maxCount);
					break;
				case EnumSkillEffectTarType.Min:
					// 取最小，降序后反转
					SortMax(_logic, _info.Attribute, ref _relationTypeInstanceList);
					// Reversing the descending sort also reverses tie order, so the lowest
					// ActorRef.Id wins ties under Min.
					_relationTypeInstanceList.Reverse();
					if (_maxCount < _relationTypeInstanceList.Count)
						_relationTypeInstanceList.RemoveRange(_maxCount, _relationTypeInstanceList.Count - _maxCount);
					break;
				// The percent filters are strict: MoreThanPercent keeps rates above Value and
				// LessThanPercent keeps rates below it. Walking backwards keeps indexes valid
				// while removing.
				case EnumSkillEffectTarType.MoreThanPercent:
					for (var j = _relationTypeInstanceList.Count - 1; j >= 0; j--) {
						var actor = _logic.GetEntityWithActorInstanceInstanceId(_relationTypeInstanceList[j]);
						var value = GetPropertyRate(actor, _info.Attribute);
						if (value <= _info.Value) {
							_relationTypeInstanceList.Remove(_relationTypeInstanceList[j]);
						}
					}
					break;
				case EnumSkillEffectTarType.LessThanPercent:
					for (var j = _relationTypeInstanceList.Count - 1; j >= 0; j--) {
						var actor = _logic.GetEntityWithActorInstanceInstanceId(_relationTypeInstanceList[j]);
						var value = GetPropertyRate(actor, _info.Attribute);
						if (value >= _info.Value) {
							_relationTypeInstanceList.Remove(_relationTypeInstanceList[j]);
						}
					}
					break;
				// The value filters are inclusive and read base properties without buffs:
				// MoreThanValue keeps values of at least Value and LessThanValue keeps values of
				// at most Value.
				case EnumSkillEffectTarType.MoreThanValue:
					for (var j = _relationTypeInstanceList.Count - 1; j >= 0; j--) {
						var actor = _logic.GetEntityWithActorInstanceInstanceId(_relationTypeInstanceList[j]);
						if (actor.actorInstance.Properties.GetPropertiesVale(_info.Attribute) < _info.Value) {
							_relationTypeInstanceList.Remove(_relationTypeInstanceList[j]);
						}
					}
					break;
				case EnumSkillEffectTarType.LessThanValue:
					for (var j = _relationTypeInstanceList.Count - 1; j >= 0; j--) {
						var actor = _logic.GetEntityWithActorInstanceInstanceId(_relationTypeInstanceList[j]);
						if (actor.actorInstance.Properties.GetPropertiesVale(_info.Attribute) > _info.Value) {
							_relationTypeInstanceList.Remove(_relationTypeInstanceList[j]);
						}
					}
					break;
			}
		}

		#region 关系
		/// <summary>
		/// Fills the list with living heroes related to the caster, replacing its previous
		/// contents.
		/// </summary>
		public void GetRelationTypeActorList(LogicContext _logic, LogicEntity _caster, Effect _effectObj, ref List<uint> _relationTypeInstanceList)
		{
			_relationTypeInstanceList.Clear();
			HashSet<LogicEntity> allys = null;
			switch (_effectObj.RelationType) {
				// ALLY covers living heroes on the caster's side and battleground, excluding the
				// caster. SELFALLY below includes the caster.
				case EnumETRelationType.ALLY:
					allys = _logic.GetEntitiesWithActorMark(GetActorTypeMark((int)_caster.actorInstance.Comp, _caster.actorInstance.BattlegroundID, (int)EnumActorType.HERO));
					foreach (var item in allys) {
						if (!IsActorUsable(item)) {
							continue;
						}
						if (_caster == item) {
							continue;
						}
						_relationTypeInstanceList.Add(item.actorInstance.InstanceId);
					}
					break;
				case EnumETRelationType.ENEMY:
					// The rocket car returns an empty list of enemies while a city wall exists.
					if (_caster.actorInstance.ActorRef.Id == GeneralTable.Instance.ActorIdToRocketCar //火箭车碰撞到城墙不会造成伤害
						 && _logic.hasCityWall)
						return;
					// Side A looks for side B on the current battleground, and any other side
					// looks for side A on battleground 0.
					if (_caster.actorInstance.Comp == Comp.A) {
						allys = _logic.GetEntitiesWithActorMark(GetActorTypeMark((int)Comp.B, _logic.battleGroundState.CurBattleGround, (int)EnumActorType.HERO));
					} else {
						allys = _logic.GetEntitiesWithActorMark(GetActorTypeMark((int)Comp.A, 0, (int)EnumActorType.HERO));
					}
					foreach (var item in allys) {
						if (!IsActorUsable(item)) {
							continue;
						}
						_relationTypeInstanceList.Add(item.actorInstance.InstanceId);
					}
					break;
				case EnumETRelationType.SELF:
					if (IsActorUsable(_caster)) {
						_relationTypeInstanceList.Add(_caster.actorInstance.InstanceId);
					}
					break;
				// Same as ALLY but keeps the caster itself.
				case EnumETRelationType.SELFALLY:
					allys = _logic.GetEntitiesWithActorMark(GetActorTypeMark((int)_caster.actorInstance.Comp, _caster.actorInstance.BattlegroundID, (int)EnumActorType.HERO));
					foreach (var item in allys) {
						if (!IsActorUsable(item)) {
							continue;
						}
						_relationTypeInstanceList.Add(item.actorInstance.InstanceId);
					}
					break;
			}
		}
		#endregion

		/// <summary>
		/// 根据范围取出相应的目标
		/// </summary>
		/// <param name="_contexts"></param>
		/// <param name="_caster"></param>
		/// <param name="_target"></param>
		/// <param name="_effectObj"></param>
		/// <param name="_targetInstanceList"></param>
		public void GetRangeActorList(Contexts _contexts, LogicEntity _caster, LogicEntity _target, Effect _effectObj, ref List<uint> _targetInstanceList)
		{
			// Builds the final target ids for an effect by range type. It then sorts them,
			// randomly trims the list to EffectTargetCount, and always clears the list first.
			var _m_Logic = _contexts.logic;
			var _m_MetaContext = _contexts.meta;
			_targetInstanceList.Clear();
			switch (_effectObj.RangeType) {
				// A single target returns early without sorting or trimming. INS positions take
				// the caster, TAR positions take _target, and each is added only while alive.
				case EnumRangeType.SINGLE:
					//单体
					if (_effectObj.RangePos == EnumRangePos.INS ||
						_effectObj.RangePos == EnumRangePos.INS_POS) {
						if (IsActorUsable(_caster)) {
							_targetInstanceList.Add(_caster.actorInstance.InstanceId);
						}
						return;
					} else if (_effectObj.RangePos == EnumRangePos.TAR ||
						_effectObj.RangePos == EnumRangePos.TAR_POS) {
						if (IsActorUsable(_target)) {
							_targetInstanceList.Add(_target.actorInstance.InstanceId);
						}
						return;
					}
					// A single range with any other position leaves the list empty.
					break;
				// The back row keeps only Ranged heroes and the front row below keeps only Melee
				// heroes. ALL keeps every related hero.
				case EnumRangeType.BACKROW:
					//后排占位查找
					GetRelationTypeActorList(_m_Logic, _caster, _effectObj, ref _targetInstanceList);
					for (var i = _targetInstanceList.Count - 1; i >= 0; i--) {
						var item = _m_Logic.GetEntityWithActorInstanceInstanceId(_targetInstanceList[i]);
						if (item != null) {
							if (item.actorInstance.ActorRef.HeroAttackType != EnumHeroAttackType.Ranged) {
								_targetInstanceList.Remove(_targetInstanceList[i]);
							}
						}
					}
					// WithoutTarget drops the caster's current attack target. The property filters
					// then run in table order, each narrowing the result of the last.
					if (_effectObj.WithoutTarget) {
						WithoutTarget(_caster, ref _targetInstanceList);
					}
					// Each filter is capped at EffectTargetCount.
					for (var i = 0; i < _effectObj.TarInfoListLength; i++) {
						GetPropertyTypeActorList(_m_Logic, _effectObj.EffectTargetCount, _effectObj.TarInfoList(i).Value, ref _targetInstanceList);
					}
					break;
				case EnumRangeType.FRONTROW:
					//前排占位查找
					GetRelationTypeActorList(_m_Logic, _caster, _effectObj, ref _targetInstanceList);
					for (var i = _targetInstanceList.Count - 1; i >= 0; i--) {
						var item = _m_Logic.GetEntityWithActorInstanceInstanceId(_targetInstanceList[i]);
						if (item != null) {
							if (item.actorInstance.ActorRef.HeroAttackType != EnumHeroAttackType.Melee) {
								_targetInstanceList.Remove(_targetInstanceList[i]);
							}
						}
					}
					if (_effectObj.WithoutTarget) {
						WithoutTarget(_caster, ref _targetInstanceList);
					}
					for (var i = 0; i < _effectObj.TarInfoListLength; i++) {
						GetPropertyTypeActorList(_m_Logic, _effectObj.EffectTargetCount, _effectObj.TarInfoList(i).Value, ref _targetInstanceList);
					}
					break;
				case EnumRangeType.ALL:
					//全体占位查找
					GetRelationTypeActorList(_m_Logic, _caster, _effectObj, ref _targetInstanceList);
					if (_effectObj.WithoutTarget) {
						WithoutTarget(_caster, ref _targetInstanceList);
					}
					for (var i = 0; i < _effectObj.TarInfoListLength; i++) {
						GetPropertyTypeActorList(_m_Logic, _effectObj.EffectTargetCount, _effectObj.TarInfoList(i).Value, ref _targetInstanceList);
					}
					break;
			}
			// 保证每次目标顺序固定
			_targetInstanceList.Sort((_id1, _id2) =>
				{
					var actor1 = _m_Logic.GetEntityWithActorInstanceInstanceId(_id1);
					var actor2 = _m_Logic.GetEntityWithActorInstanceInstanceId(_id2);
					if (actor1.actorInstance.ActorRef.Id > actor2.actorInstance.ActorRef.Id) {
						return -1;
					} else if (actor1.actorInstance.ActorRef.Id < actor2.actorInstance.ActorRef.Id) {
						return 1;
					}
					return 0;
				});
			// The list is shuffled and cut only when there are more candidates than
			// EffectTargetCount, so the same rand sequence on the sorted list always picks the
			// same targets.
			if (_effectObj.EffectTargetCount < _targetInstanceList.Count) {
				for (var i = 0; i < _targetInstanceList.Count; i++) {
					// Each position swaps with a random index taken modulo the count, and
					// everything after the first EffectTargetCount entries is then removed.
					var random = (int)(_m_MetaContext.service.I.rand() % _targetInstanceList.Count);
					if (random != i) {
						var temp = _targetInstanceList[i];
						_targetInstanceList[i] = _targetInstanceList[random];
						_targetInstanceList[random] = temp;
					}
				}
				_targetInstanceList.RemoveRange(_effectObj.EffectTargetCount, _targetInstanceList.Count - _effectObj.EffectTargetCount);
			}

		}

		/// <summary>
		/// Removes the caster's current attack target id from the list. Casters without one, with
		/// target id 0, or with an empty list leave it unchanged.
		/// </summary>
		private void WithoutTarget(LogicEntity _caster, ref List<uint> _targetInstanceList)
		{
			if (!_caster.hasAttacktarget || _caster.attacktarget.AttackTargetId == 0) {
				return;
			}
			if (_targetInstanceList == null || _targetInstanceList.Count == 0) {
				return;
			}
			_targetInstanceList.Remove(_caster.attacktarget.AttackTargetId);
		}
	}
}
