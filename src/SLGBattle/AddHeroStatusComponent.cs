/*
 * Pairs a hero instance id with a Buff record; adding it raises a context-wide event.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using XLua;     
namespace SLGBattle
{
     [Logic]
    [Event(false)]
    public class AddHeroStatusComponent : IComponent
    {
        public uint HeroInstanceId;
        public SLGGame.RefData.Buff BuffInfo;
    }
}
