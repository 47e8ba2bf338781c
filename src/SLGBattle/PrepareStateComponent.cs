/*
 * Unique PrepareState value; adding or replacing it raises context events.
 */
using XLua;
using Entitas;
using Entitas.CodeGeneration.Attributes;
namespace SLGBattle
{
    [Logic]
    [Unique]
    [Event(false)]
    public class PrepareStateComponent : IComponent
    {
        public PrepareState Prepare;
    }
}
