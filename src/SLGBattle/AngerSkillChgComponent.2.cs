using Entitas;
using TrueSync;
using XLua;     
using Entitas.CodeGeneration.Attributes;
namespace SLGBattle
{
     /// <summary>
     /// Added-only event at priority 1. AngerVale is fixed-point, so every peer gets the same
     /// value.
     /// </summary>
     [Logic]
     [Event(false, EventType.Added, 1)]
    public class AngerSkillChgComponent : IComponent
    {
         public uint HeroInstanceId;
         public FP AngerVale;
    }
}
