/*
 * Unique PlayerSkillState and skill id for the enemy side; it raises context events.
 */
using XLua;
using Entitas;
using Entitas.CodeGeneration.Attributes;
namespace SLGBattle
{
    [Unique]
    [Event(false)]
    [Logic]
    public class EnemySkillStateComponent : IComponent
    {
        public PlayerSkillState PlayerSkillStatus;
        public int SkillID;
    }
}
