/*
 * Field-free marker; Event(true) binds its add events to the owning entity.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using XLua;     
namespace SLGBattle
{
     [Logic]
     [Event(true)]
    public class MoveCompleteComponent : IComponent
    {
    }
}
