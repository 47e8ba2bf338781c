/*
 * Groups the life-bar view systems so they run in the order added: creation, then HP and SP
 * refresh, then buff icons. The refresh and buff systems are reactive on the logic context. Each
 * collects entities whose watched components were added or replaced since its last run, drops
 * those no longer relevant and forwards the change to the game view service held in the meta
 * context.
 */
using System.Collections.Generic;
using Entitas;

namespace SLGBattle.View
{
    /// <summary>
    /// 血条的表现: 角色出生时创建血条, 生命值或怒气变化时刷新血条, BUFF加上或消失时刷新血条上的BUFF图标
    /// </summary>
    public sealed class ActorLifeBarViewSystem : Feature
    {
        public ActorLifeBarViewSystem(Contexts _contexts) : base("ActorLifeBar View Systems")
        {
            Add(new ActorLifeBarCreateViewSystem(_contexts));
            Add(new ActorLifeBarRefreshViewSystem(_contexts));
            Add(new ActorLifeBarBuffViewSystem(_contexts));
        }
    }

    public sealed class ActorLifeBarBuffViewSystem : ReactiveSystem<LogicEntity>
    {
        private readonly LogicContext _m_logic;
        private readonly MetaContext _m_meta;

        public ActorLifeBarBuffViewSystem(Contexts _contexts) : base(_contexts.logic)
        {
            _m_logic = _contexts.logic;
            _m_meta = _contexts.meta;
        }

        protected override ICollector<LogicEntity> GetTrigger(IContext<LogicEntity> _context)
        {
            // The collector fires when either notice component is added, so each new notice is
            // handled once; removing a notice triggers nothing.
            return _context.CreateCollector(LogicMatcher.AnyOf(LogicMatcher.BuffAddNotice, LogicMatcher.BuffDisappearNotice));
        }

        protected override bool Filter(LogicEntity _entity)
        {
            // Rechecked at run time because a collected entity may have lost both notices before
            // Execute.
            return _entity.hasBuffAddNotice || _entity.hasBuffDisappearNotice;
        }

        protected override void Execute(List<LogicEntity> _entities)
        {
            for (int i = 0; i < _entities.Count; i++)
            {
                // An add notice wins when an entity carries both. The id names the actor that
                // gained or lost the buff.
                var _id = _entities[i].hasBuffAddNotice ? _entities[i].buffAddNotice.InjuredInstanceId : _entities[i].buffDisappearNotice.HeroInstanceId;
                // Looks the actor up by its BuffManage index; ids with no such actor, and dead
                // actors, are ignored.
                var _actor = _m_logic.GetEntityWithBuffManage(_id);
                if (_actor != null && !_actor.isActorDead)
                    _m_meta.service.I.gameViewService.UpdateLifeBarBuff(_actor);
            }
        }
    }

    public sealed class ActorLifeBarRefreshViewSystem : ReactiveSystem<LogicEntity>
    {
        private readonly MetaContext _m_meta;

        public ActorLifeBarRefreshViewSystem(Contexts _contexts) : base(_contexts.logic)
        {
            _m_meta = _contexts.meta;
        }

        protected override ICollector<LogicEntity> GetTrigger(IContext<LogicEntity> _context)
        {
            // Replacing HP or SP counts as the component being added again, so every change is
            // collected, not only the first.
            return _context.CreateCollector(LogicMatcher.AnyOf(LogicMatcher.ActorHp, LogicMatcher.ActorSp));
        }

        protected override bool Filter(LogicEntity _entity)
        {
            // Skips dead actors and entities without an actor instance, so a bar is not refreshed
            // after death.
            return _entity.hasActorInstance && !_entity.isActorDead;
        }

        protected override void Execute(List<LogicEntity> _entities)
        {
            var _view = _m_meta.service.I.gameViewService;
            for (int i = 0; i < _entities.Count; i++)
            {
                var _entity = _entities[i];
                // Both values are pushed because the collector does not record which one changed.
                if (_entity.hasActorHp)
                    _view.UpdateActorHp(_entity, _entity.actorHp.Hp);
                if (_entity.hasActorSp)
                    _view.UpdateActorSp(_entity, _entity.actorSp.Sp);
            }
        }
    }
}
