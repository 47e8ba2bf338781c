/*
 * Applies queued wounds to battle units in a reactive pass over entities that just gained a Wound
 * component. Each wound resolves its injured unit and attacker, or is dropped when the target is
 * gone or dead or the attacker's reference type is NORMAL. Surviving wounds update the shared
 * per-instance damage statistics, drain shields, lower HP and the HP limit, and then either mark
 * death with a kill trigger or grant anger. Heals arrive through the battle entity's heal
 * listener, which is registered in Initialize and removed in TearDown. Both paths end by removing
 * the wound or flagging a standalone wound entity for destruction.
 */
using Entitas;
using System.Collections.Generic;
using UnityEngine;
using TrueSync;

namespace SLGBattle
{
    public class WoundSystem : ReactiveSystem<LogicEntity>, ICleanupSystem, IHealListener, ITearDownSystem, IInitializeSystem, IBattleStateListener
    {
        private LogicContext _logicContext;
        private MetaContext _m_meta;
        private Contexts _contexts;

        private string _logInfo;

        public WoundSystem(Contexts contexts) : base(contexts.logic)
        {
            this._logicContext = contexts.logic;
            this._m_meta = contexts.meta;
            this._contexts = contexts;
            this._logInfo = string.Empty;
        }

        protected override void Execute(List<LogicEntity> entities)
        {
            for (var i = 0; i < entities.Count; i++)
            {
                var woundEntity = entities[i];
                var wound = woundEntity.wound;
                var injuredInstanceId = wound.InjuredInstanceId;
                var injuredEntity = _logicContext.GetEntityWithActorInstanceInstanceId(injuredInstanceId);
                // The attacker entity may be null once it has left the context. Later steps check
                // for that and use the reference-table actor for type tests.
                var attackEntity = _logicContext.GetEntityWithActorInstanceInstanceId(wound.AttackInstanceId);

                var attackActor = SLGGame.RefData.ActorTable.ActorsByKey(wound.AttackInRefID);
                if (injuredEntity == null
                    || injuredEntity.isActorDead
                    || attackActor.ActorType == SLGGame.RefData.EnumActorType.NORMAL
                    )
                {
                    // 若被打单位已死亡，或为普通单位造成的伤害，则跳过
                    DestroyWound(woundEntity);
                    continue;
                }

                // 若被打者是分裂建筑且父建筑单位存在，则战斗数据累加给父单位
                if (injuredEntity.actorInstance.ActorRef.ActorType == SLGGame.RefData.EnumActorType.BUILDINGSPLIT)
                {
                    // Split buildings pass shield, HP and anger handling to their summoner. The
                    // statistics below stay keyed by the wound's own injured instance id.
                    var SummonerUnit = _logicContext.GetEntityWithActorInstanceInstanceId(injuredEntity.summoner.OwnerId);
                    if (SummonerUnit != null)
                    {
                        injuredEntity = SummonerUnit;
                    }
                }

                #region 统计

                if (_logicContext.hasSkillDamageAllInfo)
                {
                    //统计战斗数据
                    var dicSkillDamageAllInfo = _logicContext.skillDamageAllInfo.DicSkillDamageAllInfo;
                    // Marks damage from the attacker's current active skill. It is false when the
                    // attacker entity no longer exists.
                    bool isCurSkill = attackEntity != null && wound.SkillID == attackEntity.actorInstance.Properties.ActiveSkillID;

                    //物理/魔法伤害，攻击方
                    if (wound.DmgType == BRIDAVEXDmgType.MAGIC || wound.DmgType == BRIDAVEXDmgType.PHYS)
                    {
                        // Only magic and physical hits credit the attacker. CurSkillDamage holds
                        // the latest hit, while TotalSkillDamage sums them.
                        if (dicSkillDamageAllInfo.ContainsKey(wound.AttackInstanceId))
                        {
                            dicSkillDamageAllInfo[wound.AttackInstanceId].TotalDamage += wound.DamageValue;
                            if (isCurSkill)
                            {
                                dicSkillDamageAllInfo[wound.AttackInstanceId].CurSkillDamage = wound.DamageValue;
                                dicSkillDamageAllInfo[wound.AttackInstanceId].TotalSkillDamage += wound.DamageValue;
                            }
                        }
                        else
                        {
                            var skillDamageInfo = new SkillDamageInfo();
                            skillDamageInfo.TotalDamage = wound.DamageValue;
                            if (isCurSkill)
                            {
                                skillDamageInfo.CurSkillDamage = wound.DamageValue;
                                skillDamageInfo.TotalSkillDamage = wound.DamageValue;
                            }
                            dicSkillDamageAllInfo.Add(wound.AttackInstanceId, skillDamageInfo);
                        }
                    }

                    //被击方（神圣伤害对塔算作魔法受伤）
                    if (dicSkillDamageAllInfo.ContainsKey(wound.InjuredInstanceId))
                    {
                        dicSkillDamageAllInfo[wound.InjuredInstanceId].TotalBeHurt += wound.DamageValue;

                        if (wound.DmgType == BRIDAVEXDmgType.MAGIC || (wound.DmgType == BRIDAVEXDmgType.HOLY && attackActor.ActorType == SLGGame.RefData.EnumActorType.TOWER))
                        {
                            dicSkillDamageAllInfo[wound.InjuredInstanceId].TotalMagicBeHurt += wound.DamageValue;
                        }
                    }
                    else
                    {
                        var skillDamageInfo = new SkillDamageInfo();
                        skillDamageInfo.TotalBeHurt = wound.DamageValue;

                        if (wound.DmgType == BRIDAVEXDmgType.MAGIC || (wound.DmgType == BRIDAVEXDmgType.HOLY && attackActor.ActorType == SLGGame.RefData.EnumActorType.TOWER))
                        {
                            skillDamageInfo.TotalMagicBeHurt = wound.DamageValue;
                        }

                        dicSkillDamageAllInfo.Add(wound.InjuredInstanceId, skillDamageInfo);
                    }
                }

                #endregion

                bool is_ImmunitySkill = false;

                // A shield entry in the effect's immune state types lets the wound bypass all
                // shields.
                if (wound.EffectData.DmgFixImmuneStateTypeLength > 0)
                {
                    for (var j = 0; j < wound.EffectData.DmgFixImmuneStateTypeLength; j++)
                    {
                        if (wound.EffectData.DmgFixImmuneStateType(j) == SLGGame.RefData.EnumImmuneEffectType.shield)
                        {
                            is_ImmunitySkill = true;
                            break;
                        }
                    }
                }

                if (injuredEntity.hasShieldManage && injuredEntity.shieldManage.ShieldInfoList.Count > 0 && !is_ImmunitySkill)
                {
                    // Shields drain from the last entry backward, so removing an emptied one does
                    // not shift entries not yet visited. For example, damage 100 against shields
                    // [30, 50] leaves [] and 20 damage.
                    for (var index = injuredEntity.shieldManage.ShieldInfoList.Count - 1; index >= 0; index--)
                    {
                        var damageValue = wound.DamageValue;
                        var ShieldInfo = injuredEntity.shieldManage.ShieldInfoList[index];
                        var reducedDmg = TSMath.Min(damageValue, ShieldInfo.ShieldVale);
                        wound.DamageValue -= reducedDmg;
                        // ShieldInfo is a value type, so the list slot is overwritten with a
                        // rebuilt copy.
                        ShieldInfo newShieldInfo;
                        newShieldInfo.BuffID = injuredEntity.shieldManage.ShieldInfoList[index].BuffID;
                        newShieldInfo.ShieldVale = injuredEntity.shieldManage.ShieldInfoList[index].ShieldVale - reducedDmg;
                        injuredEntity.shieldManage.ShieldInfoList[index] = newShieldInfo;
                        if (injuredEntity.shieldManage.ShieldInfoList[index].ShieldVale <= 0)
                        {
                            _m_meta.service.I.SkillUtils.RemoveShield(injuredEntity, index);
                        }
                        if (wound.DamageValue <= 0)
                        {
                            break;
                        }
                    }
                }

                // Despite its name, oldHp is the HP left after damage, floored at 0. It is capped
                // to max HP in newHp, and damageHp is the HP actually lost. For example, HP 80
                // with damage 100 gives newHp 0 and damageHp 80.
                var oldHp = TSMath.Max(injuredEntity.actorHp.Hp - wound.DamageValue, 0);
                var newHp = TSMath.Min(oldHp, injuredEntity.actorInstance.Properties.Hp);
                var damageHp = TSMath.Max(injuredEntity.actorHp.Hp - newHp, 0);

                if (injuredEntity.hasHPLimit)  //限制血量处理
                {
                    // The HP limit drops by the non-wounded share of lost HP, truncated to an
                    // integer. For example, WoundedSoldiersPercent 0.3 and 100 HP lost lower
                    // CurLimit by 70.
                    var full = (FP)(1f - SLGGame.RefData.GeneralTable.Instance.WoundedSoldiersPercent);
                    var limitvalue = TSMath.Max((int)(long)(full * damageHp), 0);
                    injuredEntity.hPLimit.CurLimit -= limitvalue;
                }

                // Hypnosis breaks only on real HP loss, so a hit fully absorbed by shields keeps
                // it.
                if (_m_meta.service.I.SkillUtils.IsHeroHypnosis(injuredEntity) && damageHp > 0)
                {
                    _m_meta.service.I.SkillUtils.CleandHypnosisStatus(_logicContext, injuredEntity, SLGGame.RefData.EnumBuffEffectType.hypnosis);
                }

                // Must be read before ReplaceActorHp, or both percentages would match and no anger
                // would follow.
                var oldHpPercent = injuredEntity.actorHp.Hp / injuredEntity.actorInstance.Properties.Hp * 100;             //每次掉血，计算新老血量百分比
                injuredEntity.ReplaceActorHp(newHp);
                // A kill trigger fires only when a hero dies to a living attacker whose level data
                // has a nonzero AttackGetAngerSkillId.
                if (injuredEntity.actorHp.Hp == 0)
                {
                    injuredEntity.isActorDead = true;
                    if (attackEntity != null && !attackEntity.isActorDead && attackEntity.actorInstance.ActorLvlRef.AttackGetAngerSkillId != 0)
                    {
                        if (injuredEntity.actorInstance.ActorRef.ActorType == SLGGame.RefData.EnumActorType.HERO)
                        {
                            _m_meta.service.I.SkillUtils.TriggerEffect(_contexts, SLGGame.RefData.EnumSkillTriggerType.KILL, attackEntity, injuredEntity);
                        }
                    }
                }
                else if (injuredEntity.hasActorSp && !_logicContext.hasCityWall)
                {
                    // 英雄我方获取怒气值规则：  每掉我方英雄X%血，我方英雄获得Z点怒气 无英雄不计算
                    var damagePercent = newHp / injuredEntity.actorInstance.Properties.Hp * 100;                 //伤害算出的百分比
                    // With AddAngerByHPPercent 10 and AddAngerByHPPercentValue 5, falling from
                    // 100% to 70% gives 30 / 10 * 5 = 15 anger. The division is fixed-point, so
                    // partial steps count.
                    var angerbyHpInfo = oldHpPercent - damagePercent;                               //老新血量百分比差值
                    var angerPoint = angerbyHpInfo / (FP)SLGGame.RefData.GeneralTable.Instance.AddAngerByHPPercent * (FP)SLGGame.RefData.GeneralTable.Instance.AddAngerByHPPercentValue; //根据百分比差值得出增加怒气值的倍数 再*每倍应加的怒气值
                    if (angerPoint != 0)
                    {
                        var finalanger = TSMath.Min(injuredEntity.actorSp.Sp + angerPoint, (FP)SLGGame.RefData.GeneralTable.Instance.HeroAngerMaxValue);     //怒气增加上限最大值
                        // Sp is replaced only when the cap leaves it different from the current
                        // value.
                        if (finalanger != injuredEntity.actorSp.Sp)
                        {
                            injuredEntity.ReplaceActorSp(finalanger);
                        }
                    }
                }

                DestroyWound(woundEntity);
            }
        }

        /// <summary>
        /// A wound sits either on an actor entity, where only the component is removed, or on an
        /// entity with no actor instance, which is flagged NeedDestroy with 0.
        /// </summary>
        private void DestroyWound(LogicEntity _e)
        {
            if (_e.hasActorInstance)
            {
                _e.RemoveWound();
            }
            else
            {
                //只有创建建筑的时候才会出现这种情况
                _e.AddNeedDestroy(0);
            }
        }

        protected override bool Filter(LogicEntity entity)
        {
            return true;
        }

        /// <summary>
        /// Collects an entity each time a Wound component is added to it. Since Filter accepts all,
        /// each collected entity is handled in Execute.
        /// </summary>
        protected override ICollector<LogicEntity> GetTrigger(IContext<LogicEntity> context)
        {
            return context.CreateCollector(LogicMatcher.Wound.Added());
        }

        public void Cleanup()
        {
        }

        /// <summary>
        /// Heals a living target with HP when SkillUtils allows it. The new HP is the sum capped by
        /// CurLimit when an HP limit exists; otherwise the sum stands uncapped.
        /// </summary>
        public void OnHeal(LogicEntity entity, FP HealValue, int SkillID, uint AttackInstanceId, uint InjuredInstanceId,
            BRIDAVEXSpecialHurtTipType HurtTipType, bool IsCastSkill)
        {
            var injuredEntity = _logicContext.GetEntityWithActorInstanceInstanceId(InjuredInstanceId);
            if (injuredEntity != null && !injuredEntity.isActorDead
                && injuredEntity.hasActorHp && _m_meta.service.I.SkillUtils.IsHeroCanAddHp(injuredEntity))
            {
                var temp = injuredEntity.actorHp.Hp + HealValue;
                var max = injuredEntity.hasHPLimit ? injuredEntity.hPLimit.CurLimit : temp;
                var newHp = TSMath.Min(temp, max);

                var attackEntity = _logicContext.GetEntityWithActorInstanceInstanceId(AttackInstanceId);
                bool isCurSkill = attackEntity != null && SkillID == attackEntity.actorInstance.Properties.ActiveSkillID;

                //治疗量统计
                if (_logicContext.hasSkillDamageAllInfo && isCurSkill)
                {
                    var dicSkillDamageAllInfo = _logicContext.skillDamageAllInfo.DicSkillDamageAllInfo;

                    //攻击方统计

                    if (dicSkillDamageAllInfo.ContainsKey(AttackInstanceId))
                    {
                        dicSkillDamageAllInfo[AttackInstanceId].TotalHealShield += HealValue;
                        dicSkillDamageAllInfo[AttackInstanceId].TotalHeal += HealValue;
                    }
                    else
                    {
                        var skillDamageInfo = new SkillDamageInfo();
                        skillDamageInfo.TotalHealShield = HealValue;
                        skillDamageInfo.TotalHeal = HealValue;
                        dicSkillDamageAllInfo.Add(AttackInstanceId, skillDamageInfo);
                    }
                }

                injuredEntity.ReplaceActorHp(newHp);
            }

            // Mirrors DestroyWound, and runs whether or not the heal was applied.
            if (entity.hasActorInstance)
            {
                entity.RemoveWound();
            }
            else
            {
                entity.AddNeedDestroy(0);
            }
        }

        /// <summary>
        /// Unregisters both listeners from the battle entity, each behind a presence check, so no
        /// callbacks reach this system after teardown.
        /// </summary>
        public void TearDown()
        {
            if (_logicContext.battleEntity.hasHealListener)
            {
                _logicContext.battleEntity.RemoveHealListener(this);
            }

            if (_logicContext.battleEntity.hasBattleState)
            {
                _logicContext.battleEntity.RemoveBattleStateListener(this);
            }
        }

        /// <summary>
        /// Registers for battle-state and heal callbacks on the battle entity. The battle-state
        /// handler has no effect.
        /// </summary>
        public void Initialize()
        {
            _logicContext.battleEntity.AddBattleStateListener(this);
            _logicContext.battleEntity.AddHealListener(this);
        }

        public void OnBattleState(LogicEntity entity, BattleState BattleState, bool Victory)
        {
        }
    }
}
