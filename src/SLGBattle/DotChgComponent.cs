/*
 * Hero instance id, an Sfx id and a flag for showing that Sfx, and it raises context events.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using XLua;     

namespace SLGBattle
{
     [Logic]
     [Event(false)]
    public class DotChgComponent : IComponent
    {
         public uint HeroInstanceId;
         public long SfxID;
         public bool IsSfxShow;
    }
}
