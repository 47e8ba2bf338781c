/*
 * Hero instance id and buff id pair; adding or replacing it raises context events.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using TrueSync;
using XLua;
namespace SLGBattle
{
    [Logic]
    [Event(false)]
    public class BuffDisappearNoticeComponent : IComponent
    {
         public uint HeroInstanceId;
         public long BuffID;
    }
}
