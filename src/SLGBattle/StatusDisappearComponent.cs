/*
 * Hero instance id paired with a Buff record; adding or replacing it raises context events.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using XLua;     
namespace SLGBattle
{
     [Logic]
    [Event(false)]
    public class StatusDisappearComponent : IComponent
    {
         public uint HeroInstanceId;
         public SLGGame.RefData.Buff BuffInfo;
    }
}
