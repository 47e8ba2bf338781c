using Entitas;
using System.Collections.Generic;
using XLua;
using Entitas.CodeGeneration.Attributes;
namespace SLGBattle
{
    /// <summary>
    /// Many actors can share one Comp key. Only entities in the ActorInstance group are indexed.
    /// </summary>
    [CustomEntityIndex(typeof(LogicContext))]
    public class CompEntityIndex : EntityIndex<LogicEntity, Comp>
    {
        public CompEntityIndex(LogicContext context)
            : base("SLGBattleCompEntityIndex", context.GetGroup(LogicMatcher.ActorInstance),
                   (e, c) => ((ActorInstanceComponent)c).Comp, new CompEnumComparer())
        {
        }

        [EntityIndexGetMethod]
        public HashSet<LogicEntity> GetEntitiesWithActorInstanceComp(Comp comp)
        {
            // Returns the index's live set, so copy it before changing entities while iterating.
            return GetEntities(comp);
        }
    }
}
