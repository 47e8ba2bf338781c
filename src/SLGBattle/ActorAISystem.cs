using System;
using System.Collections.Generic;
using UnityEngine;
using Entitas;
using TrueSync;
using SLGGame;
using SLGGame.RefData;

namespace SLGBattle
{
    public class ActorAISystem : IExecuteSystem, IBattleGroundStateListener, ICityWallRemovedListener, IInitializeSystem, ITearDownSystem
    {
        HashSet<LogicEntity> _attackMeleeHeroHas;
        HashSet<LogicEntity> _attackRangedHeroHas;

        HashSet<LogicEntity> _attackMeleeNormalHas;
        HashSet<LogicEntity> _attackRangedNormalHas;

        HashSet<LogicEntity> _defendMeleeHeroHas;
        HashSet<LogicEntity> _defendRangedHeroHas;

        HashSet<LogicEntity> _defendMeleeNormalHas;
        HashSet<LogicEntity> _defendRangedNormalHas;

        HashSet<LogicEntity> _wallsHas;

        MetaContext _m_Meta;
        LogicContext _logic;
        HashSet<LogicEntity> _defenderEntitys;
        HashSet<LogicEntity> _attackerEntitys;
        AIComponent _curAIComponent;

        FP _readyTime = (FP)1.2f;
        bool _m_isInit = false;
        public ActorAISystem(Contexts contexts)
        {
            _m_Meta = contexts.meta;
            _logic = contexts.logic;
        }

		public void Initialize()
        {
            _defenderEntitys = _logic.GetEntitiesWithActorInstanceBattlegroundID(_logic.battleGroundState.CurBattleGround);
            _attackerEntitys = _logic.GetEntitiesWithActorInstanceComp(Comp.Attacker);

            _attackMeleeHeroHas = _logic.GetEntitiesWithActorRangeType(_m_Meta.service.I.SkillUtils.GetActorRangeMark(Comp.Attacker, 0, EnumActorType.HERO, EnumHeroAttackType.Melee));
            _attackMeleeNormalHas = _logic.GetEntitiesWithActorRangeType(_m_Meta.service.I.SkillUtils.GetActorRangeMark(Comp.Attacker, 0, EnumActorType.NORMAL, EnumHeroAttackType.Melee));
            _attackRangedHeroHas = _logic.GetEntitiesWithActorRangeType(_m_Meta.service.I.SkillUtils.GetActorRangeMark(Comp.Attacker, 0, EnumActorType.HERO, EnumHeroAttackType.Ranged));
            _attackRangedNormalHas = _logic.GetEntitiesWithActorRangeType(_m_Meta.service.I.SkillUtils.GetActorRangeMark(Comp.Attacker, 0, EnumActorType.NORMAL, EnumHeroAttackType.Ranged));
            
            _defendMeleeHeroHas = _logic.GetEntitiesWithActorRangeType(_m_Meta.service.I.SkillUtils.GetActorRangeMark(Comp.Defender, 1, EnumActorType.HERO, EnumHeroAttackType.Melee));
            _defendMeleeNormalHas = _logic.GetEntitiesWithActorRangeType(_m_Meta.service.I.SkillUtils.GetActorRangeMark(Comp.Defender, 1, EnumActorType.NORMAL, EnumHeroAttackType.Melee));
            _defendRangedHeroHas = _logic.GetEntitiesWithActorRangeType(_m_Meta.service.I.SkillUtils.GetActorRangeMark(Comp.Defender, 1, EnumActorType.HERO, EnumHeroAttackType.Ranged));
            _defendRangedNormalHas = _logic.GetEntitiesWithActorRangeType(_m_Meta.service.I.SkillUtils.GetActorRangeMark(Comp.Defender, 1, EnumActorType.NORMAL, EnumHeroAttackType.Ranged));

            _wallsHas = _logic.GetEntitiesWithActorMark(_m_Meta.service.I.SkillUtils.GetActorTypeMark(1,1,6));

            _logic.battleEntity.AddBattleGroundStateListener(this);
            _logic.battleEntity.AddCityWallRemovedListener(this);
        }

        public void TearDown()
        {
            if(_logic.battleEntity.hasBattleGroundStateListener)
                _logic.battleEntity.RemoveBattleGroundStateListener(this);
            if(_logic.battleEntity.hasCityWallRemovedListener)
                _logic.battleEntity.RemoveCityWallRemovedListener(this);
        }
        
        public void Execute()
        {
            if (!_logic.hasBattleState || _logic.battleState.BattleState != BattleState.Doing)
                return;
            if(_readyTime < 0)
            {
                if(!_m_isInit)
                {
                    InitBattleStart();
                    _m_isInit = true;
                }
                foreach (var _entity in _attackerEntitys)
                {
                    DealAI(_entity);
                }
                foreach (var _entity in _defenderEntitys)
                {
                    DealAI(_entity);
                }
            }
            else
                _readyTime -= _logic.time.DeltaTime;
        }

        #region 行为树AI结构
        bool DealAI(LogicEntity _entity)
        {
            if (!_entity.isAiEnable || _entity.isActorDead)
                return false;

            if (_entity.actorInstance.ActorRef.ActorType == EnumActorType.NORMAL && !_logic.battle.HasView)
                return false;

            if (!_m_Meta.service.I.SkillUtils.IsHeroStatusCanThink(_entity))
                return false;

            if (_entity.actorState.ActorState == ESLGActorState.CONTROL)
                return false;

            var aiEntity = _logic.GetEntityWithAI(_entity.actorInstance.AiRefId);
            if (aiEntity == null)
                return false;

            _curAIComponent = aiEntity.aI;
            var aiRef = _curAIComponent.aiRef;
            if (aiRef.AINodeList == null)
                return false;
            bool _curStateNormal = _m_Meta.service.I.SkillUtils.IsActorStateNormal(_entity.actorState.ActorState);
            if (_entity.actorInstance.ActorRef.ActorType != EnumActorType.HERO)
            {
                if (!_curStateNormal)
                    return false;
            }
            else if (!_curStateNormal && _entity.actorSp.Sp < GeneralTable.Instance.HeroAngerMaxValue)
                return false;
            
            
            SelectTar(_entity);
            WCGAINodeRef aiNode = null;
            for (int i = 0; i < aiRef.AINodeList.Count; i++)
            {
                 aiNode = aiRef.AINodeList[i];
                if (aiNode == null)
                    continue;
                if(DealNodeAI(_entity, aiNode))
                    return true;
            }
            return false;
        }
        #region DealNodeAI

        bool DealNodeAI(LogicEntity _entity, WCGAINodeRef _aiNode)
        {
            
            #region C 行为条件判断 
            if (IsEnable(_aiNode.AIConditionGroupList, _entity) == false)
                return false;

            #endregion

            #region D 执行子节点
            if (_aiNode.ChildNodeList != null)
            {
                WCGAINodeRef aiNode = null;
                for (int i = 0; i < _aiNode.ChildNodeList.Count; i++)
                {
                    aiNode = _aiNode.ChildNodeList[i];
                    if (aiNode == null)
                        continue;
                    if (DealNodeAI(_entity, aiNode))
                        return true;
                }
            }
            #endregion

            #region E 子节点都为空可执行具体行为

            if (_aiNode.ActionInfo == null)
            {
                return false;
            }
            EWCGAIActionType _actionType = _aiNode.ActionInfo.actionType;
            if (_actionType != EWCGAIActionType.SPECIAL)
            {
#if UNITY_EDITOR
                Debug.LogWarning("这个Action不是特殊Action");
#endif
            }
            else
            {
                var _special = _aiNode.ActionInfo as WCGAIActionSpecial;
                switch (_special.GetSpecialType())
                {
                    case EWCGAIActionSpecialType.MOV_TEAM_RESERVEPOS:
                        if (!_entity.hasMove)
                        {
                            _entity.ReplaceMove(_entity.position.value, new TSVector2(_entity.position.value.x, _entity.follow.FollowPosZ));
                        }
                        break;
                    case EWCGAIActionSpecialType.ACTIVE_SKILL:
                        if (_entity.attacktarget.AttackTargetId == 0)
                            return false;
                        var _enemyEntity = _logic.GetEntityWithActorInstanceInstanceId(_entity.attacktarget.AttackTargetId);
                        if (_enemyEntity == null || _enemyEntity.isActorDead)
                        {
                            _entity.attacktarget.AttackTargetId = 0;
                            return false;
                        }
                        var _skillCfg = SkillLevelTable.SkillLevelsByKey(_entity.actorInstance.Properties.ActiveSkillID);
                        var _skillEffects = SkillActiveEffectGroupTable.SkillActiveEffectGroupsByKey(_entity.actorInstance.Properties.ActiveSkillID);
                        if (_entity.hasActorInstance && IsCooldown(_entity, _entity.actorInstance.Properties.ActiveSkillID))
                        {
                            var _curTime = _logic.time.Time;
                            var _skillActionTime = (FP)_skillCfg.ActionTime;
                            var _direction = _enemyEntity.position.PosV3 - _entity.position.PosV3;
                            SkillLevelData skillLevelData = new SkillLevelData(_skillCfg);
                            _m_Meta.service.I.SkillUtils.SkillAttackCommand(_entity, _logic, skillLevelData, _curTime, _skillActionTime, _skillEffects, _direction);
                        }
                        break;
                    case EWCGAIActionSpecialType.MOV_NEXT_BATTLEPOS:
                        if (_entity.actorState.ActorState == ESLGActorState.SKILL || _entity.actorState.ActorState == ESLGActorState.ATTACK)
                        {
                            return false;
                        }
                        if (!_entity.hasMove)
                        {
                            _entity.ReplaceMove(_entity.position.value, _entity.actorInstance.PreparePos);
                        }
                        break;
                    case EWCGAIActionSpecialType.DEFAULT_ATK_OK:
                        if (_entity.attacktarget.AttackTargetId == 0)
                            return false;
                        var _enemyEntity2 = _logic.GetEntityWithActorInstanceInstanceId(_entity.attacktarget.AttackTargetId);
                        if (_enemyEntity2 == null || _enemyEntity2.isActorDead)
                        {
                            _entity.attacktarget.AttackTargetId = 0;
                            return false;
                        }
                        var _cdEntities = _logic.GetEntitiesWithSkill(_entity.actorInstance.InstanceId);
                        if (_cdEntities.Count > 0)
                            return false;

                        var _skillCfg2 = SkillLevelTable.SkillLevelsByKey(_entity.actorInstance.ActorLvlRef.AttackSkillId);
                        if (_entity.hasValocity)
                        {
                            var _attackRange = (FP)(_skillCfg2.CastDistance * 0.01f + _entity.actorInstance.Properties.AtkRange) +  BattleExtensions.GetRadius(_enemyEntity2.actorInstance) + BattleExtensions.GetRadius(_entity.actorInstance);
                            var dis = TSVector.Distance(_entity.position.PosV3, _enemyEntity2.position.PosV3);
                            if (!_entity.isForceAttack && dis > _attackRange)
                            {
                                _m_Meta.service.I.SkillUtils.MoveToTarget(_logic, _entity.actorInstance.InstanceId, _enemyEntity2.actorInstance.InstanceId, _attackRange);
                                return false;
                            }
                        }
                        
                        var _skillEffects2 = SkillActiveEffectGroupTable.SkillActiveEffectGroupsByKey(_entity.actorInstance.ActorLvlRef.AttackSkillId);
                        if (IsCooldown(_entity, _entity.actorInstance.ActorLvlRef.AttackSkillId))
                        {
                            var _curTime = _logic.time.Time;
                            var _skillActionTime = (FP)_skillCfg2.ActionTime;
                            var direction = _enemyEntity2.position.PosV3 - _entity.position.PosV3;
                            var _direction2 = direction.normalized;
                            SkillLevelData skillLevelData = new SkillLevelData(_skillCfg2);
                            _m_Meta.service.I.SkillUtils.NormalAttackCommand(_entity, _logic, skillLevelData, _curTime, _skillActionTime, _skillEffects2, _direction2);
                        }

                        break;
                    default:
#if UNITY_EDITOR
                        Debug.LogError(_special.GetSpecialType() + "执行属性错误！");
#endif
                        break;
                }
            }
            #endregion
            return false;
        }
        bool IsCooldown(LogicEntity _e, int _skillId)
        {
            return _m_Meta.service.I.SkillUtils.IsCooldown(_e, _skillId);
        }
        void SelectTar(LogicEntity _entity)
        {
            var t = _entity.attacktarget.AttackTargetId;
            if (_entity.attacktarget.AttackTargetId != 0)
            {
                var _e = _logic.GetEntityWithActorInstanceInstanceId(_entity.attacktarget.AttackTargetId);
                if (_e == null || _e.isActorDead)
                {
                    _entity.attacktarget.AttackTargetId = 0;
                }
                else
                {
                    if (_entity.actorInstance.ActorRef.ActorType == EnumActorType.NORMAL && _logic.skillReleaseSwitch.IsCanCastSkill)
                    {
                        //存在目标时 检测 小兵目标是否超出攻击范围 超出则放弃目标
                        var _et = _logic.GetEntityWithActorInstanceInstanceId(_entity.attacktarget.AttackTargetId);
                        var _range = _entity.actorInstance.GetAttackRange(_et.actorInstance);
                        var _dis = _entity.GetTargetDis(_et);
                        if (_dis > _range)
                        {
                            _entity.attacktarget.AttackTargetId = 0;
                        }
                    }
                }
            }

            if (_entity.attacktarget.AttackTargetId != 0)
                return;
            //城墙优先
            FP mindis = FP.MaxValue;
            LogicEntity wallEntity = null;
            if (_entity.actorInstance.Comp == Comp.Attacker)
            {
                if (_wallsHas.Count != 0 && _wallsHas != null)
                {
                    foreach (var _en in _wallsHas)
                    {
                        if(_en.isActorDead)
                            continue;
                        var dis = TSVector.Distance(_entity.position.PosV3, _en.position.PosV3);
                        if (dis < mindis)
                        {
                            mindis = dis;
                            wallEntity = _en;
                        }
                    }
                }
            }
            if(wallEntity != null)
            {
                _entity.attacktarget.AttackTargetId = wallEntity.actorInstance.InstanceId;
            }
            else
            {
                //近战设置
                LogicEntity _meleeEntity = null;
                mindis = FP.MaxValue;
                HashSet<LogicEntity> enemyEntitys = null;
                switch (_entity.actorInstance.ActorRef.ActorType)
                {
                    case EnumActorType.NORMAL:
                        enemyEntitys = _entity.actorInstance.Comp == Comp.Attacker ? _defendMeleeNormalHas : _attackMeleeNormalHas;
                        break;
                    case EnumActorType.HERO:
                    case EnumActorType.APPARATUS:
                    case EnumActorType.TOWER:
                        var _heroEnable = _m_Meta.service.I.SkillUtils.IsHeroEnchantment(_entity);
                        if (_heroEnable)
                        {
                            enemyEntitys = _entity.actorInstance.Comp == Comp.Attacker ? _attackMeleeHeroHas : _defendMeleeHeroHas;
                        }
                        else
                        {
                            enemyEntitys = _entity.actorInstance.Comp == Comp.Attacker ? _defendMeleeHeroHas : _attackMeleeHeroHas;
                        }
                        break;
                }
                if (enemyEntitys != null)
                {
                    foreach (var _en in enemyEntitys)
                    {
                        if (_en.isActorDead || _en.actorInstance.InstanceId == _entity.actorInstance.InstanceId)
                            continue;
                        var dis = TSVector.Distance(_entity.position.PosV3, _en.position.PosV3);
                        if (dis < mindis)
                        {
                            mindis = dis;
                            _meleeEntity = _en;
                        }
                    }
                }
                if (_meleeEntity != null)
                {
                    _entity.attacktarget.AttackTargetId = _meleeEntity.actorInstance.InstanceId;
                }
                else
                {
                    //远程选择
                    LogicEntity _rangedEntity = null;
                    mindis = FP.MaxValue;
                    switch (_entity.actorInstance.ActorRef.ActorType)
                    {
                        case EnumActorType.NORMAL:
                            enemyEntitys = _entity.actorInstance.Comp == Comp.Attacker ? _defendRangedNormalHas : _attackRangedNormalHas;
                            break;
                        case EnumActorType.HERO:
                        case EnumActorType.APPARATUS:
                        case EnumActorType.TOWER:
                            var _heroEnable = _m_Meta.service.I.SkillUtils.IsHeroEnchantment(_entity);
                            if (_heroEnable)
                            {
                                enemyEntitys = _entity.actorInstance.Comp == Comp.Attacker ? _attackRangedHeroHas : _defendRangedHeroHas;
                            }
                            else
                            {
                                enemyEntitys = _entity.actorInstance.Comp == Comp.Attacker ? _defendRangedHeroHas : _attackRangedHeroHas;
                            }
                            break;
                    }
                    if (enemyEntitys != null)
                    {
                        foreach (var _en in enemyEntitys)
                        {
                            if (_en.isActorDead || _en.actorInstance.InstanceId == _entity.actorInstance.InstanceId)
                                continue;
                            var dis = TSVector.Distance(_entity.position.PosV3, _en.position.PosV3);
                            if (dis < mindis)
                            {
                                mindis = dis;
                                _rangedEntity = _en;
                            }
                        }
                    }
                    if (_rangedEntity != null)
                    {
                        _entity.attacktarget.AttackTargetId = _rangedEntity.actorInstance.InstanceId;
                    }
                    else
                    {
                        _entity.attacktarget.AttackTargetId = 0;
                    }
                }
            }
            if (_entity.attacktarget.AttackTargetId != t)
                _entity.isForceAttack = false;
        }
        #endregion

        #region 功能函数
        /// <summary>
        /// 判定条件组合
        /// </summary>
        /// <param name="_condGroupList"></param>
        /// <returns></returns>
        bool IsJudgeEnable(List<WCGSingleConditionGroupObj> _condGroupList, LogicEntity _actorEntity, BRIDAVEXJudgeChar _type)
        {
            if (_condGroupList == null || _condGroupList.Count <= 0)
                return true;
            WCGSingleConditionGroupObj condition = null;
            for (int i = 0; i < _condGroupList.Count; i++)
            {
                condition = _condGroupList[i];
                if (condition == null)
                    continue;
                if (_type == BRIDAVEXJudgeChar.OR)
                {
                    if (IsEnable(condition, _actorEntity))
                        return true;
                }
                else if (_type == BRIDAVEXJudgeChar.AND)
                {
                    if (!IsEnable(condition, _actorEntity))
                        return false;
                }
                else
                {
                    if (!IsEnable(condition, _actorEntity))
                        return false;
                }
            }
            if (_type == BRIDAVEXJudgeChar.OR)
                return false;
            else if(_type == BRIDAVEXJudgeChar.AND)
                return true;
            else
            {
                return true;
            }
        }
        bool IsEnable(WCGSingleConditionGroupObj _condition, LogicEntity _actorEntity)
        {
            if (_condition == null || _condition.hasCondition() == false)
                return true;
            if (_condition.conditionObj.conditionType != BRIDAVEXSingleConditionType.CONDITION_GROUP)
            {
                return IsConditionEnable(_condition.conditionObj.condition, _actorEntity);
            }
            else if(_condition.childConditionList != null && _condition.childConditionList.Count > 0)
            {
                return IsJudgeEnable(_condition.childConditionList, _actorEntity, _condition.judgeType);
            }
            else
            {
                //组合节点下没有可执行的判定节点 （功能错误）
#if UNITY_EDITOR
                Debug.LogError("未配置条件组合或组合结节顺序错误！");
#endif
                return true;
            }
        }

        /// <summary>
        /// 判断单一条件
        /// </summary>
        /// <param name="_condition"></param>
        /// <returns></returns>
        bool IsConditionEnable(_AWCGBasicSingleCondition _condition, LogicEntity _actorEntity)
        {
            switch (_condition.conditionType)
            {
                case BRIDAVEXSingleConditionType.V_RNG:
                    // 小兵取消怒气条件
                    if (!_actorEntity.isFighting)
                        return false;
                    var _valueRange = _condition as WCGConditionValueRange;
                    return _valueRange.ValueRange.inRange(_actorEntity.actorSp.Sp);
                case BRIDAVEXSingleConditionType.ACT_TYPE:
                    var _actRange = _condition as WCGConditionActorType;
                    var _actorMark = 1 << (SByte)_actorEntity.actorInstance.ActorRef.ActorType;
                    return (_actorMark & _actRange.ActorType) != 0;
                case BRIDAVEXSingleConditionType.BattleGround_TEAM_DEATH:
                    var _teamDeathRange = _condition as WCGConditionBattleGroundTeamDeath;
                    if (_logic.battleGroundState.CurBattleGround > _logic.battle.MaxBattleNum)
                        return false;
                    var _isTeamDeath = _logic.prepareState.Prepare == PrepareState.Prepare;
                    return _teamDeathRange.IsDeath ? _isTeamDeath : !_isTeamDeath;
                case BRIDAVEXSingleConditionType.BattleGround_Formation_Pos:
                    var _reachRange = _condition as WCGConditionMoveToPos;
                    var _reach = _actorEntity.actorOnPlaceMark.IsOnPlace;
                    return _reachRange.IsArrive ? _reach : !_reach;
                case BRIDAVEXSingleConditionType.BattleGround_TEAM_RESERVEPOS:
                    var _backOfThe = _condition as WCGConditionBattleTeamReservePos;
                    FP backZ = _actorEntity.position.value.y;
                    if(_actorEntity.follow.FollowId != 0)
                    {
                        var followEntity = _logic.GetEntityWithActorInstanceInstanceId(_actorEntity.follow.FollowId);
                        if(followEntity != null && !followEntity.isActorDead)
                        {
                            backZ = followEntity.position.value.y;
                        }
                        else
                        {
                            _actorEntity.follow.FollowId = 0;
                        }
                    }
                    
                    if(_actorEntity.follow.FollowId == 0)
                    {
                        var _enemys = _logic.GetEntitiesWithActorMark(_m_Meta.service.I.SkillUtils.GetActorTypeMark((int)_actorEntity.actorInstance.Comp, _actorEntity.actorInstance.BattlegroundID, 2));
                        if (_enemys.Count != 0)
                        {
                            LogicEntity _tempBackEn = null;

                            FP _mindis = FP.MaxValue;
                            foreach (var _en in _enemys)
                            {
                                if (_en.isActorDead)
                                    continue;
                                FP _dx = FP.Abs(_actorEntity.position.value.x - _en.position.value.x);
                                FP _dz = FP.Abs(_actorEntity.position.value.y - _en.position.value.y);
                                var dis = _dx * _dx + _dz * _dz;
                                if(dis < _mindis)
                                {
                                    _mindis = dis;
                                    backZ = _en.position.value.y;
                                    _tempBackEn = _en;
                                }
                            }
                            if (_tempBackEn != null)
                            {
                                _actorEntity.follow.FollowId = _tempBackEn.actorInstance.InstanceId;
                            }
                        }
                    }
                    
                    _actorEntity.follow.FollowPosZ = (_actorEntity.actorInstance.Comp == Comp.Defender)
                        ? TSMath.Max(backZ - (FP)DMBattleConstant.BackOfThePosOffSet, _actorEntity.position.value.y)
                        : TSMath.Min(backZ + (FP)DMBattleConstant.BackOfThePosOffSet, _actorEntity.position.value.y);
                    var _lInPos = _actorEntity.position.value.y == _actorEntity.follow.FollowPosZ;
                    return _backOfThe.IsArrive ? _lInPos : !_lInPos;
                default:
                    return true;
            }
        }
        #endregion

        #endregion

        public void OnBattleGroundState(LogicEntity entity, int CurBattleGround)
        {
            try
            {
                _defenderEntitys = _logic.GetEntitiesWithActorInstanceBattlegroundID(CurBattleGround);
                _defendMeleeHeroHas = _logic.GetEntitiesWithActorRangeType(_m_Meta.service.I.SkillUtils.GetActorRangeMark(Comp.Defender, CurBattleGround, EnumActorType.HERO, EnumHeroAttackType.Melee));
                _defendMeleeNormalHas = _logic.GetEntitiesWithActorRangeType(_m_Meta.service.I.SkillUtils.GetActorRangeMark(Comp.Defender, CurBattleGround, EnumActorType.NORMAL, EnumHeroAttackType.Melee));
                _defendRangedHeroHas = _logic.GetEntitiesWithActorRangeType(_m_Meta.service.I.SkillUtils.GetActorRangeMark(Comp.Defender, CurBattleGround, EnumActorType.HERO, EnumHeroAttackType.Ranged));
                _defendRangedNormalHas = _logic.GetEntitiesWithActorRangeType(_m_Meta.service.I.SkillUtils.GetActorRangeMark(Comp.Defender, CurBattleGround, EnumActorType.NORMAL, EnumHeroAttackType.Ranged));
            }
            catch (Exception e)
            {
                Services.Debug.LogException(e);
            }
        }

        #region BattleBuildInitBetter  战斗开始前的调整

        void InitBattleStart()
        {
            var buildEntitys = _logic.GetEntitiesWithActorType(EnumActorType.BUILDING);
            if(buildEntitys.Count != 0)
            {
                foreach (var _entity in _defenderEntitys)
                {
                    if(_entity.actorInstance.ActorRef.HeroAttackType == EnumHeroAttackType.Ranged)
                    {
                        _entity.actorInstance.Properties.AtkRange = 30;
                    }
                    else
                    {
                        _entity.isAiEnable = false;
                    }
                }
            }
        }
        #endregion BattleBuildInitBetter

		public void OnCityWallRemoved(LogicEntity entity)
        {
            try
            {
                foreach (var _entity in _defenderEntitys)
                {
                    if(_entity.actorInstance.ActorRef.HeroAttackType == EnumHeroAttackType.Ranged)
                    {
                        _entity.actorInstance.Properties.AtkRange = 0;
                    }
                    else
                    {
                        _entity.isAiEnable = true;
                    }
                }
                var _splitBuilds = _logic.GetEntitiesWithActorType(EnumActorType.BUILDINGSPLIT);
                foreach (var _build in _splitBuilds)
                {
                    _build.isActorDead = true;
                }
            }
            catch (Exception e)
            {
                Services.Debug.LogException(e);
            }
        }
    }
}
