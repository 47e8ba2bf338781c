/*
 * Unique BattleState plus a Victory flag; adding or replacing it raises context events.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using XLua;
namespace SLGBattle
{
    [Unique]
    [Logic]
    [Event(false)]
    public class BattleStateComponent : IComponent
    {
        public BattleState BattleState;
        public bool Victory;
    }
}
