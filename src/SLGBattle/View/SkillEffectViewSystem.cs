/*
 * A reactive system that collects logic entities when SkillEffect is added. Filter passes every
 * entity and Execute does nothing with them. The Obsolete attribute's message says an event
 * mechanism has taken its place.
 */
using System;
using Entitas;
using System.Collections.Generic;

namespace SLGBattle.View
{
    [Obsolete("已经用事件机制代替")]
    public class SkillEffectViewSystem : ReactiveSystem<LogicEntity>
    {
        private readonly LogicContext _m_logic;
        private readonly ViewContext _m_view;

        private List<long> _m_lEffectList = new List<long>();

        

        public SkillEffectViewSystem(Contexts _contexts)
            : base(_contexts.logic)
        {
            _m_logic = _contexts.logic;
            _m_view = _contexts.view;
        }

        protected override void Execute(List<LogicEntity> _entities)
        {
           
        }


        protected override ICollector<LogicEntity> GetTrigger(IContext<LogicEntity> _context)
        {
            // The collector fires when SkillEffect is added to a logic entity.
            return _context.CreateCollector(
                LogicMatcher.SkillEffect
               );
        }

        protected override bool Filter(LogicEntity _entity)
        {
            return true;
        }



    }
}
