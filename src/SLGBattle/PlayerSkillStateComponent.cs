/*
 * Unique PlayerSkillState and skill id for the player side; it raises context events.
 */
using XLua;
using Entitas;
using Entitas.CodeGeneration.Attributes;
namespace SLGBattle
{
    [Logic]
    [Unique]
    [Event(false)]
    public class PlayerSkillStateComponent : IComponent
    {
        public PlayerSkillState PlayerSkillStatus;
        public int SkillID;
    }
}
