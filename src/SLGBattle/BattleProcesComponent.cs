/*
 * Unique current BattleProces value; adding or replacing it raises context events.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using XLua;
namespace SLGBattle
{
    [Logic]
    [Unique]
    [Event(false)]
    public class BattleProcesComponent : IComponent
    {
        public BattleProces BattleProceType;
    }
}
