/*
 * Drives periodic effects stored in each DotManage entity's DotInfoList. While the battle is in
 * the Doing state, Execute checks every entry against the game clock. When an entry's interval has
 * elapsed, it applies each parameter (heal, damage, SP gain or SP loss) through new event entities
 * or direct SP replacement. When the entry's duration has run out, it hands the entry to
 * SkillUtils.RemoveDot. Initialize registers a battle-state listener that clears every list once
 * the battle is Over, so nothing ticks afterwards.
 */
using Entitas;
using TrueSync;
using SLGGame.RefData;

namespace SLGBattle
{
    public class DotSystem : IExecuteSystem, IInitializeSystem, ITearDownSystem, ICleanupSystem,IBattleStateListener
    {
        MetaContext _m_Meta;
        LogicContext _m_Logic;
        readonly Contexts _m_contexts;
        IGroup<LogicEntity> _m_dotEntityGroup;

        public DotSystem(Contexts _contexts)
        {
            _m_contexts = _contexts;
            _m_Meta = _contexts.meta;
            _m_Logic = _contexts.logic;
            _m_dotEntityGroup = _m_Logic.GetGroup(LogicMatcher.DotManage);
        }

        public void Initialize()
        {
            _m_contexts.logic.battleEntity.AddBattleStateListener(this);
        }

        public void TearDown()
        {
            // Removal is skipped when the battle entity has no BattleState component.
            if (_m_contexts.logic.battleEntity.hasBattleState)
            {
                _m_contexts.logic.battleEntity.RemoveBattleStateListener();
            }
        }

        public void Cleanup()
        {
        }

        /// <summary>
        /// Clearing the lists, rather than removing the entities, leaves the DotManage entities in
        /// place with nothing to tick.
        /// </summary>
        public void OnBattleState(LogicEntity entity, BattleState BattleState, bool Victory)
        {
            if (BattleState == BattleState.Over)
            {
                foreach (LogicEntity entityItem in _m_dotEntityGroup)
                {
                    entityItem.dotManage.DotInfoList.Clear();
                }
            }
        }

        public void Execute()
        {
            if (_m_contexts.logic.battleState.BattleState != BattleState.Doing)
            {
                return;
            }
            if (_m_dotEntityGroup.count <= 0)
            {
                return;
            }
            var totalTime = _m_Logic.time.Time;
            foreach (LogicEntity entity in _m_dotEntityGroup)
            {
                DotManageComponent dotManageComponent = entity.dotManage;

                if (dotManageComponent.DotInfoList.Count == 0)
                {
                    continue;
                }

                // Walking from the end keeps the remaining lower indices valid if RemoveDot takes
                // out the entry at i.
                for (int i = dotManageComponent.DotInfoList.Count - 1; i >= 0; i--)
                {
                    // A missing or dead hero leaves the entry untouched: it neither ticks nor
                    // expires this frame.
                    LogicEntity heroEntity = _m_Logic.GetEntityWithActorInstanceInstanceId(dotManageComponent.HeroInstanceId);
                    if (heroEntity == null || heroEntity.isActorDead)
                    {
                        continue;
                    }
                    var nextIntervalTime = totalTime - dotManageComponent.DotInfoList[i].LastTriggerTime;

                    // A tick needs a positive interval (above 0.001), an elapsed time strictly
                    // greater than that interval, and TriggerCount not yet past MaxIntervalCount.
                    if (dotManageComponent.DotInfoList[i].TriggerCount <= dotManageComponent.DotInfoList[i].BuffData.MaxIntervalCount
                        && dotManageComponent.DotInfoList[i].IntervalTime > 0.001f && nextIntervalTime > dotManageComponent.DotInfoList[i].IntervalTime)
                    {
                        for (int j = 0; j < dotManageComponent.DotInfoList[i].ParameterList.Count; j++)
                        {
                            var dotInfo = dotManageComponent.DotInfoList[i];
                            var param = dotInfo.ParameterList[j];
                            switch (param.EffectType)
                            {
                                case BRIDAVEXEffectType.HEAL:
                                    if (heroEntity.hasActorHp)
                                    {
                                        // Negative heal values are clamped to 0; the heal is
                                        // carried by a new entity with a Heal component rather
                                        // than changing HP here.
                                        var healHp = TSMath.Max(0, dotInfo.ParameterList[j].ParameterVale);

                                        _m_contexts.logic.CreateEntity().AddHeal(healHp, dotInfo.SkillID, dotInfo.ReleaserID,
                                            dotManageComponent.HeroInstanceId, BRIDAVEXSpecialHurtTipType.HEAL, dotInfo.IsCastSkill);
                                    }
                                    break;
                                case BRIDAVEXEffectType.DMG:

                                    // Damage is skipped when the hero is immune to this damage
                                    // type; otherwise the value is truncated to int for the wound.
                                    if (!_m_contexts.meta.service.I.SkillUtils.ImmunityDamage(heroEntity, dotInfo.EffectData, dotInfo.ParameterList[j].DmgType))
                                    {
                                        _m_contexts.meta.service.I.BattleUtils.CreateWoundComponent(_m_contexts.logic, 0,
                                            dotInfo.EffectData, (int)dotInfo.ParameterList[j].ParameterVale, dotInfo.ReleaserID,
                                             dotManageComponent.HeroInstanceId, dotInfo.ReleaserRefID, BRIDAVEXSpecialHurtTipType.BLEED,
                                             dotInfo.ParameterList[j].DmgType);
                                    }

                                    break;
                                case BRIDAVEXEffectType.ADD_SP:
                                    // The AngerSkillChg entity records the change even when
                                    // IsHeroCanAddSp then blocks it; the actual SP is capped at
                                    // HeroAngerMaxValue, e.g. 90 + 30 against a cap of 100 gives
                                    // 100.
                                    if (heroEntity.actorSp.Sp < 100)
                                    {
                                        LogicEntity createEntity = _m_contexts.logic.CreateEntity();
                                        createEntity.AddAngerSkillChg(heroEntity.actorInstance.InstanceId, dotInfo.ParameterList[j].ParameterVale);

                                        if (_m_contexts.meta.service.I.SkillUtils.IsHeroCanAddSp(heroEntity))
                                        {
                                            var newSp = TSMath.Min(GeneralTable.Instance.HeroAngerMaxValue,
                                                heroEntity.actorSp.Sp + dotInfo.ParameterList[j].ParameterVale);
                                            // Replacing only on a real change avoids a component
                                            // replacement for a no-op.
                                            if (heroEntity.actorSp.Sp != newSp)
                                            {
                                                heroEntity.ReplaceActorSp(newSp);
                                            }
                                        }
                                    }
                                    break;
                                case BRIDAVEXEffectType.RMV_SP:
                                    if (heroEntity.actorSp.Sp > 0)
                                    {
                                        LogicEntity createEntity = _m_contexts.logic.CreateEntity();
                                        createEntity.AddAngerSkillChg(heroEntity.actorInstance.InstanceId, -dotInfo.ParameterList[j].ParameterVale);

                                        // SP is floored at 0: 20 - 30 gives 0, while the recorded
                                        // change stays -30.
                                        var newSp = TSMath.Max(0, heroEntity.actorSp.Sp - dotInfo.ParameterList[j].ParameterVale);
                                        if (heroEntity.actorSp.Sp != newSp)
                                        {
                                            heroEntity.ReplaceActorSp(newSp);
                                        }
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }

                        // Advancing by the interval instead of setting it to the current time
                        // keeps ticks on a fixed grid. With interval 1 and last 0, a frame at 1.3
                        // ticks and sets last to 1, so the next tick comes on the first frame past
                        // 2. At most one tick happens per frame, even if several intervals have
                        // passed.
                        dotManageComponent.DotInfoList[i].LastTriggerTime += dotManageComponent.DotInfoList[i].IntervalTime;
                        dotManageComponent.DotInfoList[i].TriggerCount++;

                    }

                    var nextDurationTime = totalTime - dotManageComponent.DotInfoList[i].StartTime;

                    // A zero duration expires on the first pass, right after any tick it got; a
                    // duration above 0.001 expires once the time since StartTime exceeds it.
                    if ((dotManageComponent.DotInfoList[i].DurationTime > 0.001f && nextDurationTime > dotManageComponent.DotInfoList[i].DurationTime)
                        || dotManageComponent.DotInfoList[i].DurationTime == 0)
                    {
                        _m_Meta.service.I.SkillUtils.RemoveDot(heroEntity, dotManageComponent, i);

                    }
                }

            }
        }
    }
}
