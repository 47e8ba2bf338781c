/*
 * Unique HeroSkillState and hero instance id; adding or replacing it raises context events.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using XLua;
namespace SLGBattle
{
    [Unique]
    [Logic]
    [Event(false)]
    public class HeroSkillStateComponent : IComponent
    {
        public HeroSkillState HeroSkillStatus;
        public uint HeroInstanceID;
    }
}
