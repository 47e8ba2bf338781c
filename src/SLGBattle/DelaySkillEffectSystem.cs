/*
 * Applies skill effects once their configured delay has passed, then removes the carrier entities.
 * The DelaySkillEffect group is mirrored into a list through its add and remove events. Execute
 * walks that list, fires each effect once when due, and queues finished or invalid entities;
 * Cleanup then destroys the queue. Destroying an entity drops it from the group, which shrinks the
 * list, so doing that in Cleanup keeps Execute's index loop intact.
 */
using System.Collections.Generic;
using Entitas;

namespace SLGBattle
{
    public class DelaySkillEffectSystem : IExecuteSystem, ICleanupSystem
    {
        readonly LogicContext _m_logic;
        readonly MetaContext _m_Meta;
        readonly Contexts _m_contexts;
        IGroup<LogicEntity> _m_skillEntityGroup;
        List<LogicEntity> _m_destroyedSkillEntityList;
        List<LogicEntity> _m_SkillEffectList;
        public DelaySkillEffectSystem(Contexts _contexts)
        {
            _m_contexts = _contexts;
            _m_Meta = _contexts.meta;
            _m_logic = _contexts.logic;
            _m_SkillEffectList = new List<LogicEntity>();
            _m_destroyedSkillEntityList = new List<LogicEntity>();
            _m_skillEntityGroup = _m_logic.GetGroup(LogicMatcher.DelaySkillEffect);
            _m_skillEntityGroup.OnEntityAdded += GroupChanged;
            _m_skillEntityGroup.OnEntityRemoved += RemovedGroupChange;

        }

        void GroupChanged(IGroup<LogicEntity> group, LogicEntity entity, int index, IComponent component)
        {
            _m_SkillEffectList.Add(entity);
        }

        void RemovedGroupChange(IGroup<LogicEntity> group, LogicEntity entity, int index, IComponent component)
        {
            _m_SkillEffectList.Remove(entity);
        }

        public void Execute()
        {

            // Once the battle is over nothing fires and nothing is queued, so pending entities
            // remain in the list.
            if (_m_contexts.logic.battleState.BattleState == BattleState.Over)
            {
                return;
            }

            var totalTime = _m_logic.time.Time;
            for (int i = 0; i < _m_SkillEffectList.Count; i++)
            {
                DelaySkillEffectComponent component = _m_SkillEffectList[i].delaySkillEffect;
                var skillCaster = _m_logic.GetEntityWithActorInstanceInstanceId(component.CasterID);
                
                // 如果敌方玩家但是预备阶段直接销毁
                if (skillCaster.actorInstance.Comp == Comp.Defender 
                    && _m_logic.prepareState.Prepare != PrepareState.Start)
                {
                    _m_destroyedSkillEntityList.Add(_m_SkillEffectList[i]);
                }
                else
                {
                    // Elapsed time since the cast; with CastTime 10 and delay 0.5, the effect
                    // fires on the first frame past 10.5.
                    var nextTime = totalTime - component.CastTime;

                    // IsHited makes the effect fire at most once, even though the entity may stay
                    // in the list for later frames.
                    if (!component.IsHited
                        && nextTime > component.EffectDelayTime)
                    {
                        _m_Meta.service.I.SkillUtils.HandleDealEffect(_m_contexts, component.SkillID, skillCaster, component.TargetInstanceList, component.EffectInfoList,
                            component.EffectObj, component.HurtTipType, component.IsCastSkill);
                        component.IsHited = true;
                    }

                    // Only delays above 0.001 lead to removal here; an entity with a zero delay
                    // fires once and then stays in the group.
                    if (component.EffectDelayTime > 0.001f && nextTime > component.EffectDelayTime)
                        _m_destroyedSkillEntityList.Add(_m_SkillEffectList[i]);
                }
            }
        }

        public void Cleanup()
        {
            for (int i = _m_destroyedSkillEntityList.Count - 1; i >= 0; i--)
            {
                _m_destroyedSkillEntityList[i].Destroy();
            }
            _m_destroyedSkillEntityList.Clear();
        }
    }
}
