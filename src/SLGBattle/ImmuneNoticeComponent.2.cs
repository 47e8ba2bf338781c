using Entitas;
using TrueSync;
using XLua;
using Entitas.CodeGeneration.Attributes;
namespace SLGBattle
{
    /// <summary>
    /// Added-only event at priority 1, raised when an entity gains this notice.
    /// </summary>
    [Logic]
    [Event(false, EventType.Added, 1)]
    public class ImmuneNoticeComponent : IComponent
    {
         public uint ImmunityHeroID;
    }
}
