/*
 * Hero instance id and HasShield flag; adding or replacing it raises context events.
 */
using Entitas;  
using Entitas.CodeGeneration.Attributes;
using XLua;     
 
namespace SLGBattle
{
     [Logic]
     [Event(false)]
    public class ShieldChgComponent : IComponent
    {
        public uint HeroInstanceId;
        public bool HasShield;
    }
}
