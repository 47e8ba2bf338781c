/*
 * Unique TSVector VictoryPos; adding or replacing it raises context events.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using TrueSync;
using XLua;
namespace SLGBattle
{
    [Logic]
    [Unique]
    [Event(false)]
    public class VictoryPosComponent : IComponent
    {
         public TSVector VictoryPos;
    }
}
