/*
 * Unique record of the current battleground number; adding or replacing it raises context events.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using XLua;
namespace SLGBattle
{
    [Unique]
    [Logic]
    [Event(false)]
    public class BattleGroundStateComponent : IComponent
    {
        public int CurBattleGround;
    }
}
