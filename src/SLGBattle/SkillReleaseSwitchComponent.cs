/*
 * Unique IsCanCastSkill flag; adding or replacing it raises context events.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using XLua;
namespace SLGBattle
{
    [Unique]
    [Logic]
    [Event(false)]
    public class SkillReleaseSwitchComponent : IComponent
    {
        public bool IsCanCastSkill;
    }
}
