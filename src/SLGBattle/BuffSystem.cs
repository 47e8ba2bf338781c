/*
 * Applies, expires and reverts buffs on battle actors. While the battle is Doing, Execute scans
 * every entity with a buff manager, deletes expired buffs from its dictionary and creates a
 * disappear-notice entity for each one. The add and disappear listeners, registered on the battle
 * entity in Initialize, apply or revert property changes, shields, damage-over-time entries,
 * control states and status entities. The notice entities passed to those callbacks are queued and
 * destroyed in Cleanup. Execute and the add handler share one scratch list of buff ids, so ids are
 * collected first and removed from a dictionary only after it has been enumerated.
 */
using Entitas;
using System;
using System.Collections.Generic;
using SLGGame;
using SLGGame.RefData;
using UnityEngine;
using TrueSync;

namespace SLGBattle
{
    public class BuffSystem : IExecuteSystem, IInitializeSystem, ITearDownSystem, ICleanupSystem, IBuffAddNoticeListener, IBuffDisappearNoticeListener, IBattleStateListener
    {
        MetaContext _m_Meta;
        LogicContext _m_Logic;
        Contexts _m_Contexts;
        /// <summary>
        /// Every entity with a BuffManage component; Execute and the Over handler iterate it.
        /// </summary>
        IGroup<LogicEntity> _m_buffEntityGroup;
        /// <summary>
        /// Notice entities received by the listener callbacks, held until Cleanup destroys them.
        /// </summary>
        List<LogicEntity> _m_DestroyedBuffEntityList;

        /// <summary>
        /// Shared scratch list of buff ids, cleared before each use; a Dictionary cannot be changed
        /// while a foreach runs over it, so keys are gathered here first.
        /// </summary>
        List<long> _m_Tempbuff = new List<long>();

        public BuffSystem(Contexts _contexts)
        {
            _m_Contexts = _contexts;
            _m_Meta = _contexts.meta;
            _m_Logic = _contexts.logic;
            _m_buffEntityGroup = _m_Logic.GetGroup(LogicMatcher.BuffManage);
            _m_DestroyedBuffEntityList = new List<LogicEntity>();
        }

        /// <summary>
        /// The battle entity must already exist here, since its listener components are added
        /// without a null check.
        /// </summary>
        public void Initialize()
        {

            _m_Logic.battleEntity.AddBattleStateListener(this);
            _m_Logic.battleEntity.AddBuffAddNoticeListener(this);
            _m_Logic.battleEntity.AddBuffDisappearNoticeListener(this);
        }

        /// <summary>
        /// Removes the listeners behind component checks, then empties both working lists.
        /// </summary>
        public void TearDown()
        {
            if (_m_Logic.battleEntity.hasBattleState)
                _m_Logic.battleEntity.RemoveBattleStateListener();
            if (_m_Logic.battleEntity.hasBuffAddNoticeListener)
                _m_Logic.battleEntity.RemoveBuffAddNoticeListener(this);
            if (_m_Logic.battleEntity.hasBuffDisappearNoticeListener)
                _m_Logic.battleEntity.RemoveBuffDisappearNoticeListener(this);

            _m_DestroyedBuffEntityList.Clear();
            _m_Tempbuff.Clear();
        }

        /// <summary>
        /// The dictionaries are cleared directly, so no disappear notices, property reversions,
        /// shield removals or status entities follow for these buffs; states other than Over are
        /// ignored.
        /// </summary>
        public void OnBattleState(LogicEntity entity, BattleState BattleState, bool Victory)
        {
            if (BattleState == BattleState.Over)
            {
                foreach (var e in _m_buffEntityGroup)
                {
                    e.buffManage.BuffDic.Clear();
                }
            }
        }

        public void Execute()
        {
            if (_m_Logic.battleState.BattleState != BattleState.Doing)
                return;
            if (_m_buffEntityGroup.count <= 0)
                return;

            // Expiry is measured against the logic context's FP time.
            FP _curTime = _m_Logic.time.Time;
            foreach (var _entity in _m_buffEntityGroup)
            {
                var _buffManage = _entity.buffManage;
                if (_buffManage.BuffDic.Count == 0)
                    continue;

                _m_Tempbuff.Clear();
                foreach (var item in _buffManage.BuffDic)
                {
                    // A buff expires once more than DurationTime has passed since StartTime with
                    // DurationTime above 0.001, or at once when DurationTime is exactly 0. For
                    // example, StartTime 2 and DurationTime 5 expire at time 7.5 but not at 7. A
                    // negative duration, or one between 0 and 0.001, never expires here.
                    if ((_curTime - item.Value.StartTime > item.Value.DurationTime && item.Value.DurationTime > 0.001f)
                        || item.Value.DurationTime == 0)
                    {
                        _m_Tempbuff.Add(item.Key);
                    }
                }

                // Each expired id is announced by a new entity carrying a BuffDisappearNotice with
                // the owner's instance id, then deleted from the owner's dictionary.
                for (int i = _m_Tempbuff.Count - 1; i >= 0; i--)
                {
                    var _e = _m_Logic.CreateEntity();
                    _e.AddBuffDisappearNotice(_buffManage.HeroInstanceId, _m_Tempbuff[i]);

                    _buffManage.BuffDic.Remove(_m_Tempbuff[i]);
                }
            }
        }

        /// <summary>
        /// Destroys the notice entities queued by both listener callbacks, so each one stays alive
        /// until this cleanup step after its handler ran.
        /// </summary>
        public void Cleanup()
        {
            for (int i = _m_DestroyedBuffEntityList.Count - 1; i >= 0; i--)
            {
                var _entity = _m_DestroyedBuffEntityList[i];
                _entity.Destroy();
            }
            _m_DestroyedBuffEntityList.Clear();
        }

        #region BUFF ADD
        /// <summary>
        /// Handles one buff application. The notice entity is queued for Cleanup, and nothing else
        /// happens unless the injured actor exists, is alive and has BuffProperties, and the caster
        /// exists. The buff's table row drives the work: first by BuffType, then by removing buffs
        /// it grants immunity to, and last by the control status of its BuffEffectType.
        /// </summary>
        public void OnBuffAddNotice(LogicEntity entity, uint CastInstanceId, uint InjuredInstanceId, int SkillID, long BuffID, Effect EffectInfo, FP StartTime, FP DurationTime, bool IsCastSkill)
        {
            _m_DestroyedBuffEntityList.Add(entity);
            var _injuredEntity = _m_Logic.GetEntityWithActorInstanceInstanceId(InjuredInstanceId);
            var _castEntity = _m_Logic.GetEntityWithActorInstanceInstanceId(CastInstanceId);

            if (_injuredEntity != null && !_injuredEntity.isActorDead && _injuredEntity.hasBuffProperties && _castEntity != null)
            {
                var _buffData = BuffTable.BuffsByKey((int)BuffID);
                switch (_buffData.BuffType)
                {
                    case EnumBuffType.HealDot:
                        {
                            if (_injuredEntity.hasDotManage)
                            {
                                // A HealDot replaces its own earlier entry: at most one existing
                                // entry with the same buff id is removed, and the new one is put
                                // at the front of the list.
                                ReplaceDot(_buffData.Id, ref _injuredEntity.dotManage.DotInfoList);
                                var _dotParameterList = _m_Meta.service.I.SkillUtils.GetDotParameterList(_m_Contexts, _castEntity, _injuredEntity, _buffData.IntervalEffect, SkillID);
                                // The interval check time is scaled by 0.001, so 500 becomes 0.5.
                                DotInfo _dotInfo = new DotInfo(CastInstanceId, _castEntity.actorInstance.ActorRef.Id, SkillID, _buffData, EffectInfo, StartTime, DurationTime, StartTime, _buffData.IntervalCheckTime * 0.001f, 0, _dotParameterList, IsCastSkill);
                                _injuredEntity.dotManage.DotInfoList.Insert(0, _dotInfo);
                            }
                        }
                        break;

                    case EnumBuffType.Shield:
                        {
                            if (_injuredEntity.hasShieldManage)
                            {
                                switch (_buffData.ShieldValueType)
                                {
                                    case EnumShieldValueType.Formula:
                                        {
                                            ShieldInfo _shieldInfo;
                                            _shieldInfo.BuffID = _buffData.Id;

                                            if (_buffData.PropertyLength > 0)
                                            {
                                                // The first property's type chooses the caster
                                                // attributes. heroPhyAtk selects soldier physical
                                                // attack and physical damage bonus; any other type
                                                // selects the magical pair.
                                                EnumAttribute ownerAtkProp = _buffData.Property(0).Value.Type == EnumAttribute.heroPhyAtk ? EnumAttribute.soldierPhyAtk : EnumAttribute.soldierMagAtk;
                                                EnumAttribute dmgBounusProp = _buffData.Property(0).Value.Type == EnumAttribute.heroPhyAtk ? EnumAttribute.physDmgBounus : EnumAttribute.magicDmgBounus;

                                                // ownerHp is the caster's Hp divided by its
                                                // SoldierHp property. rate scales the property value
                                                // by 0.0001, so 2500 gives 0.25.
                                                var ownerHp = _castEntity.actorHp.Hp / _castEntity.actorInstance.Properties.SoldierHp;
                                                var rate = (FP)(_buffData.Property(0).Value.Value * 0.0001f);
                                                _shieldInfo.ShieldVale = _m_Meta.service.I.SkillUtils.FormulaCalculate(_m_Logic, _castEntity, rate, ownerAtkProp, dmgBounusProp, ownerHp);

                                                // A shield is added only when the computed value is
                                                // positive.
                                                if (_shieldInfo.ShieldVale > 0)
                                                {
                                                    _m_Meta.service.I.SkillUtils.AddNewShield(_m_Logic, _castEntity, _injuredEntity, _injuredEntity.shieldManage, _shieldInfo);
                                                }
                                            }
                                        }
                                        break;

                                    case EnumShieldValueType.Damage:
                                        {
                                            ShieldInfo _shieldInfo;
                                            _shieldInfo.BuffID = _buffData.Id;

                                            if (_buffData.PropertyLength > 0)
                                            {
                                                FP tempSkillDamage = 0;
                                                // The shield is a share of the caster's current
                                                // skill damage, or 0 when the caster has no damage
                                                // entry. For example, 1000 damage with property
                                                // value 5000 gives 1000 × 0.5 = 500, truncated to an
                                                // integer.
                                                if (_m_Logic.skillDamageAllInfo.DicSkillDamageAllInfo.ContainsKey(_castEntity.actorInstance.InstanceId))
                                                    tempSkillDamage = _m_Logic.skillDamageAllInfo.DicSkillDamageAllInfo[_castEntity.actorInstance.InstanceId].CurSkillDamage;

                                                _shieldInfo.ShieldVale = (int)(tempSkillDamage * _buffData.Property(0).Value.Value * 0.0001f);
                                                if (_shieldInfo.ShieldVale > 0)
                                                {
                                                    _m_Meta.service.I.SkillUtils.AddNewShield(_m_Logic, _castEntity, _injuredEntity, _injuredEntity.shieldManage, _shieldInfo);
                                                }
                                            }
                                        }
                                        break;
                                }
                            }
                        }
                        break;
                    case EnumBuffType.Dot:
                        {
                            if (_injuredEntity.hasDotManage)
                            {
                                // A plain Dot goes to AddNewDot without removing any earlier entry
                                // here.
                                var _dotParameterList = _m_Meta.service.I.SkillUtils.GetDotParameterList(_m_Contexts, _castEntity, _injuredEntity, _buffData.IntervalEffect, SkillID);
                                DotInfo _dotInfo = new DotInfo(CastInstanceId, _castEntity.actorInstance.ActorRef.Id, SkillID, _buffData, EffectInfo, StartTime, DurationTime, StartTime, _buffData.IntervalCheckTime * 0.001f, 0, _dotParameterList, IsCastSkill);
                                _m_Meta.service.I.SkillUtils.AddNewDot(_injuredEntity, _injuredEntity.dotManage, _dotInfo);
                            }
                        }
                        break;
                    default:
                        {
                            // All other buff types adjust the target's buff properties. A percent
                            // property gains value × 0.0001 directly, so 1500 adds 0.15. A flat
                            // property gains that fraction of its base value, so base 200 with
                            // 1500 adds 30. OnBuffDisappearNotice subtracts a freshly computed
                            // amount only for NONE buffs, so the two cancel only if the base value
                            // has not changed in between.
                            for (int i = 0; i < _buffData.PropertyLength; i++)
                            {
                                var _actorValue = _injuredEntity.buffProperties.BuffActorProperties;
                                bool _isPercent = _actorValue.IsPropertiesPercent(_buffData.Property(i).Value.Type);
                                var _propertyChange = _isPercent ? (FP)(_buffData.Property(i).Value.Value * 0.0001f) : _injuredEntity.actorInstance.Properties.GetPropertiesVale(_buffData.Property(i).Value.Type) * (FP)(_buffData.Property(i).Value.Value * 0.0001f);
                                _injuredEntity.buffProperties.BuffActorProperties.AddPropertiesVale(_buffData.Property(i).Value.Type, _propertyChange);
                            }
                        }
                        break;
                }

                if (_buffData.ImmunityControlLength > 0)//免控制移除 debuff
                {
                    for (int j = 0; j < _buffData.ImmunityControlLength; j++)
                    {
                        // For each effect type the new buff is immune to, every buff on the target
                        // with that effect type is announced as disappeared and removed.
                        _m_Tempbuff.Clear();
                        foreach (var _buffData2 in _injuredEntity.buffManage.BuffDic.Keys)
                        {
                            var _injuredBuff = BuffTable.BuffsByKey((int)_buffData2);
                            if (_injuredBuff.BuffEffectType == _buffData.ImmunityControl(j))
                            {
                                _m_Tempbuff.Add(_buffData2);
                            }
                        }

                        for (int i = _m_Tempbuff.Count - 1; i >= 0; i--)
                        {
                            var _e = _m_Logic.CreateEntity();
                            _e.AddBuffDisappearNotice(_injuredEntity.buffManage.HeroInstanceId, _m_Tempbuff[i]);
                            _injuredEntity.buffManage.BuffDic.Remove(_m_Tempbuff[i]);
                        }
                    }                  
                }

                // Buffs without an effect type stop here, after their numeric effect.
                if (_buffData.BuffEffectType == EnumBuffEffectType.NONE)
                    return;

                // A status is created only for the first buff of an effect type. If a buff with
                // another id and the same effect type is already on the target, the method returns
                // without a new status entity.
                foreach (var _enumBuffInfo in _injuredEntity.buffManage.BuffDic)
                {
                    var _injuredBuffData = BuffTable.BuffsByKey((int)_enumBuffInfo.Key);
                    if (_injuredBuffData.BuffEffectType == _buffData.BuffEffectType && _injuredBuffData.Id != _buffData.Id)
                    {
                        return;
                    }
                }

                // A new entity with AddHeroStatus announces the status for the injured actor.
                var _e2 = _m_Logic.CreateEntity();
                _e2.AddAddHeroStatus(InjuredInstanceId, _buffData);

                switch (_buffData.BuffEffectType)
                {
                    case EnumBuffEffectType.enchantment:
                        {
                            // Enchantment resets the actor's attack target id to 0.
                            _injuredEntity.attacktarget.AttackTargetId = 0;
                        }
                        break;

                    case EnumBuffEffectType.stun:
                    case EnumBuffEffectType.frozen:
                    case EnumBuffEffectType.petrifaction:
                        {
                            // Control is applied only when the actor is not already in CONTROL.
                            // Its movement and move target are dropped, every skill entity of that
                            // actor gets NeedDestroy 0, and the state becomes CONTROL.
                            // OnBuffDisappearNotice reverses this.
                            if (_injuredEntity.hasActorState && _injuredEntity.actorState.ActorState != ESLGActorState.CONTROL)
                            {
                                if (_injuredEntity.hasMove)
                                    _injuredEntity.RemoveMove();
                                if (_injuredEntity.hasMoveTarget)
                                    _injuredEntity.RemoveMoveTarget();

                                var _entites = _m_Logic.GetEntitiesWithSkill(_injuredEntity.actorInstance.InstanceId);
                                foreach (var item in _entites)
                                {
                                    item.ReplaceNeedDestroy(0);
                                }

                                _injuredEntity.ReplaceActorState(ESLGActorState.CONTROL);
                            }
                        }
                        break;
                    case EnumBuffEffectType.invincible:
                        {
                            // Invincibility strips every buff whose addition type is DEBUFF,
                            // announcing each one, and then returns a controlled actor to IDLE.
                            if (_injuredEntity.buffManage.BuffDic.Count > 0)//免控制移除 debuff
                            {
                                _m_Tempbuff.Clear();
                                foreach (var _buffData2 in _injuredEntity.buffManage.BuffDic.Keys)
                                {
                                    var _injuredBuff = BuffTable.BuffsByKey((int)_buffData2);
                                    if (_injuredBuff.BuffAdditionType == EnumBuffAdditionType.DEBUFF)
                                    {
                                        _m_Tempbuff.Add(_buffData2);
                                    }
                                }

                                for (int i = _m_Tempbuff.Count - 1; i >= 0; i--)
                                {
                                    var _e = _m_Logic.CreateEntity();
                                    _e.AddBuffDisappearNotice(_injuredEntity.buffManage.HeroInstanceId, _m_Tempbuff[i]);
                                    _injuredEntity.buffManage.BuffDic.Remove(_m_Tempbuff[i]);
                                }

                            }
                            if (_injuredEntity.actorState.ActorState == ESLGActorState.CONTROL)
                            {
                                _injuredEntity.ReplaceActorState(ESLGActorState.IDLE);
                            }
                        }
                        break;
                }
            }
        }


        /// <summary>
        /// Scans from the end and removes at most one entry whose BuffData id matches; with no
        /// match the list is left unchanged.
        /// </summary>
        private void ReplaceDot(int _buffID, ref List<DotInfo> _dotInfoList)
        {
            for (int i = _dotInfoList.Count - 1; i >= 0; i--)
            {
                if (_buffID == _dotInfoList[i].BuffData.Id)
                {
                    _dotInfoList.Remove(_dotInfoList[i]);
                    break;
                }
            }
        }
        #endregion

        #region BUFF DISAPPEAR
        /// <summary>
        /// Reverses one buff on its holder. The notice entity is queued for Cleanup, and work is
        /// done only when the holder exists, is alive and has BuffProperties. NONE-type buffs
        /// subtract their property change and Shield buffs remove the shield with the same buff id;
        /// other buff types get no numeric reversal here.
        /// </summary>
        public void OnBuffDisappearNotice(LogicEntity entity, uint HeroInstanceId, long BuffID)
        {
            _m_DestroyedBuffEntityList.Add(entity);
            var _entity = _m_Logic.GetEntityWithActorInstanceInstanceId(HeroInstanceId);
            if (_entity != null && !_entity.isActorDead && _entity.hasBuffProperties)
            {
                var _buffData = BuffTable.BuffsByKey((int)BuffID);
                switch (_buffData.BuffType)
                {
                    case EnumBuffType.NONE:
                        {
                            for (int i = 0; i < _buffData.PropertyLength; i++)
                            {
                                var _actorValue = _entity.buffProperties.BuffActorProperties;
                                bool _isPercent = _actorValue.IsPropertiesPercent(_buffData.Property(i).Value.Type);
                                var _propertyChange = _isPercent ? (FP)(_buffData.Property(i).Value.Value * 0.0001f) : _entity.actorInstance.Properties.GetPropertiesVale(_buffData.Property(i).Value.Type) * (FP)(_buffData.Property(i).Value.Value * 0.0001f);

                                _entity.buffProperties.BuffActorProperties.AddPropertiesVale(_buffData.Property(i).Value.Type, -_propertyChange);
                            }
                        }
                        break;

                    case EnumBuffType.Shield:
                        {
                            if (_entity.hasShieldManage)
                            {
                                _m_Meta.service.I.SkillUtils.RemoveShield(_entity, _entity.shieldManage, _buffData.Id);
                            }
                        }
                        break;
                }

                // Effect-less buffs end here. Otherwise the status stays while any buff left in
                // the holder's dictionary has the same effect type.
                if (_buffData.BuffEffectType == EnumBuffEffectType.NONE)
                    return;

                foreach (var _enumBuffInfo in _entity.buffManage.BuffDic)
                {
                    var _injuredBuffData = BuffTable.BuffsByKey((int)_enumBuffInfo.Key);
                    if (_injuredBuffData.BuffEffectType == _buffData.BuffEffectType)
                    {
                        return;
                    }
                }

                // A StatusDisappear entity announces that the holder has lost this effect.
                var _e = _m_Logic.CreateEntity();
                _e.AddStatusDisappear(HeroInstanceId, _buffData);

                switch (_buffData.BuffEffectType)
                {
                    // For example, a stun ending while a frozen buff remains keeps the actor in
                    // CONTROL, because HasControlBuff still finds the frozen buff.
                    case EnumBuffEffectType.stun:
                        {
                            // All three control effects return the actor to IDLE once no buff
                            // providing any of them remains.
                            if (_entity.actorState.ActorState != ESLGActorState.IDLE && !HasControlBuff(_entity))
                            {
                                _entity.ReplaceActorState(ESLGActorState.IDLE);
                            }
                        }
                        break;

                    case EnumBuffEffectType.frozen:
                        {
                            if (_entity.actorState.ActorState != ESLGActorState.IDLE && !HasControlBuff(_entity))
                            {
                                _entity.ReplaceActorState(ESLGActorState.IDLE);
                            }
                        }
                        break;

                    case EnumBuffEffectType.petrifaction:
                        {
                            if (_entity.actorState.ActorState != ESLGActorState.IDLE && !HasControlBuff(_entity))
                            {
                                _entity.ReplaceActorState(ESLGActorState.IDLE);
                            }
                        }
                        break;

                    case EnumBuffEffectType.enchantment:
                        {
                            // When enchantment ends, the attack target id is reset to 0 again,
                            // just as when it was applied.
                            _entity.attacktarget.AttackTargetId = 0;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Returns true if any buff in the holder's dictionary has a stun, frozen or petrifaction
        /// effect; an empty dictionary gives false.
        /// </summary>
        private bool HasControlBuff(LogicEntity _entity)
        {
            foreach (var _enumBuffInfo in _entity.buffManage.BuffDic)
            {
                var _type = BuffTable.BuffsByKey((int)_enumBuffInfo.Key).BuffEffectType;
                if (_type == EnumBuffEffectType.stun || _type == EnumBuffEffectType.frozen || _type == EnumBuffEffectType.petrifaction)
                    return true;
            }
            return false;
        }
        #endregion
    }
}
